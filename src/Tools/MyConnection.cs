/*
 * Builds MySQL connection strings from the application settings, runs SQL against the server and
 * checks that the server and database can be reached. ConString is the shared starting point:
 * TryConnect and TestConnection pass their arguments through it. ExecuteQuery and RunTransaction
 * instead take a finished connection string from the caller and open a new connection on every
 * call. GetNextAutoNb reads a table's next auto-increment value through the data-model context
 * rather than a raw connection, and Query returns a setup script that creates the database, its
 * tables and their seed rows without replacing ones that already exist. Most failures are reported
 * through the shared message helper and turned into return values such as -1, 0 or false rather
 * than thrown.
 */
using NorbeRia.Data;
using MySql.Data.MySqlClient;
using System;
using System.Linq;
using System.Windows.Forms;

namespace NorbeRia.Tools
{
    /// <summary>
    /// Every member is static and the class holds no fields, so there is no shared state and no
    /// call order to keep.
    /// </summary>
    public class MyConnection
    {
        /// <summary>
        /// Each empty argument falls back to the stored setting, so ConString() with no arguments
        /// gives the configured server and database. The password works differently: unless
        /// withNewPass is true, the pass argument is ignored and the stored password is used, and
        /// when it is true, pass is used as given, even if empty. For example, ConString(false,
        /// "dbhost", "", "root", "secret", true) yields server dbhost, user root, password secret,
        /// the stored port and character set, and no database.
        /// </summary>
        public static string ConString(bool withDb = true, string ip = "", string db = "", string user = "", string pass = "", bool withNewPass = false)
        {
            // User name and password are kept Base64-encoded in the settings and are decoded here
            // on every call. PersistSecurityInfo false keeps the password out of the connection
            // string that an opened connection reports, and the two zero-date options let rows
            // holding zero dates be read without an exception.
            MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder
                {
                    Server = string.IsNullOrEmpty(ip) ? Properties.Settings.Default.DbIP : ip,
                    UserID = string.IsNullOrEmpty(user) ? ElveVoLib.ElveVoCodec.Base64Decode(Properties.Settings.Default.DbUser) : user,
                    Password = !withNewPass ? ElveVoLib.ElveVoCodec.Base64Decode(Properties.Settings.Default.DbPass) : pass,
                    CharacterSet = Properties.Settings.Default.DbCharacterSet,
                    Port = (uint)Properties.Settings.Default.DbPort,
                    PersistSecurityInfo = false,
                    ConvertZeroDateTime = true,
                    AllowZeroDateTime = true
                };

            // With withDb false, no default database is set, which lets a caller reach a server
            // whose database does not exist yet, as the first check in TestConnection does, or run
            // a script that creates and selects the database itself.
            if (withDb)
                csb.Database = string.IsNullOrEmpty(db) ? Properties.Settings.Default.DbName : db;

            return csb.ConnectionString;
        }

        /// <summary>
        /// Returns the AUTO_INCREMENT value MySQL reports for tableName in the configured schema,
        /// that is, the Id the next insert would get if nothing else inserts first. It returns 0
        /// both when the table is not found, because FirstOrDefault on an empty list gives 0, and
        /// when anything throws, so 0 means the value is unknown rather than a real counter.
        /// </summary>
        public static int GetNextAutoNb(string tableName)
        {
            try
            {
                // The context is created and disposed just for this one query, and its own
                // configuration decides which server it talks to.
                using (var db = new Entities())
                {
                    // The schema name comes from the DbName setting, not from the context's
                    // connection, so both must name the same database for the result to match.
                    // Both names are sent as parameters, so a table name needs no quoting.
                    var sqlQuery = @"SELECT AUTO_INCREMENT FROM INFORMATION_SCHEMA.TABLES
							WHERE TABLE_SCHEMA = @schemaName AND TABLE_NAME = @tableName";
                    var res = db.Database.SqlQuery<ulong>(sqlQuery,
                        new MySqlParameter("@schemaName", Properties.Settings.Default.DbName),
                        new MySqlParameter("@tableName", tableName)).ToList();
                    // Unless the project enables checked arithmetic, the ulong is cast to int
                    // without a check, so a counter above int.MaxValue would come back negative.
                    return (int)res.FirstOrDefault();
                }
            }
            catch
            {
                // Failures here are swallowed with no message or log, unlike the other methods,
                // which report through the message helper.
                return 0;
            }
        }

        /// <summary>
        /// Runs the query on a new connection and returns ExecuteNonQuery's affected-row count, or
        /// -1 after showing and logging the error. The two trailing parameters are filled in by the
        /// compiler with the calling line and member name, so callers pass only connection and
        /// query. The query text is sent as it stands, with no parameters, so any value built into
        /// it must already be escaped by the caller.
        /// </summary>
        public static int ExecuteQuery(string connection, string query, [System.Runtime.CompilerServices.CallerLineNumber] int lineNumber = 0, [System.Runtime.CompilerServices.CallerMemberName] string caller = null)
        {
            try
            {
                // Writes the call site to the console before running anything, so each executed
                // query can be traced back to its caller in the debug output.
                Console.WriteLine($"Line {lineNumber} ({caller})");
                using MySqlConnection conn = new MySqlConnection(connection);
                using MySqlCommand myCommand = new MySqlCommand(query, conn) { CommandTimeout = 120 };
                if (conn.State != System.Data.ConnectionState.Open) conn.Open();
                // The using declarations belong to the try block, so the command and then the
                // connection are disposed as soon as that block is left, before the catch below
                // runs.
                return myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                // -1 lets callers tell a failure apart from a statement that changed 0 rows.
                return -1;
            }
        }

        /// <summary>
        /// Runs the query inside one transaction on its own connection and returns the affected-row
        /// count after committing, or -1 after rolling back and reporting. Unlike ExecuteQuery,
        /// opening the connection and starting the transaction happen before the try, so an
        /// unreachable server or bad connection string throws straight to the caller, with no
        /// message and no -1.
        /// </summary>
        public static int RunTransaction(string connection, string query, [System.Runtime.CompilerServices.CallerLineNumber] int lineNumber = 0, [System.Runtime.CompilerServices.CallerMemberName] string caller = null)
        {
            Console.WriteLine($"Line {lineNumber} ({caller})");
            MySqlConnection conn = new MySqlConnection(connection);
            if (conn.State != System.Data.ConnectionState.Open) conn.Open();
            MySqlCommand myCommand = conn.CreateCommand();
            // BeginTransaction needs an open connection, which is why the open above must come
            // first; the command is tied to this transaction through its Transaction property
            // below.
            MySqlTransaction myTrans = conn.BeginTransaction();
            myCommand.Connection = conn;
            // 480 seconds, four times the limit in ExecuteQuery, gives long batches of statements
            // time to finish before the command times out.
            myCommand.CommandTimeout = 480;
            myCommand.Transaction = myTrans;
            try
            {
                myCommand.CommandText = query;
                // MySQL commits implicitly around statements such as CREATE DATABASE or CREATE
                // TABLE, so for a query containing them, a later rollback undoes only the data
                // changes made after the last such statement.
                int result = myCommand.ExecuteNonQuery();
                // Commit is reached only if ExecuteNonQuery did not throw, and the count it
                // reported is returned once the commit succeeds.
                myTrans.Commit();
                return result;
            }
            catch (Exception ex)
            {
                // The rollback is tried on the same connection, reopening it if it has dropped.
                // Only a MySqlException from this step is caught here. Any other exception from
                // Rollback leaves the method and skips the message below, although finally still
                // closes the connection.
                try
                {
                    if (conn.State != System.Data.ConnectionState.Open) conn.Open();
                    myTrans.Rollback();
                }
                catch (MySqlException ex2)
                {
                    // When the rollback itself fails and the transaction still reports a
                    // connection, the rollback error is shown and the original error is not.
                    // Otherwise control falls through and the original error is shown.
                    if (myTrans.Connection != null)
                    {
                        MyInformation.Msg.ShowErrorMessageWithLog(ex2, true);
                        return -1;
                    }
                }
                // Reached after a successful rollback, or after a failed one whose transaction no
                // longer reports a connection.
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                return -1;
            }
            finally
            {
                // The connection is created without a using block, so this check is what closes it
                // once the try has been entered, whichever path leaves the method.
                if (conn.State == System.Data.ConnectionState.Open) conn.Close();
            }
        }

        /// <summary>
        /// Opens a connection built by ConString from the same arguments and returns true only if
        /// the open succeeds. Bad credentials, an unreachable host and an unknown database all
        /// become false, with no message, so a caller that needs to say why must test the steps
        /// separately, as TestConnection does.
        /// </summary>
        public static bool TryConnect(bool withDb, string ip, string db, string user, string pass, bool withNewPass)
        {
            try
            {
                using MySqlConnection conn = new MySqlConnection(ConString(withDb, ip, db, user, pass, withNewPass));
                // Disposal at the end of the try block closes the connection again, so only the
                // open is tested and nothing stays connected.
                if (conn.State != System.Data.ConnectionState.Open) conn.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Checks the server first and the database second so the warning can say which stage
        /// failed. With checkServerNoDb true, success at the server stage is enough. For example,
        /// if the server is reachable but the named database is missing, the first TryConnect gives
        /// true and the second gives false, so the "does not exists" warning is shown and the
        /// result is false. Empty ip, db and user fall back to settings through ConString, and pass
        /// counts only when withNewPass is true.
        /// </summary>
        public static bool TestConnection(string ip, bool checkServerNoDb = false, string db = "", string user = "", string pass = "", bool withNewPass = false)
        {
            try
            {
                // The wait cursor is shown while the blocking connection attempts run on the
                // calling UI thread.
                Cursor.Current = Cursors.WaitCursor;
                // withDb false leaves the database out, so this step succeeds for any reachable
                // server with valid credentials even if the database is missing; db is passed
                // along but has no effect here.
                if (TryConnect(false, ip, db, user, pass, withNewPass))
                {
                    if (checkServerNoDb)
                        return true;
                    // The same credentials are used with the database added, so any failure here
                    // gets the database warning, whatever its cause, for instance a lack of rights
                    // on that database.
                    if (TryConnect(true, ip, db, user, pass, withNewPass))
                        return true;
                    else MyInformation.Msg.ShowWarningMessage("Cannot connect to database. It does not exists");
                }
                else
                {
                    MyInformation.Msg.ShowWarningMessage("Cannot connect to MySQL server");
                }
                Cursor.Current = Cursors.Default;
                return false;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                // TryConnect catches its own exceptions, so this handler covers only the other
                // calls made inside the try.
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                return false;
            }
        }

        /// <summary>
        /// Builds the setup script, putting the database name from settings into the CREATE
        /// DATABASE and USE lines. Every table uses CREATE TABLE IF NOT EXISTS and every seed row
        /// uses INSERT IGNORE, so running the script again leaves existing tables unchanged, along
        /// with any row whose primary key is already present. It also means a column change made
        /// here is not applied to a table that already exists.
        /// </summary>
        public static string Query()
        {
            // FOREIGN_KEY_CHECKS is turned off at the top and back on at the end because the
            // tables are created in alphabetical order and several reference tables created later,
            // such as account referring to account_type, status and definition. Seed Ids follow
            // fixed patterns: privilege codes are grouped by hundreds per area, status Ids by tens
            // matching their Type column (10 to 12 are type 1, 20 to 22 type 2, 30 and 31 type 3),
            // and company and user start at AUTO_INCREMENT 2 after their seeded row with Id 1.
            return $@"
--
-- Database:
--
CREATE DATABASE IF NOT EXISTS `{Properties.Settings.Default.DbName}` DEFAULT CHARACTER SET utf8 COLLATE utf8_general_ci;
USE `{Properties.Settings.Default.DbName}`;



SET NAMES utf8mb4;
SET FOREIGN_KEY_CHECKS = 0;

-- ----------------------------
-- Table structure for account
-- ----------------------------
CREATE TABLE IF NOT EXISTS `account`  (
  `Id` int(11) NOT NULL AUTO_INCREMENT,
  `TypeId` int(11) NOT NULL,
  `Name` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT '',
  `Phone` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT '',
  `Address` text CHARACTER SET utf8 COLLATE utf8_general_ci NULL,
  `SiteId` int(11) NULL DEFAULT NULL,
  `Email` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT '',
  `Notes` text CHARACTER SET utf8 COLLATE utf8_general_ci NULL,
  `StatusId` int(11) NOT NULL,
  `CreatedAt` datetime(0) NULL DEFAULT NULL,
  `CreatedBy` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `UpdatedAt` datetime(0) NULL DEFAULT NULL,
  `UpdatedBy` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  PRIMARY KEY (`Id`) USING BTREE,
  INDEX `TypeId`(`TypeId`) USING BTREE,
  INDEX `account_ibfk_2`(`StatusId`) USING BTREE,
  INDEX `SiteId`(`SiteId`) USING BTREE,
  CONSTRAINT `account_ibfk_1` FOREIGN KEY (`TypeId`) REFERENCES `account_type` (`Id`) ON DELETE RESTRICT ON UPDATE CASCADE,
  CONSTRAINT `account_ibfk_2` FOREIGN KEY (`StatusId`) REFERENCES `status` (`Id`) ON DELETE RESTRICT ON UPDATE CASCADE,
  CONSTRAINT `account_ibfk_3` FOREIGN KEY (`SiteId`) REFERENCES `definition` (`Id`) ON DELETE RESTRICT ON UPDATE CASCADE
) ENGINE = InnoDB AUTO_INCREMENT = 1 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = COMPACT;

-- ----------------------------
-- Records of account
-- ----------------------------

-- ----------------------------
-- Table structure for account_type
-- ----------------------------
CREATE TABLE  IF NOT EXISTS `account_type`  (
  `Id` int(11) NOT NULL,
  `Name` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `BgColor` varchar(20) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  PRIMARY KEY (`Id`) USING BTREE
) ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = COMPACT;

-- ----------------------------
-- Records of account_type
-- ----------------------------
INSERT IGNORE INTO `account_type` VALUES (1, 'DRIVER', NULL);
INSERT IGNORE INTO `account_type` VALUES (2, 'WORKER', NULL);

-- ----------------------------
-- Table structure for audit
-- ----------------------------
CREATE TABLE  IF NOT EXISTS `audit`  (
  `Id` int(11) NOT NULL AUTO_INCREMENT,
  `Action` varchar(50) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `TableId` int(11) NULL DEFAULT NULL,
  `TableName` varchar(50) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `Notes` longtext CHARACTER SET utf8 COLLATE utf8_general_ci NULL,
  `CreatedAt` datetime(0) NULL DEFAULT NULL,
  `CreatedBy` varchar(50) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  PRIMARY KEY (`Id`) USING BTREE
) ENGINE = InnoDB AUTO_INCREMENT = 1 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = COMPACT;

-- ----------------------------
-- Records of audit
-- ----------------------------

-- ----------------------------
-- Table structure for auditentry
-- ----------------------------
CREATE TABLE  IF NOT EXISTS `auditentry`  (
  `Id` int(11) NOT NULL AUTO_INCREMENT,
  `AuditId` int(11) NOT NULL,
  `ColumnName` varchar(50) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `OldValue` longtext CHARACTER SET utf8 COLLATE utf8_general_ci NULL,
  `NewValue` longtext CHARACTER SET utf8 COLLATE utf8_general_ci NULL,
  PRIMARY KEY (`Id`) USING BTREE,
  INDEX `IX_AuditId`(`AuditId`) USING BTREE,
  CONSTRAINT `auditentry_ibfk_1` FOREIGN KEY (`AuditId`) REFERENCES `audit` (`Id`) ON DELETE RESTRICT ON UPDATE RESTRICT
) ENGINE = InnoDB AUTO_INCREMENT = 1 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = COMPACT;

-- ----------------------------
-- Records of auditentry
-- ----------------------------

-- ----------------------------
-- Table structure for company
-- ----------------------------
CREATE TABLE IF NOT EXISTS `company`  (
  `Id` int(11) NOT NULL AUTO_INCREMENT,
  `Name1` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `Name2` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `Address1` text CHARACTER SET utf8 COLLATE utf8_general_ci NULL,
  `Address2` text CHARACTER SET utf8 COLLATE utf8_general_ci NULL,
  `Tel1` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `Tel2` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `Fax` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `Email` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `Website` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `PoBox` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `RegNo` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `VatNo` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `Logo` longblob NULL,
  `Note` text CHARACTER SET utf8 COLLATE utf8_general_ci NULL,
  `CreatedAt` datetime(0) NULL DEFAULT NULL,
  `CreatedBy` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `UpdatedAt` datetime(0) NULL DEFAULT NULL,
  `UpdatedBy` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  PRIMARY KEY (`Id`) USING BTREE
) ENGINE = InnoDB AUTO_INCREMENT = 2 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = COMPACT;

-- ----------------------------
-- Records of company
-- ----------------------------
INSERT IGNORE INTO `company` VALUES (1, 'ElveVo', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL);

-- ----------------------------
-- Table structure for definition
-- ----------------------------
CREATE TABLE IF NOT EXISTS `definition`  (
  `Id` int(11) NOT NULL AUTO_INCREMENT,
  `Did` int(11) NOT NULL,
  `Name` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `Notes` text CHARACTER SET utf8 COLLATE utf8_general_ci NULL,
  `AlertsDays` int(11) NULL DEFAULT NULL,
  `BgColor` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `CreatedAt` datetime(0) NULL DEFAULT NULL,
  `CreatedBy` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `UpdatedAt` datetime(0) NULL DEFAULT NULL,
  `UpdatedBy` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  PRIMARY KEY (`Id`) USING BTREE,
  INDEX `Did`(`Did`) USING BTREE,
  CONSTRAINT `definition_ibfk_1` FOREIGN KEY (`Did`) REFERENCES `definitiongroup` (`Id`) ON DELETE RESTRICT ON UPDATE RESTRICT
) ENGINE = InnoDB AUTO_INCREMENT = 1 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = COMPACT;

-- ----------------------------
-- Records of definition
-- ----------------------------

-- ----------------------------
-- Table structure for definitiongroup
-- ----------------------------
CREATE TABLE IF NOT EXISTS `definitiongroup`  (
  `Id` int(11) NOT NULL,
  `NameEn` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `NameFr` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  PRIMARY KEY (`Id`) USING BTREE
) ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = COMPACT;

-- ----------------------------
-- Records of definitiongroup
-- ----------------------------
INSERT IGNORE INTO `definitiongroup` VALUES (1, 'Mark', NULL);
INSERT IGNORE INTO `definitiongroup` VALUES (2, 'Type', NULL);
INSERT IGNORE INTO `definitiongroup` VALUES (3, 'Site', NULL);
INSERT IGNORE INTO `definitiongroup` VALUES (4, 'Transaction Type', NULL);
INSERT IGNORE INTO `definitiongroup` VALUES (5, 'Company', NULL);
INSERT IGNORE INTO `definitiongroup` VALUES (6, 'Vehicle State', NULL);
INSERT IGNORE INTO `definitiongroup` VALUES (7, 'Vehicle Status', NULL);

-- ----------------------------
-- Table structure for option
-- ----------------------------
CREATE TABLE IF NOT EXISTS `option`  (
  `Id` int(11) NOT NULL,
  `Key` varchar(100) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `Value` longtext CHARACTER SET utf8 COLLATE utf8_general_ci NULL,
  `Type` varchar(50) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `Active` bit(1) NOT NULL,
  `Notes` longtext CHARACTER SET utf8 COLLATE utf8_general_ci NULL,
  `CreatedAt` datetime(0) NULL DEFAULT NULL,
  `CreatedBy` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `UpdatedAt` datetime(0) NULL DEFAULT NULL,
  `UpdatedBy` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  PRIMARY KEY (`Id`) USING BTREE
) ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = COMPACT;

-- ----------------------------
-- Records of option
-- ----------------------------
INSERT IGNORE INTO `option` VALUES (1, 'Load Data On Activate', '1', 'Bool', b'1', NULL, NULL, NULL, NULL, NULL);
INSERT IGNORE INTO `option` VALUES (2, 'Show Alerts By Days', '0', 'Bool', b'1', NULL, NULL, NULL, NULL, NULL);

-- ----------------------------
-- Table structure for privilege
-- ----------------------------
CREATE TABLE IF NOT EXISTS `privilege`  (
  `ID` int(11) NOT NULL,
  `NameEn` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `NameAr` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  PRIMARY KEY (`ID`) USING BTREE,
  INDEX `ID`(`ID`) USING BTREE
) ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = COMPACT;

-- ----------------------------
-- Records of privilege
-- ----------------------------
INSERT IGNORE INTO `privilege` VALUES (100, 'Information', NULL);
INSERT IGNORE INTO `privilege` VALUES (101, 'Users', NULL);
INSERT IGNORE INTO `privilege` VALUES (102, 'Definitions', NULL);
INSERT IGNORE INTO `privilege` VALUES (103, 'Settings', NULL);
INSERT IGNORE INTO `privilege` VALUES (104, 'Privileges', NULL);
INSERT IGNORE INTO `privilege` VALUES (105, 'Status', NULL);
INSERT IGNORE INTO `privilege` VALUES (106, 'Account Types', NULL);
INSERT IGNORE INTO `privilege` VALUES (200, 'Account View', NULL);
INSERT IGNORE INTO `privilege` VALUES (201, 'Account Add', NULL);
INSERT IGNORE INTO `privilege` VALUES (202, 'Account Edit', NULL);
INSERT IGNORE INTO `privilege` VALUES (203, 'Account Delete', NULL);
INSERT IGNORE INTO `privilege` VALUES (300, 'Vehicle View', NULL);
INSERT IGNORE INTO `privilege` VALUES (301, 'Vehicle Add', NULL);
INSERT IGNORE INTO `privilege` VALUES (302, 'Vehicle Edit', NULL);
INSERT IGNORE INTO `privilege` VALUES (303, 'Vehicle Delete', NULL);
INSERT IGNORE INTO `privilege` VALUES (304, 'Vehicle Statement', NULL);
INSERT IGNORE INTO `privilege` VALUES (305, 'Vehicle Import', NULL);
INSERT IGNORE INTO `privilege` VALUES (400, 'Transaction View', NULL);
INSERT IGNORE INTO `privilege` VALUES (401, 'Transaction Add', NULL);
INSERT IGNORE INTO `privilege` VALUES (402, 'Transaction Edit', NULL);
INSERT IGNORE INTO `privilege` VALUES (403, 'Transaction Delete', NULL);
INSERT IGNORE INTO `privilege` VALUES (404, 'Transaction Import', NULL);
INSERT IGNORE INTO `privilege` VALUES (500, 'Reports', NULL);
INSERT IGNORE INTO `privilege` VALUES (501, 'Alerts', NULL);

-- ----------------------------
-- Table structure for status
-- ----------------------------
CREATE TABLE IF NOT EXISTS `status`  (
  `Id` int(11) NOT NULL,
  `Name` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `Type` int(11) NOT NULL,
  `BgColor` varchar(20) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  PRIMARY KEY (`Id`) USING BTREE
) ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = COMPACT;

-- ----------------------------
-- Records of status
-- ----------------------------
INSERT IGNORE INTO `status` VALUES (10, 'ACCOUNT STATUS ACTIVE', 1, '#C0FFC0');
INSERT IGNORE INTO `status` VALUES (11, 'ACCOUNT STATUS INWORK', 1, '#E0E0E0');
INSERT IGNORE INTO `status` VALUES (12, 'ACCOUNT STATUS INACTIVE', 1, '#FFE0C0');
INSERT IGNORE INTO `status` VALUES (20, 'VEHICLE STATUS ACTIVE', 2, '#C0FFC0');
INSERT IGNORE INTO `status` VALUES (21, 'VEHICLE STATUS INWORK', 2, '#E0E0E0');
INSERT IGNORE INTO `status` VALUES (22, 'VEHICLE STATUS INACTIVE', 2, '#FFE0C0');
INSERT IGNORE INTO `status` VALUES (30, 'TRANSACTION STATUS CLOSED', 3, '#FFE0C0');
INSERT IGNORE INTO `status` VALUES (31, 'TRANSACTION STATUS PROGRESS', 3, '#C0FFC0');

-- ----------------------------
-- Table structure for transaction
-- ----------------------------
CREATE TABLE IF NOT EXISTS `transaction`  (
  `Id` int(11) NOT NULL AUTO_INCREMENT,
  `Date` datetime(0) NOT NULL,
  `VehicleId` int(11) NOT NULL,
  `TransactionTypeId` int(11) NOT NULL,
  `VehicleStateId` int(11) NULL DEFAULT NULL,
  `Price` double NULL DEFAULT NULL,
  `IssueDate` datetime(0) NULL DEFAULT NULL,
  `ExpiryDate` datetime(0) NULL DEFAULT NULL,
  `Image` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `CompanyId` int(11) NULL DEFAULT NULL,
  `StatusId` int(11) NOT NULL,
  `Notes` text CHARACTER SET utf8 COLLATE utf8_general_ci NULL,
  `CreatedAt` datetime(0) NULL DEFAULT NULL,
  `CreatedBy` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `UpdatedAt` datetime(0) NULL DEFAULT NULL,
  `UpdatedBy` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  PRIMARY KEY (`Id`) USING BTREE,
  INDEX `VehicleId`(`VehicleId`) USING BTREE,
  INDEX `TransactionTypeId`(`TransactionTypeId`) USING BTREE,
  INDEX `StateId`(`VehicleStateId`) USING BTREE,
  INDEX `CompanyId`(`CompanyId`) USING BTREE,
  INDEX `StatusId`(`StatusId`) USING BTREE,
  CONSTRAINT `transaction_ibfk_1` FOREIGN KEY (`VehicleId`) REFERENCES `vehicle` (`Id`) ON DELETE RESTRICT ON UPDATE RESTRICT,
  CONSTRAINT `transaction_ibfk_2` FOREIGN KEY (`TransactionTypeId`) REFERENCES `definition` (`Id`) ON DELETE RESTRICT ON UPDATE RESTRICT,
  CONSTRAINT `transaction_ibfk_3` FOREIGN KEY (`VehicleStateId`) REFERENCES `definition` (`Id`) ON DELETE RESTRICT ON UPDATE RESTRICT,
  CONSTRAINT `transaction_ibfk_4` FOREIGN KEY (`CompanyId`) REFERENCES `definition` (`Id`) ON DELETE RESTRICT ON UPDATE RESTRICT,
  CONSTRAINT `transaction_ibfk_5` FOREIGN KEY (`StatusId`) REFERENCES `status` (`Id`) ON DELETE RESTRICT ON UPDATE RESTRICT
) ENGINE = InnoDB AUTO_INCREMENT = 1 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- Records of transaction
-- ----------------------------

-- ----------------------------
-- Table structure for user
-- ----------------------------
CREATE TABLE IF NOT EXISTS `user`  (
  `Id` int(11) NOT NULL AUTO_INCREMENT,
  `Name` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `Username` varchar(30) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `Password` varchar(50) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `LastConnection` datetime(0) NULL DEFAULT NULL,
  `Privileges` longtext CHARACTER SET utf8 COLLATE utf8_general_ci NULL,
  `Active` bit(1) NOT NULL,
  `CreatedAt` datetime(0) NULL DEFAULT NULL,
  `CreatedBy` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `UpdatedAt` datetime(0) NULL DEFAULT NULL,
  `UpdatedBy` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  PRIMARY KEY (`Id`) USING BTREE
) ENGINE = InnoDB AUTO_INCREMENT = 2 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = COMPACT;

-- ----------------------------
-- Records of user
-- ----------------------------
INSERT IGNORE INTO `user` VALUES (1, 'Admin', 'admin', 'ej6RxNIIW/YenCegtNVjj60BIhWMEp7tPDsRm8N2CY+Ts6SN', '2022-03-15 17:31:51', NULL, b'1', NULL, NULL, NULL, NULL);

-- ----------------------------
-- Table structure for vehicle
-- ----------------------------
CREATE TABLE IF NOT EXISTS `vehicle`  (
  `Id` int(11) NOT NULL AUTO_INCREMENT,
  `Name` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL,
  `Plaque` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `Chassis` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `SiteId` int(11) NULL DEFAULT NULL,
  `TypeId` int(11) NULL DEFAULT NULL,
  `MarkId` int(11) NULL DEFAULT NULL,
  `StatusId` int(11) NOT NULL,
  `Notes` text CHARACTER SET utf8 COLLATE utf8_general_ci NULL,
  `CreatedAt` datetime(0) NULL DEFAULT NULL,
  `CreatedBy` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  `UpdatedAt` datetime(0) NULL DEFAULT NULL,
  `UpdatedBy` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL,
  PRIMARY KEY (`Id`) USING BTREE,
  INDEX `SiteId`(`SiteId`) USING BTREE,
  INDEX `TypeId`(`TypeId`) USING BTREE,
  INDEX `MarkId`(`MarkId`) USING BTREE,
  INDEX `StatusId`(`StatusId`) USING BTREE,
  CONSTRAINT `vehicle_ibfk_1` FOREIGN KEY (`SiteId`) REFERENCES `definition` (`Id`) ON DELETE RESTRICT ON UPDATE RESTRICT,
  CONSTRAINT `vehicle_ibfk_2` FOREIGN KEY (`TypeId`) REFERENCES `definition` (`Id`) ON DELETE RESTRICT ON UPDATE RESTRICT,
  CONSTRAINT `vehicle_ibfk_3` FOREIGN KEY (`MarkId`) REFERENCES `definition` (`Id`) ON DELETE RESTRICT ON UPDATE RESTRICT,
  CONSTRAINT `vehicle_ibfk_4` FOREIGN KEY (`StatusId`) REFERENCES `status` (`Id`) ON DELETE RESTRICT ON UPDATE RESTRICT
) ENGINE = InnoDB AUTO_INCREMENT = 1 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Compact;

-- ----------------------------
-- Records of vehicle
-- ----------------------------

SET FOREIGN_KEY_CHECKS = 1;



";
        }
    }
}

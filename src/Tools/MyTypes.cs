/*
 * Integer-coded enums shared by the tools code. Options ids key into MyInformation.OptionList, and
 * Privilege codes are what user.Privileges stores as comma-separated numbers, which
 * MyFunctions.HavePrivilege and HaveAnyAccess check.
 */
using System;

namespace NorbeRia.Tools
{
    public class MyTypes
    {
        public enum DefinitionGroup
        {
            Mark = 1,
            Type = 2,
            Site = 3,
            TransactionType = 4,
            Company = 5,
            VehicleState = 6,
            VehicleStatus = 7
        }
        public enum OptionType {
            String=1,
            Bool=2,
            Number=3,
            Int=4
        }
        /// <summary>
        /// Values must match the Id of rows in MyInformation.OptionList for the option getters to
        /// find them.
        /// </summary>
        public enum Options
        {
            LoadUcDataOnActivate = 1,
            ShowAlertsByDays = 2
        }
        /// <summary>
        /// Codes are grouped by area in hundreds: 100s company, 200s account, 300s vehicle, 400s
        /// transaction, 500s reports; changing a value breaks privileges already saved for users.
        /// </summary>
        public enum Privilege
        {
            CompanyInformation = 100,
            CompanyUsers = 101,
            CompanyDefinitions = 102,
            CompanySettings = 103,
            CompanyPrivileges = 104,
            CompanyStatus = 105,
            CompanyAccountTypes = 106,
            AccountView = 200,
            AccountAdd = 201,
            AccountEdit = 202,
            AccountDelete = 203,
            VehicleView = 300,
            VehicleAdd = 301,
            VehicleEdit = 302,
            VehicleDelete = 303,
            VehicleStatement = 304,
            VehicleImport = 305,
            TransactionView = 400,
            TransactionAdd = 401,
            TransactionEdit = 402,
            TransactionDelete = 403,
            TransactionImport = 404,
            ReportsView = 500,
            Alerts = 501
        }
        /// <summary>
        /// Status codes run in tens that follow StatusType: 10s account, 20s vehicle, 30s
        /// transaction.
        /// </summary>
        public enum Status
        {
            AccountStatusActive = 10,
            AccountStatusInWork = 11,
            AccountStatusInactive = 12,
            VehicleStatusActive = 20,
            VehicleStatusInWork = 21,
            VehicleStatusInactive = 22,
            TransactionStatusClosed = 30,
            TransactionStatusProgress = 31
        }
        public enum StatusType
        {
            AccountStatus = 1,
            VehicleStatus = 2,
            TransactionStatus = 3
        }
        public enum TypeAccount
        {
            Driver = 1,
            Worker = 2
        }
    }
}

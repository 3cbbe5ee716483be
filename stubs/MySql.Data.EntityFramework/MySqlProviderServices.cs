// Stands in for MySql.Data.EntityFramework (Oracle's Entity Framework 6 provider for MySQL, not served here).
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Xml;
using MySql.Data.MySqlClient;

namespace MySql.Data.EntityFramework
{
    /// <summary>
    /// Entity Framework 6 provider services for MySql.Data: turns command trees into MySQL commands
    /// and answers whether a database exists. Registered for the invariant name MySql.Data.MySqlClient.
    /// </summary>
    public sealed class MySqlProviderServices : DbProviderServices
    {
        public static readonly MySqlProviderServices Instance = new MySqlProviderServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var cmd = new MySqlCommand();
            cmd.CommandText = new SqlGenerator(cmd.Parameters).Generate(commandTree);
            if (commandTree is DbQueryCommandTree)
                foreach (var p in commandTree.Parameters)
                    cmd.Parameters.Add(new MySqlParameter { ParameterName = p.Key, DbType = DbTypeOf(p.Value) });
            return CreateCommandDefinition(cmd);
        }

        internal static DbType DbTypeOf(TypeUsage type)
        {
            var pt = type.EdmType as PrimitiveType;
            switch (pt?.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return DbType.Boolean;
                case PrimitiveTypeKind.Byte: return DbType.Byte;
                case PrimitiveTypeKind.SByte: return DbType.SByte;
                case PrimitiveTypeKind.Int16: return DbType.Int16;
                case PrimitiveTypeKind.Int32: return DbType.Int32;
                case PrimitiveTypeKind.Int64: return DbType.Int64;
                case PrimitiveTypeKind.Single: return DbType.Single;
                case PrimitiveTypeKind.Double: return DbType.Double;
                case PrimitiveTypeKind.Decimal: return DbType.Decimal;
                case PrimitiveTypeKind.DateTime: return DbType.DateTime;
                case PrimitiveTypeKind.DateTimeOffset: return DbType.DateTimeOffset;
                case PrimitiveTypeKind.Time: return DbType.Time;
                case PrimitiveTypeKind.Guid: return DbType.Guid;
                case PrimitiveTypeKind.Binary: return DbType.Binary;
                default: return DbType.String;
            }
        }

        /// <summary>
        /// The manifest token is fixed at "5.7" in this stub, and the connection is never opened.
        /// MySql.Data.EntityFramework instead reads the token from the server version of the
        /// connection.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) => MySqlProviderManifest.Token;

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => MySqlProviderManifest.Instance;

        /// <summary>Database.Exists(): looks the schema up on a connection that names no database.</summary>
        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            if (connection.State == ConnectionState.Open) return true;
            var csb = new MySqlConnectionStringBuilder(connection.ConnectionString);
            var name = csb.Database;
            if (string.IsNullOrEmpty(name)) return true;
            csb.Database = "";
            using (var cn = new MySqlConnection(csb.ConnectionString))
            using (var cm = new MySqlCommand("SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @name", cn))
            {
                if (commandTimeout.HasValue) cm.CommandTimeout = commandTimeout.Value;
                cm.Parameters.AddWithValue("@name", name);
                cn.Open();
                return Convert.ToInt64(cm.ExecuteScalar()) > 0;
            }
        }
    }

    /// <summary>
    /// MySQL store types and their EDM counterparts (the types an SSDL may name).
    /// </summary>
    public sealed class MySqlProviderManifest : DbXmlEnabledProviderManifest
    {
        internal const string Token = "5.7";

        // name, EDM kind, facets: S = string (max length, or fixed length when given), P = precision,
        // D = precision and scale
        static readonly string[][] Types =
        {
            new[] { "bit", "Boolean" }, new[] { "bool", "Boolean" }, new[] { "tinyint", "SByte" },
            new[] { "utinyint", "Byte" }, new[] { "smallint", "Int16" }, new[] { "mediumint", "Int32" },
            new[] { "int", "Int32" }, new[] { "bigint", "Int64" }, new[] { "float", "Single" },
            new[] { "double", "Double" }, new[] { "decimal", "Decimal", "D" }, new[] { "date", "DateTime", "P" },
            new[] { "datetime", "DateTime", "P" }, new[] { "timestamp", "DateTime", "P" }, new[] { "time", "Time", "P" },
            new[] { "char", "String", "S", "255", "true" }, new[] { "varchar", "String", "S", "65535" },
            new[] { "tinytext", "String", "S", "255" }, new[] { "text", "String", "S", "65535" },
            new[] { "mediumtext", "String", "S", "16777215" }, new[] { "longtext", "String", "S", "2147483647" },
            new[] { "guid", "Guid" }, new[] { "binary", "Binary", "S", "255", "true" },
            new[] { "varbinary", "Binary", "S", "65535" }, new[] { "tinyblob", "Binary", "S", "255" },
            new[] { "blob", "Binary", "S", "65535" }, new[] { "mediumblob", "Binary", "S", "16777215" },
            new[] { "longblob", "Binary", "S", "2147483647" },
        };

        internal static readonly MySqlProviderManifest Instance = new MySqlProviderManifest();

        MySqlProviderManifest() : base(XmlReader.Create(new StringReader(ManifestXml()))) { }

        static string ManifestXml()
        {
            var x = "<ProviderManifest Namespace=\"MySql\" xmlns=\"http://schemas.microsoft.com/ado/2006/04/edm/providermanifest\"><Types>";
            foreach (var t in Types)
            {
                x += $"<Type Name=\"{t[0]}\" PrimitiveTypeKind=\"{t[1]}\"><FacetDescriptions>";
                var f = t.Length > 2 ? t[2] : "";
                if (f == "S")
                {
                    var fixedLen = t.Length > 4;
                    var varLen = t[0] == "varchar" || t[0] == "varbinary" || fixedLen;
                    x += varLen ? $"<MaxLength Minimum=\"1\" Maximum=\"{t[3]}\" DefaultValue=\"{t[3]}\" Constant=\"false\" />"
                        : $"<MaxLength DefaultValue=\"{t[3]}\" Constant=\"true\" />";
                    if (t[1] == "String") x += "<Unicode DefaultValue=\"true\" Constant=\"true\" />";
                    x += $"<FixedLength DefaultValue=\"{fixedLen.ToString().ToLower()}\" Constant=\"true\" />";
                }
                else if (f == "P") x += "<Precision Minimum=\"0\" Maximum=\"6\" DefaultValue=\"0\" Constant=\"false\" />";
                else if (f == "D") x += "<Precision Minimum=\"1\" Maximum=\"65\" DefaultValue=\"10\" Constant=\"false\" /><Scale Minimum=\"0\" Maximum=\"30\" DefaultValue=\"0\" Constant=\"false\" />";
                x += "</FacetDescriptions></Type>";
            }
            return x + "</Types></ProviderManifest>";
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var name = storeType.EdmType.Name.ToLowerInvariant();
            var edm = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            var facets = storeType.Facets;
            switch (edm.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                case PrimitiveTypeKind.Binary:
                    var fixedLen = name == "char" || name == "binary";
                    var max = facets.TryGetValue("MaxLength", false, out var f) && f.Value is int m ? m : int.MaxValue;
                    var unbounded = max >= int.MaxValue;
                    if (edm.PrimitiveTypeKind == PrimitiveTypeKind.String)
                        return unbounded ? TypeUsage.CreateStringTypeUsage(edm, true, fixedLen) : TypeUsage.CreateStringTypeUsage(edm, true, fixedLen, max);
                    return unbounded ? TypeUsage.CreateBinaryTypeUsage(edm, fixedLen) : TypeUsage.CreateBinaryTypeUsage(edm, fixedLen, max);
                case PrimitiveTypeKind.Decimal:
                    byte p = facets.TryGetValue("Precision", false, out var fp) && fp.Value is byte bp ? bp : (byte)10;
                    byte s = facets.TryGetValue("Scale", false, out var fs) && fs.Value is byte bs ? bs : (byte)0;
                    return TypeUsage.CreateDecimalTypeUsage(edm, p, s);
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDateTimeTypeUsage(edm, null);
                case PrimitiveTypeKind.Time:
                    return TypeUsage.CreateTimeTypeUsage(edm, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            var max = edmType.Facets.TryGetValue("MaxLength", false, out var f) && f.Value is int m ? m : int.MaxValue;
            string name;
            switch (kind)
            {
                case PrimitiveTypeKind.Boolean: name = "bit"; break;
                case PrimitiveTypeKind.Byte: name = "utinyint"; break;
                case PrimitiveTypeKind.SByte: name = "tinyint"; break;
                case PrimitiveTypeKind.Int16: name = "smallint"; break;
                case PrimitiveTypeKind.Int32: name = "int"; break;
                case PrimitiveTypeKind.Int64: name = "bigint"; break;
                case PrimitiveTypeKind.Single: name = "float"; break;
                case PrimitiveTypeKind.Double: name = "double"; break;
                case PrimitiveTypeKind.Decimal: name = "decimal"; break;
                case PrimitiveTypeKind.DateTime: name = "datetime"; break;
                case PrimitiveTypeKind.Time: name = "time"; break;
                case PrimitiveTypeKind.Guid: name = "guid"; break;
                case PrimitiveTypeKind.String: name = max <= 65535 ? "varchar" : "longtext"; break;
                case PrimitiveTypeKind.Binary: name = max <= 65535 ? "varbinary" : "longblob"; break;
                default: throw new NotSupportedException("No MySQL type for " + kind);
            }
            var store = StoreTypeNameToStorePrimitiveType[name];
            if (name == "varchar") return TypeUsage.CreateStringTypeUsage(store, true, false, max);
            if (name == "varbinary") return TypeUsage.CreateBinaryTypeUsage(store, false, max);
            return TypeUsage.CreateDefaultTypeUsage(store);
        }

        /// <summary>
        /// Asking for store schema information always throws in this stub. The
        /// MySql.Data.EntityFramework manifest answers with its store schema definition and mapping
        /// XML.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType) =>
            throw new NotSupportedException("No store schema information for " + informationType);

        public override bool SupportsEscapingLikeArgument(out char escapeCharacter)
        {
            escapeCharacter = '\\';
            return true;
        }

        public override string EscapeLikeArgument(string argument) =>
            argument.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");

        public override bool SupportsInExpression() => true;
    }
}

// Stands in for MySql.Data.EntityFramework's SQL generation: command trees to MySQL/MariaDB SQL.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;

namespace MySql.Data.EntityFramework
{
    /// <summary>
    /// The columns a variable sees: member name to SQL text (a column or expression) or to a nested Row
    /// (the inputs of a join).
    /// </summary>
    sealed class Row
    {
        public readonly List<KeyValuePair<string, object>> Members = new List<KeyValuePair<string, object>>();
        public void Add(string name, object value) => Members.Add(new KeyValuePair<string, object>(name, value));
        public object this[string name] => Members.First(m => m.Key == name).Value;

        /// <summary>Every column under this row, depth first, with its member name.</summary>
        public IEnumerable<KeyValuePair<string, string>> Leaves() =>
            Members.SelectMany(m => m.Value is Row r ? r.Leaves() : new[] { new KeyValuePair<string, string>(m.Key, (string)m.Value) });

        /// <summary>The same shape, each column replaced in order from the given list.</summary>
        public Row Remap(IEnumerator<string> cols)
        {
            var row = new Row();
            foreach (var m in Members)
            {
                if (m.Value is Row r) row.Add(m.Key, r.Remap(cols));
                else { cols.MoveNext(); row.Add(m.Key, cols.Current); }
            }
            return row;
        }
    }

    /// <summary>
    /// One SELECT statement being built. Clauses are added while the SQL meaning stays the same;
    /// otherwise the statement is wrapped as a derived table and a new one starts over it.
    /// </summary>
    sealed class Select
    {
        public string From, Where, GroupBy, OrderBy, Limit, Offset;
        public bool Distinct;
        public List<KeyValuePair<string, string>> Columns; // alias, expression once projected
        public object Row; // Row, or the SQL of a single scalar element, as expressions of this statement
        public bool JoinedFrom; // FROM holds joins
        public bool Grouped; // aggregated: Row holds the key and aggregate expressions
        public bool One; // gives at most one row

        /// <summary>True when no clause may be added whose meaning depends on coming after these.</summary>
        public bool Closed => Grouped || Limit != null || Offset != null || Distinct;

        /// <summary>Gives the statement its column list if it has none yet (each column of its row).</summary>
        public void Project()
        {
            if (Columns != null) return;
            Columns = new List<KeyValuePair<string, string>>();
            var leaves = Row is Row r ? r.Leaves() : new[] { new KeyValuePair<string, string>("C1", (string)Row) };
            foreach (var leaf in leaves)
                Columns.Add(new KeyValuePair<string, string>(SqlGenerator.UniqueName(leaf.Key, Columns.Select(c => c.Key)), leaf.Value));
        }

        /// <summary>The row as seen from outside, through the given alias of this statement.</summary>
        public object Outside(string alias)
        {
            Project();
            var cols = Columns.Select(c => alias + "." + SqlGenerator.Quote(c.Key));
            return Row is Row r ? r.Remap(cols.GetEnumerator()) : (object)cols.First();
        }

        public string Sql()
        {
            if (Columns == null) Project();
            var sb = new StringBuilder("SELECT ");
            if (Distinct) sb.Append("DISTINCT ");
            sb.Append(string.Join(", ", Columns.Select(c => c.Value + " AS " + SqlGenerator.Quote(c.Key))));
            if (From != null) sb.Append("\nFROM ").Append(From);
            if (Where != null) sb.Append("\nWHERE ").Append(Where);
            if (GroupBy != null) sb.Append("\nGROUP BY ").Append(GroupBy);
            if (OrderBy != null) sb.Append("\nORDER BY ").Append(OrderBy);
            if (Limit != null || Offset != null) sb.Append("\nLIMIT ").Append(Limit ?? "18446744073709551615");
            if (Offset != null) sb.Append(" OFFSET ").Append(Offset);
            return sb.ToString();
        }
    }

    /// <summary>
    /// Walks a command tree and writes MySQL: relational nodes give a <see cref="Select"/>, scalar
    /// nodes give SQL text (or a <see cref="Row"/> for row-valued ones). Constants other than numbers
    /// become parameters.
    /// </summary>
    sealed class SqlGenerator : DbExpressionVisitor<object>
    {
        readonly MySqlParameterCollection _parameters;
        readonly Dictionary<string, object> _vars = new Dictionary<string, object>();
        int _alias;

        public SqlGenerator(MySqlParameterCollection parameters) { _parameters = parameters; }

        public static string Quote(string name) => "`" + name.Replace("`", "``") + "`";

        public static string UniqueName(string name, IEnumerable<string> used)
        {
            var set = new HashSet<string>(used, StringComparer.OrdinalIgnoreCase);
            var n = name;
            for (var i = 1; set.Contains(n); i++) n = name + i;
            return n;
        }

        string NewAlias(string prefix) => Quote(prefix + ++_alias);

        public string Generate(DbCommandTree tree)
        {
            switch (tree)
            {
                case DbQueryCommandTree q:
                    var s = AsSelect(q.Query);
                    return s.Sql();
                case DbInsertCommandTree i: return Insert(i);
                case DbUpdateCommandTree u: return Update(u);
                case DbDeleteCommandTree d:
                    return "DELETE FROM " + Table(d.Target) + "\nWHERE " + WithTarget(d.Target, d.Predicate);
                default: throw new NotSupportedException("Command tree " + tree.GetType().Name + " is not supported.");
            }
        }

        #region DML

        static string Table(DbExpressionBinding target)
        {
            var set = ((DbScanExpression)target.Expression).Target;
            return Quote(set.Table ?? set.Name);
        }

        /// <summary>Renders an expression over the target table, whose columns are written unqualified.</summary>
        string WithTarget(DbExpressionBinding target, DbExpression e)
        {
            Bind(target);
            return Scalar(e);
        }

        void Bind(DbExpressionBinding target)
        {
            var row = new Row();
            foreach (var p in ((EntityType)target.VariableType.EdmType).Properties) row.Add(p.Name, Quote(p.Name));
            _vars[target.VariableName] = row;
        }

        string Insert(DbInsertCommandTree tree)
        {
            var table = Table(tree.Target);
            var cols = tree.SetClauses.Cast<DbSetClause>().ToList();
            var sb = new StringBuilder("INSERT INTO " + table + "(");
            sb.Append(string.Join(", ", cols.Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name))));
            sb.Append(") VALUES (").Append(string.Join(", ", cols.Select(c => Scalar(c.Value)))).Append(")");
            if (tree.Returning != null)
            {
                // The new row is found again by its keys: generated ones by LAST_INSERT_ID(), the
                // others by the values just written.
                var type = (EntityType)tree.Target.VariableType.EdmType;
                var where = type.KeyMembers.Cast<EdmProperty>().Select(k =>
                {
                    var set = cols.FirstOrDefault(c => ((DbPropertyExpression)c.Property).Property.Name == k.Name);
                    var value = k.StoreGeneratedPattern == StoreGeneratedPattern.Identity || set == null ? "LAST_INSERT_ID()" : Scalar(set.Value);
                    return Quote(k.Name) + " = " + value;
                });
                sb.Append(";\nSELECT ").Append(Returning(tree.Target, tree.Returning)).Append(" FROM ").Append(table)
                    .Append(" WHERE ROW_COUNT() > 0 AND ").Append(string.Join(" AND ", where));
            }
            return sb.ToString();
        }

        string Returning(DbExpressionBinding target, DbExpression returning)
        {
            Bind(target);
            var row = (Row)returning.Accept(this);
            return string.Join(", ", row.Leaves().Select(l => l.Value + " AS " + Quote(l.Key)));
        }

        string Update(DbUpdateCommandTree tree)
        {
            var table = Table(tree.Target);
            var sets = tree.SetClauses.Cast<DbSetClause>()
                .Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name) + " = " + WithTarget(tree.Target, c.Value)).ToList();
            if (sets.Count == 0)
            {
                // Nothing to write: a no-op assignment still tells whether the row is there.
                var key = Quote(((EntityType)tree.Target.VariableType.EdmType).KeyMembers[0].Name);
                sets.Add(key + " = " + key);
            }
            var where = WithTarget(tree.Target, tree.Predicate);
            var sql = "UPDATE " + table + " SET " + string.Join(", ", sets) + "\nWHERE " + where;
            if (tree.Returning != null)
                sql += ";\nSELECT " + Returning(tree.Target, tree.Returning) + " FROM " + table + " WHERE ROW_COUNT() > 0 AND " + where;
            return sql;
        }

        #endregion

        #region Relational nodes

        Select AsSelect(DbExpression e)
        {
            var r = e.Accept(this);
            if (r is Select s) return s;
            throw new NotSupportedException("Expected a collection: " + e.ExpressionKind);
        }

        /// <summary>Closes a statement: it becomes a derived table that a new statement reads from.</summary>
        Select Wrap(Select s)
        {
            var alias = NewAlias("t");
            return new Select { Row = s.Outside(alias), From = "(" + s.Sql() + ") AS " + alias, One = s.One };
        }

        Select Input(DbExpressionBinding b)
        {
            var s = AsSelect(b.Expression);
            if (s.Closed) s = Wrap(s);
            _vars[b.VariableName] = s.Row;
            return s;
        }

        static string And(string a, string b) => a == null ? b : b == null ? a : "(" + a + ") AND (" + b + ")";

        public override object Visit(DbScanExpression e)
        {
            var alias = NewAlias("e");
            var row = new Row();
            foreach (var p in ((EntityType)e.Target.ElementType).Properties) row.Add(p.Name, alias + "." + Quote(p.Name));
            return new Select { From = Quote(e.Target.Table ?? e.Target.Name) + " AS " + alias, Row = row };
        }

        public override object Visit(DbFilterExpression e)
        {
            var s = Input(e.Input);
            s.Where = And(s.Where, Scalar(e.Predicate));
            return s;
        }

        public override object Visit(DbProjectExpression e)
        {
            var s = AsSelect(e.Input.Expression);
            if (s.Distinct) s = Wrap(s);
            _vars[e.Input.VariableName] = s.Row;
            var value = e.Projection.Accept(this);
            s.Row = value;
            s.Columns = null;
            s.Project();
            return s;
        }

        public override object Visit(DbSortExpression e)
        {
            var s = Input(e.Input);
            s.OrderBy = Order(e.SortOrder);
            return s;
        }

        string Order(IEnumerable<DbSortClause> keys) =>
            string.Join(", ", keys.Select(k => Scalar(k.Expression) + (k.Ascending ? " ASC" : " DESC")));

        public override object Visit(DbSkipExpression e)
        {
            var s = Input(e.Input);
            s.OrderBy = Order(e.SortOrder);
            s.Offset = Scalar(e.Count);
            return s;
        }

        public override object Visit(DbLimitExpression e)
        {
            var s = AsSelect(e.Argument);
            if (s.Limit != null) s = Wrap(s);
            s.Limit = Scalar(e.Limit);
            s.One |= s.Limit == "1";
            return s;
        }

        public override object Visit(DbDistinctExpression e)
        {
            var s = AsSelect(e.Argument);
            if (s.Limit != null || s.Offset != null || s.Distinct || s.Grouped) s = Wrap(s);
            s.Project();
            s.Distinct = true;
            return s;
        }

        /// <summary>
        /// A join input: its FROM is written in place unless it is ordered, grouped, limited or
        /// DISTINCT (then it is a derived table); its filter moves to the WHERE clause (left) or the
        /// ON condition (right).
        /// </summary>
        Select JoinInput(DbExpressionBinding b, bool left, ref string filter)
        {
            var s = AsSelect(b.Expression);
            if (s.Closed || s.OrderBy != null) s = Wrap(s);
            if (s.Where != null) { filter = And(filter, s.Where); s.Where = null; }
            if (!left && s.JoinedFrom) s.From = "(" + s.From + ")";
            _vars[b.VariableName] = s.Row;
            return s;
        }

        public override object Visit(DbJoinExpression e)
        {
            if (e.ExpressionKind == DbExpressionKind.FullOuterJoin)
                throw new NotSupportedException("MySQL has no FULL OUTER JOIN.");
            string where = null, on = null;
            var l = JoinInput(e.Left, true, ref where);
            var r = JoinInput(e.Right, false, ref on);
            on = And(Scalar(e.JoinCondition), on);
            var kind = e.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " INNER JOIN ";
            var row = new Row();
            row.Add(e.Left.VariableName, l.Row);
            row.Add(e.Right.VariableName, r.Row);
            return new Select { From = l.From + kind + r.From + " ON " + on, Where = where, Row = row, JoinedFrom = true };
        }

        public override object Visit(DbCrossJoinExpression e)
        {
            string where = null;
            var row = new Row();
            var from = new List<string>();
            foreach (var b in e.Inputs)
            {
                var s = JoinInput(b, from.Count == 0, ref where);
                from.Add(s.From);
                row.Add(b.VariableName, s.Row);
            }
            return new Select { From = string.Join(" CROSS JOIN ", from), Where = where, Row = row, JoinedFrom = true };
        }

        /// <summary>
        /// MySQL has no APPLY. An applied input that gives at most one row (an aggregate or a
        /// LIMIT 1) becomes one correlated scalar subquery per column; an applied input correlated
        /// only through its filter becomes a join with the filter as its condition.
        /// </summary>
        public override object Visit(DbApplyExpression e)
        {
            var l = AsSelect(e.Input.Expression);
            if (l.Closed || l.OrderBy != null) l = Wrap(l);
            _vars[e.Input.VariableName] = l.Row;
            var r = AsSelect(e.Apply.Expression);
            var row = new Row();
            row.Add(e.Input.VariableName, l.Row);
            if (r.One)
            {
                r.Project();
                var subs = r.Columns.Select(c => "(" + new Select
                {
                    From = r.From, Where = r.Where, GroupBy = r.GroupBy, OrderBy = r.OrderBy, Limit = r.Limit, Offset = r.Offset,
                    Distinct = r.Distinct, Columns = new List<KeyValuePair<string, string>> { c }
                }.Sql() + ")").ToList();
                row.Add(e.Apply.VariableName, r.Row is Row rr ? rr.Remap(subs.GetEnumerator()) : (object)subs[0]);
                if (e.ExpressionKind == DbExpressionKind.CrossApply && !r.Grouped)
                    l.Where = And(l.Where, "EXISTS (" + r.Sql() + ")");
                l.Row = row;
                l.Columns = null;
                return l;
            }
            if (!r.Closed && r.OrderBy == null)
            {
                // Correlated only through its filter: the filter becomes the join condition.
                var kind = e.ExpressionKind == DbExpressionKind.OuterApply ? " LEFT OUTER JOIN " : " INNER JOIN ";
                var from = r.JoinedFrom ? "(" + r.From + ")" : r.From;
                row.Add(e.Apply.VariableName, r.Row);
                return new Select { From = l.From + kind + from + " ON " + (r.Where ?? "1 = 1"), Where = l.Where, Row = row, JoinedFrom = true };
            }
            throw new NotSupportedException("This APPLY cannot be written for MySQL.");
        }

        public override object Visit(DbGroupByExpression e)
        {
            var s = AsSelect(e.Input.Expression);
            if (s.Closed) s = Wrap(s);
            _vars[e.Input.VariableName] = s.Row;
            _vars[e.Input.GroupVariableName] = s.Row;
            var props = ((RowType)((CollectionType)e.ResultType.EdmType).TypeUsage.EdmType).Properties;
            var cols = new List<KeyValuePair<string, string>>();
            var keys = e.Keys.Select(Scalar).ToList();
            for (var i = 0; i < keys.Count; i++) cols.Add(new KeyValuePair<string, string>(props[i].Name, keys[i]));
            for (var i = 0; i < e.Aggregates.Count; i++)
                cols.Add(new KeyValuePair<string, string>(props[keys.Count + i].Name, Aggregate(e.Aggregates[i])));
            if (keys.Count > 0) s.GroupBy = string.Join(", ", keys);
            var row = new Row();
            foreach (var c in cols) row.Add(c.Key, c.Value);
            s.Row = row;
            s.Columns = null;
            s.Grouped = true;
            s.One = keys.Count == 0;
            return s;
        }

        string Aggregate(DbAggregate a)
        {
            var f = (a as DbFunctionAggregate)?.Function ?? throw new NotSupportedException("Group aggregates are not supported.");
            var arg = a.Arguments.Count == 0 ? "1" : Scalar(a.Arguments[0]);
            var distinct = ((DbFunctionAggregate)a).Distinct ? "DISTINCT " : "";
            switch (f.Name)
            {
                case "Count": case "BigCount": return "COUNT(" + distinct + arg + ")";
                case "Sum": return "SUM(" + distinct + arg + ")";
                case "Avg": return "AVG(" + distinct + arg + ")";
                case "Min": return "MIN(" + arg + ")";
                case "Max": return "MAX(" + arg + ")";
                case "StDev": return "STDDEV_SAMP(" + arg + ")";
                case "StDevP": return "STDDEV_POP(" + arg + ")";
                case "Var": return "VAR_SAMP(" + arg + ")";
                case "VarP": return "VAR_POP(" + arg + ")";
                default: return f.Name.ToUpperInvariant() + "(" + distinct + arg + ")";
            }
        }

        object SetOp(DbBinaryExpression e, string op)
        {
            var l = AsSelect(e.Left);
            var r = AsSelect(e.Right);
            var alias = NewAlias("u");
            return new Select { Row = l.Outside(alias), From = "((" + l.Sql() + ")\n" + op + "\n(" + r.Sql() + ")) AS " + alias };
        }

        public override object Visit(DbUnionAllExpression e) => SetOp(e, "UNION ALL");

        public override object Visit(DbElementExpression e) => "(" + AsSelect(e.Argument).Sql() + ")";
        public override object Visit(DbIsEmptyExpression e) => "NOT EXISTS (" + AsSelect(e.Argument).Sql() + ")";

        #endregion

        #region Scalar nodes

        string Scalar(DbExpression e)
        {
            var r = e.Accept(this);
            switch (r)
            {
                case string s: return s;
                case Row row: return row.Leaves().First().Value; // a row tested for null: its first column
                case Select sel: return "(" + sel.Sql() + ")";
                default: throw new NotSupportedException(e.ExpressionKind.ToString());
            }
        }

        string Param(object value, TypeUsage type)
        {
            var name = "@gp" + _parameters.Count;
            var p = new MySqlParameter(name, value ?? DBNull.Value);
            if (type != null) p.DbType = MySqlProviderServices.DbTypeOf(type);
            _parameters.Add(p);
            return name;
        }

        public override object Visit(DbConstantExpression e)
        {
            var v = e.Value;
            switch (v)
            {
                case bool b: return b ? "1" : "0";
                case int _: case long _: case short _: case byte _: case sbyte _: case uint _: case ulong _: case ushort _:
                    return Convert.ToString(v, CultureInfo.InvariantCulture);
                case decimal d: return d.ToString(CultureInfo.InvariantCulture);
                case double d when !double.IsNaN(d) && !double.IsInfinity(d): return d.ToString("R", CultureInfo.InvariantCulture);
                case float f when !float.IsNaN(f) && !float.IsInfinity(f): return f.ToString("R", CultureInfo.InvariantCulture);
                default: return Param(v, e.ResultType);
            }
        }

        public override object Visit(DbNullExpression e) => "NULL";
        public override object Visit(DbParameterReferenceExpression e) => "@" + e.ParameterName;
        public override object Visit(DbVariableReferenceExpression e) => _vars[e.VariableName];

        public override object Visit(DbPropertyExpression e)
        {
            var inst = e.Instance.Accept(this);
            if (inst is Row row) return row[e.Property.Name];
            throw new NotSupportedException("Property " + e.Property.Name + " of a non-row value.");
        }

        public override object Visit(DbNewInstanceExpression e)
        {
            if (e.ResultType.EdmType is RowType rt)
            {
                var row = new Row();
                for (var i = 0; i < e.Arguments.Count; i++) row.Add(rt.Properties[i].Name, e.Arguments[i].Accept(this) is Row r ? (object)r : Scalar(e.Arguments[i]));
                return row;
            }
            if (e.ResultType.EdmType is CollectionType)
            {
                // A literal collection: one SELECT per element, joined with UNION ALL.
                var alias = NewAlias("c");
                if (e.Arguments.Count == 0)
                    return new Select { From = "(SELECT 1 AS `X` FROM DUAL WHERE 1 = 0) AS " + alias, Row = "NULL" };
                var parts = e.Arguments.Select(a => "SELECT " + Scalar(a) + " AS `X`");
                return new Select { From = "(" + string.Join(" UNION ALL ", parts) + ") AS " + alias, Row = alias + ".`X`" };
            }
            throw new NotSupportedException("Constructing " + e.ResultType.EdmType.Name + " in SQL.");
        }

        public override object Visit(DbComparisonExpression e)
        {
            string op;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Equals: op = " = "; break;
                case DbExpressionKind.NotEquals: op = " <> "; break;
                case DbExpressionKind.LessThan: op = " < "; break;
                case DbExpressionKind.LessThanOrEquals: op = " <= "; break;
                case DbExpressionKind.GreaterThan: op = " > "; break;
                default: op = " >= "; break;
            }
            return "(" + Scalar(e.Left) + op + Scalar(e.Right) + ")";
        }

        public override object Visit(DbAndExpression e) => "(" + Scalar(e.Left) + " AND " + Scalar(e.Right) + ")";
        public override object Visit(DbOrExpression e) => "(" + Scalar(e.Left) + " OR " + Scalar(e.Right) + ")";
        public override object Visit(DbNotExpression e) => "(NOT " + Scalar(e.Argument) + ")";
        public override object Visit(DbIsNullExpression e) => "(" + Scalar(e.Argument) + " IS NULL)";

        public override object Visit(DbInExpression e) =>
            e.List.Count == 0 ? "(1 = 0)" : "(" + Scalar(e.Item) + " IN (" + string.Join(", ", e.List.Select(Scalar)) + "))";

        public override object Visit(DbLikeExpression e) =>
            "(" + Scalar(e.Argument) + " LIKE " + Scalar(e.Pattern) + (e.Escape is DbNullExpression ? "" : " ESCAPE " + Scalar(e.Escape)) + ")";

        public override object Visit(DbArithmeticExpression e)
        {
            if (e.ExpressionKind == DbExpressionKind.UnaryMinus) return "(-" + Scalar(e.Arguments[0]) + ")";
            var integer = e.ResultType.EdmType is PrimitiveType pt && (pt.PrimitiveTypeKind == PrimitiveTypeKind.Int32 || pt.PrimitiveTypeKind == PrimitiveTypeKind.Int64 || pt.PrimitiveTypeKind == PrimitiveTypeKind.Int16 || pt.PrimitiveTypeKind == PrimitiveTypeKind.Byte || pt.PrimitiveTypeKind == PrimitiveTypeKind.SByte);
            string op;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Plus: op = " + "; break;
                case DbExpressionKind.Minus: op = " - "; break;
                case DbExpressionKind.Multiply: op = " * "; break;
                case DbExpressionKind.Divide: op = integer ? " DIV " : " / "; break;
                default: op = " % "; break;
            }
            return "(" + Scalar(e.Arguments[0]) + op + Scalar(e.Arguments[1]) + ")";
        }

        public override object Visit(DbCaseExpression e)
        {
            var sb = new StringBuilder("(CASE");
            for (var i = 0; i < e.When.Count; i++) sb.Append(" WHEN ").Append(Scalar(e.When[i])).Append(" THEN ").Append(Scalar(e.Then[i]));
            return sb.Append(" ELSE ").Append(Scalar(e.Else)).Append(" END)").ToString();
        }

        public override object Visit(DbCastExpression e)
        {
            var arg = Scalar(e.Argument);
            var pt = e.ResultType.EdmType as PrimitiveType;
            switch (pt?.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: case PrimitiveTypeKind.Byte: case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: case PrimitiveTypeKind.Int32: case PrimitiveTypeKind.Int64:
                    return "CAST(" + arg + " AS SIGNED)";
                case PrimitiveTypeKind.Decimal:
                    var p = e.ResultType.Facets.TryGetValue("Precision", false, out var fp) && fp.Value is byte bp ? bp : 18;
                    var s = e.ResultType.Facets.TryGetValue("Scale", false, out var fs) && fs.Value is byte bs ? bs : 4;
                    return $"CAST({arg} AS DECIMAL({p}, {s}))";
                case PrimitiveTypeKind.Double: case PrimitiveTypeKind.Single: return "(" + arg + " + 0e0)";
                case PrimitiveTypeKind.DateTime: return "CAST(" + arg + " AS DATETIME)";
                case PrimitiveTypeKind.Time: return "CAST(" + arg + " AS TIME)";
                case PrimitiveTypeKind.Binary: return "CAST(" + arg + " AS BINARY)";
                default: return "CAST(" + arg + " AS CHAR)";
            }
        }

        public override object Visit(DbFunctionExpression e)
        {
            var f = e.Function;
            var a = e.Arguments.Select(Scalar).ToList();
            if (f.NamespaceName != "Edm")
                return (f.BuiltInAttribute ? f.Name : Quote(f.Name)) + "(" + string.Join(", ", a) + ")";
            // Of the canonical Edm functions, this stub writes only Length and throws for every
            // other one. MySql.Data.EntityFramework translates many more of them, such as string,
            // date and math functions, into MySQL functions.
            if (f.Name == "Length") return "CHAR_LENGTH(" + a[0] + ")";
            throw new NotSupportedException("Function Edm." + f.Name + " has no MySQL form.");
        }

        #endregion

        #region Not used by store command trees

        static object NotSupported(DbExpression e) => throw new NotSupportedException("Expression " + e.ExpressionKind + " is not supported by the MySQL provider.");
        public override object Visit(DbExpression e) => NotSupported(e);
        public override object Visit(DbQuantifierExpression e) => NotSupported(e);
        public override object Visit(DbTreatExpression e) => NotSupported(e);
        public override object Visit(DbIsOfExpression e) => NotSupported(e);
        public override object Visit(DbOfTypeExpression e) => NotSupported(e);
        public override object Visit(DbRefExpression e) => NotSupported(e);
        public override object Visit(DbDerefExpression e) => NotSupported(e);
        public override object Visit(DbRefKeyExpression e) => NotSupported(e);
        public override object Visit(DbEntityRefExpression e) => NotSupported(e);
        public override object Visit(DbRelationshipNavigationExpression e) => NotSupported(e);
        public override object Visit(DbLambdaExpression e) => NotSupported(e);
        public override object Visit(DbIntersectExpression e) => NotSupported(e);
        public override object Visit(DbExceptExpression e) => NotSupported(e);

        #endregion
    }
}

// Stand-in for DevExpress.Data: mask manager types and a row reader for data sources.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Data.Mask
{
    public class MaskManager { }
    public class NumericMaskManager : MaskManager { }
    public class DateTimeMaskManager : MaskManager { }
    public class RegExpMaskManager : MaskManager { }
}

namespace DevExpress.Data
{

    /// <summary>Reads the rows of a data source (List, BindingSource, DataTable/DataView, IListSource, IEnumerable) and their members by name.</summary>
    public static class ListRows
    {
        public static IList Get(object dataSource)
        {
            switch (dataSource)
            {
                case null: return new object[0];
                case IListSource ls: return ls.GetList() ?? new object[0];
                case IList l: return l;
                case IEnumerable e: { var a = new ArrayList(); foreach (var o in e) a.Add(o); return a; }
                default: return new[] { dataSource };
            }
        }

        /// <summary>A member's value read through TypeDescriptor (DataRowView columns included); a dotted name walks nested objects.</summary>
        public static object GetValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            object cur = row;
            foreach (var part in member.Split('.'))
            {
                if (cur == null) return null;
                var pd = TypeDescriptor.GetProperties(cur).Find(part, true);
                if (pd == null) return null;
                cur = pd.GetValue(cur);
            }
            return cur is DBNull ? null : cur;
        }

        public static PropertyDescriptorCollection GetProperties(object dataSource)
        {
            if (dataSource is ITypedList tl) return tl.GetItemProperties(null);
            if (dataSource is BindingSource bs) return bs.GetItemProperties(null);
            var list = Get(dataSource);
            if (list is ITypedList t2) return t2.GetItemProperties(null);
            if (list.Count > 0 && list[0] != null) return TypeDescriptor.GetProperties(list[0]);
            var it = list.GetType().GetInterface("System.Collections.Generic.IList`1");
            return it != null ? TypeDescriptor.GetProperties(it.GetGenericArguments()[0]) : new PropertyDescriptorCollection(null);
        }

        /// <summary>Key equality across numeric types and strings (an int key matches a long or "12").</summary>
        public static bool SameValue(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull;
            if (b == null || b is DBNull) return false;
            if (a.Equals(b)) return true;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            return string.Equals(Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture), Convert.ToString(b, System.Globalization.CultureInfo.InvariantCulture), StringComparison.Ordinal);
        }
        static bool IsNumber(object o) => o is int || o is long || o is short || o is byte || o is decimal || o is double || o is float || o is uint || o is ulong || o is ushort || o is sbyte;
    }
}

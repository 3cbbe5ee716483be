// Stand-in for DevExpress.Utils.Localization: the base of the suite's localizers (a table of captions by id).
using System;
using System.Collections.Generic;

namespace DevExpress.Utils.Localization
{
    public abstract class XtraLocalizer
    {
        public virtual string Language => "English";
    }

    /// <summary>Captions by id: PopulateStringTable fills the default ones; a subclass may override GetLocalizedString.</summary>
    public abstract class XtraLocalizer<T> : XtraLocalizer where T : struct
    {
        Dictionary<T, string> table;
        protected virtual void PopulateStringTable() { }
        protected void AddString(T id, string value) => table[id] = value;
        public virtual string GetLocalizedString(T id)
        {
            if (table == null) { table = new Dictionary<T, string>(); PopulateStringTable(); }
            return table.TryGetValue(id, out var s) ? s : id.ToString();
        }
        /// <summary>The caption from <paramref name="active"/>, falling back to <paramref name="fallback"/> when it gives none.</summary>
        public static string Get(XtraLocalizer<T> active, XtraLocalizer<T> fallback, T id)
        {
            var s = active?.GetLocalizedString(id);
            return string.IsNullOrEmpty(s) ? fallback.GetLocalizedString(id) : s;
        }
    }
}

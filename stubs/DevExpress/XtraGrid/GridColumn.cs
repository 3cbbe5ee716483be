// Stand-in for DevExpress.XtraGrid.Columns (GridColumn, GridColumnCollection): a column described by a field path.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    /// <summary>A grid column: reads FieldName (a property path such as "status.Name") from each row.</summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class GridColumn : Component
    {
        string caption, fieldName = "";
        bool visible; int visibleIndex = -1, width = 75, minWidth = 20; FixedStyle fixedStyle;
        internal ColumnView view;

        public string Name { get; set; } = "";
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(true); } }
        public string Caption { get => caption; set { caption = value; Changed(false); } }
        /// <summary>The caption shown: Caption, else the field name split into words.</summary>
        internal string GetCaption() => !string.IsNullOrEmpty(caption) ? caption : SplitName(fieldName);
        public bool Visible
        {
            get => visible;
            set
            {
                if (view == null) { visible = value; if (!value) visibleIndex = -1; return; }
                if (visible != value) view.OnColumnVisibilityChanged(this, value ? int.MaxValue : -1);
            }
        }
        public int VisibleIndex
        {
            get => visible ? visibleIndex : -1;
            set { if (view != null) view.OnColumnVisibilityChanged(this, value); else { visibleIndex = value; visible = value >= 0; } }
        }
        internal void SetVisibleIndex(int index) { visibleIndex = index; visible = index >= 0; }
        [Browsable(false)] public int AbsoluteIndex => view == null ? -1 : view.Columns.IndexOf(this);
        public int Width { get => width; set { width = Math.Max(value, minWidth); Changed(false); } }
        public int MinWidth { get => minWidth; set { minWidth = value; if (width < value) width = value; Changed(false); } }
        public FixedStyle Fixed { get => fixedStyle; set { fixedStyle = value; Changed(false); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        internal ColumnView View => view;
        public override string ToString() => GetCaption();

        /// <summary>Sizes the column to its caption and the display text of the rows shown.</summary>
        public void BestFit() => view?.BestFitColumn(this);

        void Changed(bool structure) => view?.OnColumnChanged(this, structure);

        internal static string SplitName(string s)
        {
            if (string.IsNullOrEmpty(s)) return "";
            var last = s.Substring(s.LastIndexOf('.') + 1);
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < last.Length; i++)
            {
                if (i > 0 && char.IsUpper(last[i]) && !char.IsUpper(last[i - 1])) sb.Append(' ');
                sb.Append(i == 0 ? char.ToUpper(last[i]) : last[i]);
            }
            return sb.ToString();
        }
    }

    /// <summary>The columns of a view, in absolute order.</summary>
    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        readonly List<GridColumn> list = new List<GridColumn>();
        readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; }
        public int Count => list.Count;
        public GridColumn this[int index] => list[index];
        public int IndexOf(GridColumn c) => list.IndexOf(c);
        public GridColumn Add(GridColumn c)
        {
            if (c.view != null && c.view != view) c.view.Columns.Remove(c);
            c.view = view; list.Add(c);
            if (c.Visible) { var vi = c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex; c.SetVisibleIndex(-1); view.OnColumnVisibilityChanged(c, vi); }
            view.OnColumnChanged(c, true);
            return c;
        }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public void Clear()
        {
            var old = list.ToArray();
            list.Clear();
            foreach (var c in old) { c.view = null; view.OnColumnRemoved(c); }
            view.OnColumnChanged(null, true);
        }
        /// <summary>
        /// Remove is internal in this stub, so code outside the assembly can only call Clear,
        /// unlike DevExpress, where GridColumnCollection.Remove is public.
        /// </summary>
        internal void Remove(GridColumn c) { if (list.Remove(c)) { c.view = null; view.OnColumnRemoved(c); view.OnColumnChanged(null, true); } }
        public IEnumerator<GridColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

// Stand-in for DevExpress.XtraGrid views (BaseView, ColumnView, GridView), their options, events and enums.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a GridControl's data; a component that the control shows.</summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        int initCount;
        public string Name { get; set; } = "";
        public GridControl GridControl
        {
            get => gridControl;
            set { if (gridControl == value) return; gridControl = value; if (value != null && value.MainView == null) value.MainView = this; }
        }
        internal void SetGridControl(GridControl gc) { gridControl = gc; }
        internal bool IsLoading => initCount > 0 || (gridControl?.IsInitializing ?? false);
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        public virtual void BeginInit() { initCount++; }
        public virtual void EndInit() { if (initCount > 0 && --initCount == 0) OnEndInit(); }
        protected virtual void OnEndInit() { }
        /// <summary>Called by the control when its data source or layout changes.</summary>
        protected internal abstract void Attach(GridControl control);
        protected internal abstract void DataSourceChanged();
    }

    public class PrintInitializeEventArgs : EventArgs
    {
        public PrintInitializeEventArgs(DevExpress.XtraPrinting.PrintingSystemBase ps, DevExpress.XtraPrinting.LinkBase link) { PrintingSystem = ps; Link = link; }
        public DevExpress.XtraPrinting.PrintingSystemBase PrintingSystem { get; }
        public DevExpress.XtraPrinting.LinkBase Link { get; }
    }
    public delegate void PrintInitializeEventHandler(object sender, PrintInitializeEventArgs e);

    /// <summary>Options whose change makes the view show itself again.</summary>
    public abstract class ViewOptionsBase
    {
        internal Action Changed;
        protected void Set<T>(ref T field, T value) { if (Equals(field, value)) return; field = value; Changed?.Invoke(); }
    }

    public class ColumnViewOptionsBehavior : ViewOptionsBase
    {
        bool editable = true; DefaultBoolean addRows, deleteRows;
        public bool Editable { get => editable; set => Set(ref editable, value); }
        public DefaultBoolean AllowAddRows { get => addRows; set => Set(ref addRows, value); }
        public DefaultBoolean AllowDeleteRows { get => deleteRows; set => Set(ref deleteRows, value); }
        /// <summary>
        /// EditingMode is a plain property that never raises Changed, unlike the other options
        /// here, so setting it does not make this stub's view show itself again; in DevExpress the
        /// setting takes effect on the grid being shown.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridEditingMode EditingMode { get; set; }
    }

    public class ColumnViewOptionsFind : ViewOptionsBase
    {
        bool alwaysVisible, highlight = true;
        public bool AlwaysVisible { get => alwaysVisible; set => Set(ref alwaysVisible, value); }
        public bool HighlightFindResults { get => highlight; set => Set(ref highlight, value); }
    }

    public class ColumnViewOptionsSelection : ViewOptionsBase
    {
        bool multi, focusedCell = true;
        public bool MultiSelect { get => multi; set => Set(ref multi, value); }
        public bool EnableAppearanceFocusedCell { get => focusedCell; set => Set(ref focusedCell, value); }
    }

    public class ColumnViewOptionsView : ViewOptionsBase
    {
        bool caption;
        public bool ShowViewCaption { get => caption; set => Set(ref caption, value); }
    }

    /// <summary>A view made of columns over the rows of the control's data source.</summary>
    public abstract class ColumnView : BaseView
    {
        string caption = "";
        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior.Changed = OptionsFind.Changed = OnOptionsChanged;
        }
        public GridColumnCollection Columns { get; }
        public string ViewCaption { get => caption; set { caption = value ?? ""; OnOptionsChanged(); } }
        protected internal abstract void OnOptionsChanged();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();

        internal abstract void OnColumnVisibilityChanged(GridColumn column, int visibleIndex);
        internal abstract void OnColumnChanged(GridColumn column, bool structure);
        internal abstract void OnColumnRemoved(GridColumn column);
        internal abstract void BestFitColumn(GridColumn column);

        /// <summary>The data source's rows (a BindingSource's list, an IList or an IListSource's list).</summary>
        protected internal IList DataList => GridDataHelper.GetList(GridControl?.DataSource);
    }

    /// <summary>Reads and writes dotted member paths ("status.Name") on row objects.</summary>
    internal static class GridDataHelper
    {
        public static IList GetList(object ds)
        {
            if (ds == null) return new object[0];
            if (ds is IList l) return l;
            if (ds is IListSource ls) return ls.GetList() ?? new object[0];
            if (ds is IEnumerable e) return e.Cast<object>().ToList();
            return new[] { ds };
        }

        static PropertyDescriptor Find(object o, string name)
        {
            var props = TypeDescriptor.GetProperties(o);
            return props.Find(name, false) ?? props.Find(name, true);
        }

        public static object GetValue(object row, string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            var cur = row;
            foreach (var part in path.Split('.'))
            {
                if (cur == null) return null;
                var pd = Find(cur, part);
                if (pd == null) return null;
                cur = pd.GetValue(cur);
            }
            return cur is DBNull ? null : cur;
        }

        /// <summary>Sets the member at the end of the path, converting the value to its type.</summary>
        public static bool SetValue(object row, string path, object value)
        {
            if (row == null || string.IsNullOrEmpty(path)) return false;
            var parts = path.Split('.');
            var cur = row;
            for (int i = 0; i < parts.Length - 1 && cur != null; i++) cur = Find(cur, parts[i])?.GetValue(cur);
            if (cur == null) return false;
            var pd = Find(cur, parts[parts.Length - 1]);
            if (pd == null || pd.IsReadOnly) return false;
            pd.SetValue(cur, Convert(value, pd.PropertyType));
            return true;
        }

        public static object Convert(object value, Type type)
        {
            var under = Nullable.GetUnderlyingType(type);
            if (value == null || value is DBNull || (value is string s0 && s0.Length == 0 && type != typeof(string)))
                return under != null || !type.IsValueType ? null : Activator.CreateInstance(type);
            var t = under ?? type;
            if (t.IsInstanceOfType(value)) return value;
            if (t == typeof(string))
                return value is Color c ? ColorTranslator.ToHtml(c) : System.Convert.ToString(value);
            if (value is string s)
            {
                var conv = TypeDescriptor.GetConverter(t);
                if (conv.CanConvertFrom(typeof(string))) return conv.ConvertFromString(null, System.Globalization.CultureInfo.CurrentCulture, s);
            }
            if (t.IsEnum) return Enum.ToObject(t, value);
            return System.Convert.ChangeType(value, t);
        }

        /// <summary>The type of the member at the end of the path, from the list's item properties.</summary>
        public static Type GetPathType(IList list, string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            PropertyDescriptorCollection props;
            try { props = ListBindingHelper.GetListItemProperties(list); } catch { return null; }
            Type type = null;
            foreach (var part in path.Split('.'))
            {
                if (props == null) return null;
                var pd = props.Find(part, false) ?? props.Find(part, true);
                if (pd == null) return null;
                type = pd.PropertyType;
                props = TypeDescriptor.GetProperties(type);
            }
            return type;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum DrawFocusRectStyle { None, RowFocus }
    public enum GridEditingMode { Default, Inplace }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum GridMenuType { Column, Row }

    public class GridOptionsView : ColumnViewOptionsView
    {
        bool groupPanel = true, footer, autoWidth = true;
        public bool ShowGroupPanel { get => groupPanel; set => Set(ref groupPanel, value); }
        public bool ShowFooter { get => footer; set => Set(ref footer, value); }
        public bool ColumnAutoWidth { get => autoWidth; set => Set(ref autoWidth, value); }
        /// <summary>
        /// ColumnHeaderAutoHeight is a plain property that never raises Changed, so setting it does
        /// not redraw this stub's headers, whereas DevExpress applies it to the shown grid.
        /// </summary>
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
    }

    public class GridOptionsSelection : ColumnViewOptionsSelection
    {
        GridMultiSelectMode mode;
        public GridMultiSelectMode MultiSelectMode { get => mode; set => Set(ref mode, value); }
    }

    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        /// <summary>Text printed after the last row.</summary>
        public string RtfReportFooter { get; set; } = "";
    }

    public class GridViewAppearances
    {
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        { RowHandle = rowHandle; Column = column; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType type, DevExpress.XtraGrid.Menu.GridViewMenu menu, Point point, GridColumn column, int rowHandle)
        { MenuType = type; Menu = menu; Point = point; Column = column; RowHandle = rowHandle; Allow = true; }
        public GridMenuType MenuType { get; }
        public DevExpress.XtraGrid.Menu.GridViewMenu Menu { get; }
        public Point Point { get; }
        public GridColumn Column { get; }
        public int RowHandle { get; }
        public bool Allow { get; set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>A table view: one row per data row, one cell per visible column (shown by a DataGridView, see GridViewPresenter).</summary>
    public partial class GridView : ColumnView
    {
        public GridView() { OptionsView.Changed = OptionsSelection.Changed = OnOptionsChanged; Appearance.ViewCaption.Changed += (_, _) => OnOptionsChanged(); }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public event RowCellStyleEventHandler RowCellStyle;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event PrintInitializeEventHandler PrintInitialize;

        internal bool HasRowCellStyle => RowCellStyle != null;
        internal void RaiseRowCellStyle(RowCellStyleEventArgs e) => RowCellStyle?.Invoke(this, e);
        internal void RaisePopupMenuShowing(PopupMenuShowingEventArgs e) => PopupMenuShowing?.Invoke(this, e);
        internal void RaisePrintInitialize(PrintInitializeEventArgs e) => PrintInitialize?.Invoke(this, e);
    }
}

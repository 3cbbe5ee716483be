// Stand-in for DevExpress.XtraGrid.Menu (GridViewMenu, GridViewColumnMenu): the grid's popup menus.
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view) { View = view; }
        public GridView View { get; }
    }

    /// <summary>The menu of a column header: sorting, hiding, best fit, filter... (see GridView.ShowColumnMenu).</summary>
    public class GridViewColumnMenu : GridViewMenu
    {
        public GridViewColumnMenu(GridView view, GridColumn column) : base(view) { Column = column; }
        public GridColumn Column { get; }
    }
}

// The program imports these two namespaces without using a type from them.
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout.Events { internal static class NamespaceMarker { } }

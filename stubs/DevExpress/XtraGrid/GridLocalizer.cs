// Stand-in for DevExpress.XtraGrid.Localization (GridLocalizer, GridStringId): the texts the grid shows.
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Localization
{
    /// <summary>
    /// Lists only the ids this stub shows; DevExpress's GridStringId has many more members, so code
    /// that names any other id does not build against this stub.
    /// </summary>
    public enum GridStringId
    {
        FindControlFindButton, FindControlClearButton, GroupPanelText, GroupPanelGroupedBy,
        MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnClearSorting, MenuColumnGroup, MenuColumnUnGroup,
        MenuColumnRemoveColumn, MenuColumnShowColumn, MenuColumnBestFit, MenuColumnBestFitAllColumns,
        MenuColumnFilter, MenuColumnClearFilter, MenuColumnFindFilterShow, MenuColumnFindFilterHide, FilterPrompt,
        NavigatorFirst, NavigatorPrev, NavigatorNext, NavigatorLast, NavigatorAppend, NavigatorRemove,
        NavigatorEdit, NavigatorEndEdit, NavigatorCancelEdit, NavigatorTextStringFormat,
        FooterRowCount, DeleteRowConfirm, CheckboxSelectorColumnCaption, PrintPreviewTitle, PrintPageNumber, InvalidValue,
    }

    /// <summary>Gives the grid its texts; set Active to a subclass that overrides GetLocalizedString to translate them.</summary>
    public class GridLocalizer
    {
        static GridLocalizer active;
        public static GridLocalizer Active { get => active ??= new GridLocalizer(); set => active = value; }
        public virtual string Language => "English";

        static readonly Dictionary<GridStringId, string> english = new Dictionary<GridStringId, string>
        {
            [GridStringId.FindControlFindButton] = "Find", [GridStringId.FindControlClearButton] = "Clear",
            [GridStringId.GroupPanelText] = "Right-click a column header and choose Group By This Column",
            [GridStringId.GroupPanelGroupedBy] = "Grouped by: {0}",
            [GridStringId.MenuColumnSortAscending] = "Sort Ascending", [GridStringId.MenuColumnSortDescending] = "Sort Descending",
            [GridStringId.MenuColumnClearSorting] = "Clear Sorting", [GridStringId.MenuColumnGroup] = "Group By This Column",
            [GridStringId.MenuColumnUnGroup] = "Ungroup", [GridStringId.MenuColumnRemoveColumn] = "Hide This Column",
            [GridStringId.MenuColumnShowColumn] = "Show Column", [GridStringId.MenuColumnBestFit] = "Best Fit",
            [GridStringId.MenuColumnBestFitAllColumns] = "Best Fit (all columns)", [GridStringId.MenuColumnFilter] = "Filter...",
            [GridStringId.MenuColumnClearFilter] = "Clear Filter", [GridStringId.MenuColumnFindFilterShow] = "Show Find Panel",
            [GridStringId.MenuColumnFindFilterHide] = "Hide Find Panel", [GridStringId.FilterPrompt] = "Show the rows whose {0} contains:",
            [GridStringId.NavigatorFirst] = "First", [GridStringId.NavigatorPrev] = "Previous", [GridStringId.NavigatorNext] = "Next",
            [GridStringId.NavigatorLast] = "Last", [GridStringId.NavigatorAppend] = "Append", [GridStringId.NavigatorRemove] = "Delete",
            [GridStringId.NavigatorEdit] = "Edit", [GridStringId.NavigatorEndEdit] = "End Edit", [GridStringId.NavigatorCancelEdit] = "Cancel Edit",
            [GridStringId.NavigatorTextStringFormat] = "Record {0} of {1}", [GridStringId.FooterRowCount] = "{0} rows",
            [GridStringId.DeleteRowConfirm] = "Delete the record?", [GridStringId.CheckboxSelectorColumnCaption] = "Selection",
            [GridStringId.PrintPreviewTitle] = "Print Preview", [GridStringId.PrintPageNumber] = "Page {0} of {1}",
            [GridStringId.InvalidValue] = "Invalid value",
        };

        public virtual string GetLocalizedString(GridStringId id) => english.TryGetValue(id, out var s) ? s : id.ToString();
    }
}

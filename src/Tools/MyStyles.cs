/*
 * Extension methods that give WinForms DataGridView and DevExpress grids, forms, editors, layout
 * groups and picture editors a shared look and behavior. The two grid stylers set view options,
 * pass a file name to the layout load and save steps, and append export and layout items to the
 * control's context menu, creating the menu when there is none. ApplyGridStyle also extends the
 * column header menu through CreateCheckItem. Each item it makes carries a MenuColumnInfo in Tag,
 * so the single static OnFreezeItemClick handler knows which column to pin. The SetMyFormat
 * overloads and ClearMyFormat set or reset display formats and masks, and
 * SetMyLayoutControlTextEditTextAlign calls ClearMyFormat on plain text and calc editors.
 */
using ElveVoLib;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraPrinting;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace NorbeRia.Tools
{
    /// <summary>
    /// Holds only static extension and helper methods and keeps no state, so every handler it
    /// attaches captures its own grid, file name and caption through closures.
    /// </summary>
    public static class MyStyles
    {
        /// <summary>
        /// Styles a WinForms DataGridView and adds Export, Save Layout and Reset Layout menu items,
        /// with fileName naming the saved layout. Any exception thrown while styling is caught and
        /// shown through MyInformation.Msg with logging, so a failure leaves the grid partly styled
        /// instead of stopping the form.
        /// </summary>
        public static void ApplyDataGridViewStyle(this DataGridView gridView, string fileName, bool editMode = false, bool columnAutoFill = true, bool optimize = false)
        {
            try
            {
                // The optimize branch turns off row headers and header resizing; setting each
                // column to NotSet makes it follow the grid-wide size mode assigned just after.
                if (optimize)
                {
                    gridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                    gridView.RowHeadersVisible = false;
                    gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    gridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                    gridView.AutoSize = false;
                    foreach (DataGridViewColumn dataGridViewColumn in gridView.Columns)
                        dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                }
                // Fill stretches the columns across the grid width; AllCells sizes each column to
                // its widest cell, including the header.
                gridView.AutoSizeColumnsMode = columnAutoFill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.AllCells;

                gridView.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
                gridView.BackgroundColor = Color.White;
                gridView.AllowUserToOrderColumns = true;
                // EditOnEnter starts editing as soon as a cell gets focus instead of waiting for a
                // key press or double click.
                if (editMode)
                {
                    gridView.EditMode = DataGridViewEditMode.EditOnEnter;
                }
                // Runs after the defaults above, so whatever it applies from the saved setting
                // comes last.
                MyFunctions.ReadDataGridViewSetting(gridView, fileName);

                #region Context Menu

                var exportItem = new ToolStripMenuItem
                {
                    Image = Properties.Resources.exporttoxls_16x16,
                    Text = @"Export to Excel",
                    ImageScaling = ToolStripItemImageScaling.None
                };
                // The click handlers capture gridView and fileName, so each grid's menu acts on
                // its own grid and file.
                exportItem.Click += delegate { gridView.OpenInExcel(); };

                var saveItem = new ToolStripMenuItem
                {
                    Image = Properties.Resources.savetheme_16x16,
                    Text = @"Save Layout",
                    ImageScaling = ToolStripItemImageScaling.None
                };
                saveItem.Click += delegate { MyFunctions.WriteGridViewSetting(gridView, fileName); };

                var resetItem = new ToolStripMenuItem
                {
                    Image = Properties.Resources.resetmodeldifferences_16x16,
                    Text = @"Reset Layout",
                    ImageScaling = ToolStripItemImageScaling.None
                };
                // Deletes the file at StartupPath\Grid\<fileName>.xml; the grid on screen keeps
                // its current layout until it is styled again.
                resetItem.Click += delegate { File.Delete(Application.StartupPath + @"\Grid\" + fileName + ".xml"); };

                // A grid that already has a menu keeps its items, and a separator is put between
                // them and the items added here.
                if (gridView.ContextMenuStrip == null)
                {
                    gridView.ContextMenuStrip = new ContextMenuStrip();
                }
                else { gridView.ContextMenuStrip.Items.Add(new ToolStripSeparator()); }
                gridView.ContextMenuStrip.Items.Add(exportItem);
                gridView.ContextMenuStrip.Items.Add(new ToolStripSeparator());
                gridView.ContextMenuStrip.Items.Add(saveItem);
                gridView.ContextMenuStrip.Items.Add(resetItem);

                #endregion
            }
            catch (Exception ex) { MyInformation.Msg.ShowErrorMessageWithLog(ex, true); }
        }

        /// <summary>
        /// Sets the help button, an optional maximized state and a centered start; KeyPreview lets
        /// the form's own key handlers see key presses before the focused control does.
        /// </summary>
        public static void ApplyFormStyle(this Form form, bool maximizedState = false, bool showHelp = false)
        {
            form.HelpButton = showHelp;
            if (maximizedState) form.WindowState = FormWindowState.Maximized;

            form.StartPosition = FormStartPosition.CenterScreen;
            form.KeyPreview = true;
        }

        /// <summary>
        /// Configures a DevExpress GridView from flags, restores any layout saved under fileName,
        /// and adds Export, Print, Fit, Save and Reset items to the GridControl's context menu. The
        /// layout is restored after the option defaults, so it is applied on top of them. The
        /// print, save and reset handlers share the stylePath computed once here.
        /// </summary>
        public static void ApplyGridStyle(this GridView gridView, string fileName, string caption, bool editable = false,
            bool append = false, bool showSearch = true, bool showTitle = true, bool showGroupBox = true, bool allowDelete = true,
            BindingSource bindingSource = null, bool showFooter = false)
        {
            // With a binding source, pressing Down on the last row or double clicking the grid
            // adds a new item. For example, with 10 rows the last handle is 9, so pressing Down
            // while row 9 is focused calls AddNew.
            if (bindingSource != null)
            {
                gridView.KeyDown += (_, args) =>
                {
                    if (args.KeyCode == Keys.Down && gridView.FocusedRowHandle == gridView.RowCount - 1)
                        bindingSource.AddNew();
                };
                gridView.GridControl.MouseDoubleClick += (_, _) => { bindingSource.AddNew(); };
            }
            // The append and allowDelete flags also decide the navigator's Append and Remove
            // buttons below, so the keyboard, mouse and navigator stay consistent.
            gridView.OptionsBehavior.AllowAddRows = append ? DefaultBoolean.True : DefaultBoolean.False;
            gridView.OptionsBehavior.AllowDeleteRows = allowDelete ? DefaultBoolean.True : DefaultBoolean.False;
            gridView.OptionsFind.AlwaysVisible = showSearch;
            gridView.OptionsFind.HighlightFindResults = true;
            gridView.OptionsView.ShowFooter = showFooter;
            gridView.OptionsView.ShowViewCaption = showTitle;
            gridView.ViewCaption = caption;
            gridView.Appearance.ViewCaption.TextOptions.HAlignment = HorzAlignment.Near;
            gridView.OptionsView.ShowGroupPanel = showGroupBox;
            gridView.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
            // With more than five columns, auto width is turned off and each column is sized to
            // its content, letting the grid scroll sideways; with five or fewer, the columns share
            // the visible width. For example, 6 columns take the BestFit path and 5 do not.
            if (gridView.Columns.Count > 5)
            {
                gridView.OptionsView.ColumnAutoWidth = false;
                gridView.Columns.ToList().ForEach(s => { s.BestFit(); });
            }
            else
            {
                gridView.OptionsView.ColumnAutoWidth = true;
            }

            gridView.OptionsBehavior.Editable = editable;
            // Read-only grids get multi-cell selection instead of inplace editing.
            if (editable)
            {
                gridView.OptionsBehavior.EditingMode = GridEditingMode.Inplace;
            }
            else
            {
                gridView.OptionsSelection.MultiSelect = true;
                gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            }

            #region Context Menu

            gridView.GridControl.UseEmbeddedNavigator = true;
            gridView.GridControl.EmbeddedNavigator.Buttons.Append.Visible = append;
            gridView.GridControl.EmbeddedNavigator.Buttons.Remove.Visible = allowDelete;
            gridView.GridControl.EmbeddedNavigator.Buttons.Edit.Visible = editable;
            gridView.GridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = editable;
            gridView.GridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = editable;
            // Every print from this view gets landscape pages with 30-unit margins on all sides.
            gridView.PrintInitialize += (_, args) =>
            {
                if (args.PrintingSystem is not PrintingSystemBase printSystem) return;
                printSystem.PageSettings.Landscape = true;
                printSystem.PageSettings.LeftMargin = 30;
                printSystem.PageSettings.RightMargin = 30;
                printSystem.PageSettings.TopMargin = 30;
                printSystem.PageSettings.BottomMargin = 30;
            };

            gridView.GridControl.MenuManager = null;
            // Only the column header menu is changed: it gains a check item that pins the clicked
            // column to the left edge.
            gridView.PopupMenuShowing += (_, e) =>
            {
                if (e.MenuType != GridMenuType.Column) return;

                if (e.Menu is GridViewColumnMenu menu && menu.Column != null)
                    menu.Items.Add(CreateCheckItem("Freeze this column", menu.Column, null));
            };


            // Columns whose field name contains "note" or "description" in any letter case, such
            // as "CustomerNotes", get a minimum width of 200.
            foreach (GridColumn item in gridView.Columns)
            {
                if (item.FieldName.ToLower().Contains("note") || item.FieldName.ToLower().Contains("description")) item.MinWidth = 200;
            }
            // stylePath is the single file read here and written or removed by the Save and Reset
            // items below.
            var stylePath = MyInformation.GridStylePath + fileName + ".xml";
            var hasStyle = File.Exists(stylePath);
            if (hasStyle) gridView.RestoreLayoutFromXml(stylePath);

            var exportItem = new ToolStripMenuItem { Image = Properties.Resources.exporttoxls_16x16, Text = @"Export to Excel" };
            exportItem.Click += delegate { MyFunctions.ExportToExcel(caption, gridView); };

            var printItem = new ToolStripMenuItem { Image = Properties.Resources.printer_16x16, Text = @"Print" };
            // Saves the current layout to tempLayout.xml in the working directory and hides the
            // audit and status color columns for printing. The saved layout is reloaded after the
            // preview call so those columns come back. Every other column is made visible for the
            // print, including ones the user had hidden.
            printItem.Click += delegate
            {
                gridView.SaveLayoutToXml("tempLayout.xml");
                // The footer is reassigned on each print, so the date is the time of that print
                // and does not pile up.
                gridView.OptionsPrint.RtfReportFooter = @"
Date: " + DateTime.Now.ToLongDateString();
                gridView.OptionsPrint.AutoWidth = true;
                var columnToRemove = new System.Collections.Generic.List<string> { "CreatedAt", "CreatedBy", "UpdatedAt", "UpdatedBy", "status.BgColor" };
                foreach (GridColumn item in gridView.Columns)
                {
                    item.Visible = !columnToRemove.Contains(item.FieldName);
                }
                gridView.ShowPrintPreview();
                gridView.RestoreLayoutFromXml("tempLayout.xml");
            };

            var fitItem = new ToolStripMenuItem { Image = Properties.Resources.columnautowidth_16x16, Text = "Fit columns" };
            fitItem.Click += delegate
            {
                // Yes turns auto width off, so columns keep their best-fit widths and may scroll;
                // No turns it on, so best-fit widths are scaled into the visible width.
                var answer = MyInformation.Msg.ShowQuestionMessage("Wide screen width?", MessageBoxButtons.YesNo);
                gridView.OptionsView.ColumnAutoWidth = answer == DialogResult.No;
                gridView.Columns.ToList().ForEach(s => { s.BestFit(); });
            };

            var saveItem = new ToolStripMenuItem { Image = Properties.Resources.savetheme_16x16, Text = "Save Layout" };
            saveItem.Click += delegate
            {
                // Creates the Styles folder under the startup path, when it is missing, before the
                // layout is written.
                if (!Directory.Exists(Application.StartupPath + @"\Styles")) Directory.CreateDirectory(Application.StartupPath + @"\Styles");
                gridView.SaveLayoutToXml(stylePath);
            };

            var resetItem = new ToolStripMenuItem { Image = Properties.Resources.resetmodeldifferences_16x16, Text = "Reset Layout" };
            // Only the file is removed; the layout on screen stays until the grid is styled again.
            resetItem.Click += delegate { if (File.Exists(stylePath)) File.Delete(stylePath); };

            if (gridView.GridControl.ContextMenuStrip == null)
            {
                gridView.GridControl.ContextMenuStrip = new ContextMenuStrip();
            }
            else { gridView.GridControl.ContextMenuStrip.Items.Add(new ToolStripSeparator()); }
            gridView.GridControl.ContextMenuStrip.Items.Add(exportItem);
            // The Print item is added only when printing is available to the GridControl.
            if (gridView.GridControl.IsPrintingAvailable) gridView.GridControl.ContextMenuStrip.Items.Add(printItem);
            gridView.GridControl.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            gridView.GridControl.ContextMenuStrip.Items.Add(fitItem);
            gridView.GridControl.ContextMenuStrip.Items.Add(saveItem);
            gridView.GridControl.ContextMenuStrip.Items.Add(resetItem);
            #endregion
        }

        /// <summary>
        /// Opens a ribbon print preview whose page header shows the title and the current time and
        /// whose footer shows the row count, the amount and page numbering. The handler is attached
        /// only for this call, so later prints of the view do not get this header and footer.
        /// </summary>
        public static void SetPrintParameters(this GridView gridView, double totalAmount, double totalRows, string title)
        {
            PrintInitializeEventHandler onPrintInitialize = delegate (object s, PrintInitializeEventArgs e)
            {
                // If ApplyGridStyle was used on the view, its handler was subscribed earlier and
                // runs first, so these A4 settings and the 40-unit top and bottom margins take
                // effect over its 30-unit ones.
                if (e.PrintingSystem is PrintingSystemBase printSystem)
                {
                    printSystem.PageSettings.Landscape = true;
                    printSystem.PageSettings.PaperKind = PaperKind.A4;
                    printSystem.PageSettings.LeftMargin = 30;
                    printSystem.PageSettings.TopMargin = 40;
                    printSystem.PageSettings.RightMargin = 30;
                    printSystem.PageSettings.BottomMargin = 40;
                }

                var pageHeader = (e.Link.PageHeaderFooter as PageHeaderFooter)?.Header;
                var pageFooter = (e.Link.PageHeaderFooter as PageHeaderFooter)?.Footer;
                if (pageHeader != null)
                {
                    pageHeader.LineAlignment = BrickAlignment.Far;
                    // The three strings fill the left, center and right parts of the header; the
                    // empty string leaves the center blank.
                    pageHeader.Content.AddRange(new[] { title, "", DateTime.Now.ToLocalTime().ToString(System.Globalization.CultureInfo.CurrentCulture) });
                }

                if (pageFooter != null)
                {
                    pageFooter.LineAlignment = BrickAlignment.Center;
                    // "[Page # of Pages #]" is a page-numbering placeholder that the printing
                    // system fills in for each page.
                    pageFooter.Content.AddRange(new[]
                    {
                        totalRows.SetCommas() + @" rows",
                        "$" +totalAmount.SetCommas(),
                        "[Page # of Pages #]"
                    });
                }
            };
            // The handler must be attached before the preview is shown, since showing the preview
            // builds the document and raises PrintInitialize; removing it afterwards keeps the
            // header and footer from adding up on later prints.
            gridView.PrintInitialize += onPrintInitialize;
            gridView.ShowRibbonPrintPreview();
            gridView.PrintInitialize -= onPrintInitialize;
        }

        /// <summary>
        /// Sizes the form as a percentage of the primary screen and centers it; the window is set
        /// to normal first so the new size shows instead of being kept for restore. Multiplying
        /// before dividing keeps integer precision: on a 1920 by 1080 screen the defaults give 80 *
        /// 1920 / 100 = 1536 wide and 70 * 1080 / 100 = 756 high.
        /// </summary>
        public static void SetScreenSize(this Form form, int widthPercentage = 80, int heightPercentage = 70)
        {
            form.WindowState = FormWindowState.Normal;
            var screen = Screen.PrimaryScreen.Bounds;
            form.Width = widthPercentage * screen.Width / 100;
            form.Height = heightPercentage * screen.Height / 100;
            form.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// The item starts checked when the column is already fixed to the left, and its Tag
        /// carries the column so the shared click handler can find it.
        /// </summary>
        private static DXMenuCheckItem CreateCheckItem(string caption, GridColumn column, Image image)
        {
            DXMenuCheckItem item = new DXMenuCheckItem(caption, column.Fixed == FixedStyle.Left, image, OnFreezeItemClick);
            item.Tag = new MenuColumnInfo(column);
            return item;
        }

        /// <summary>
        /// Freeze column
        /// </summary>
        private static void OnFreezeItemClick(object sender, EventArgs e)
        {
            // Checked already holds the new state when the click arrives, so a checked item pins
            // the column left and an unchecked one releases it; a sender or Tag of any other kind
            // is ignored.
            DXMenuCheckItem item = sender as DXMenuCheckItem;
            if (item == null) return;

            MenuColumnInfo columnInfo = item.Tag as MenuColumnInfo;
            if (columnInfo == null) return;
            columnInfo.Column.Fixed = item.Checked ? FixedStyle.Left : FixedStyle.None;
        }

        /// <summary>
        /// Resets the editor to no display format and no mask, so values show as their plain text.
        /// </summary>
        public static void ClearMyFormat(this TextEdit baseEdit)
        {
            baseEdit.Properties.DisplayFormat.FormatType = FormatType.None;
            baseEdit.Properties.DisplayFormat.FormatString = "";
            baseEdit.Properties.Mask.UseMaskAsDisplayFormat = false;
            baseEdit.Properties.Mask.MaskType = MaskType.None;
            baseEdit.Properties.Mask.EditMask = "";
        }
        /// <summary>
        /// If there is mask use FormatString = "d" or "t" and FormatType = FormatType.DateTime
        /// </summary>
        /// <param name="baseEdit"></param>
        /// <param name="withEdit"></param>
        /// <param name="format"></param>
        /// <param name="formatType"></param>
        public static void SetMyFormat(this BaseEdit baseEdit, bool withEdit = false, string format = "C", DevExpress.Utils.FormatType formatType = FormatType.Numeric)
        {
            // By default, "C" with Numeric shows values as currency. When withEdit is false the
            // edit format is left alone, so the editor switches back to its own edit format while
            // the user types.
            baseEdit.Properties.DisplayFormat.FormatType = formatType;
            baseEdit.Properties.DisplayFormat.FormatString = format;
            if (withEdit)
            {
                baseEdit.Properties.EditFormat.FormatType = formatType;
                baseEdit.Properties.EditFormat.FormatString = format;
            }

            // For a DateEdit the same format string also becomes the edit mask, for example "d"
            // for a short date.
            if (baseEdit is DateEdit de)
            {
                de.Properties.EditMask = format;
            }

        }
        /// <summary>
        /// Sets how a lookup column shows its values; the defaults give numeric currency format.
        /// </summary>
        public static void SetMyFormat(this LookUpColumnInfo columnInfo, string format = "C", FormatType formatType = FormatType.Numeric)
        {
            columnInfo.FormatType = formatType;
            columnInfo.FormatString = format;
        }
        /// <summary>
        /// Sets only the column's display format; the format of its in-cell editor is not touched.
        /// </summary>
        public static void SetMyFormat(this GridColumn gridColumn, string format = "C", FormatType formatType = FormatType.Numeric)
        {
            gridColumn.DisplayFormat.FormatType = formatType;
            gridColumn.DisplayFormat.FormatString = format;
        }
        /// <summary>
        /// Only hours and minutes stay editable, and the "t" mask also drives display, so shown and
        /// typed text look the same.
        /// </summary>
        public static void SetMyFormat(this TimeSpanEdit timeSpanEdit, string format = "t")
        {
            timeSpanEdit.Properties.AllowEditDays = false;
            timeSpanEdit.Properties.AllowEditSeconds = false;
            timeSpanEdit.Properties.AllowEditMilliseconds = false;
            timeSpanEdit.Properties.Mask.EditMask = format;
            timeSpanEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }
        /// <summary>
        /// Applies the label alignment stored in the settings.
        /// </summary>
        /// <param name="layoutControlGroup"></param>
        public static void SetMyLayoutControlGroupStyle(this DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup)
        {
            // Enum.TryParse here is case sensitive: a setting of "Far" aligns captions to the far
            // side, while "far", an empty value or an unknown value leaves the group's current
            // alignment unchanged.
            var success = Enum.TryParse(Properties.Settings.Default.LabelAlign, out HorzAlignment labelAlign);
            if (success) layoutControlGroup.AppearanceItemCaption.TextOptions.HAlignment = labelAlign;
        }
        /// <summary>
        /// Set all text and calc editors inside the layout to near alignment and clear their format
        /// </summary>
        /// <param name="dataLayoutControl">DataLayoutControl</param>
        public static void SetMyLayoutControlTextEditTextAlign(DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl)
        {
            // A layout item that hosts another DataLayoutControl is walked recursively, so editors
            // in nested layouts are handled too.
            foreach (var item in dataLayoutControl.Items)
            {
                if (item is DevExpress.XtraLayout.LayoutControlItem { Control: DevExpress.XtraDataLayout.DataLayoutControl nested })
                {
                    SetMyLayoutControlTextEditTextAlign(nested);
                }
                else if (item.GetType() == typeof(DevExpress.XtraLayout.LayoutControlItem))
                {
                    // Only items whose runtime type is exactly LayoutControlItem reach here, and
                    // the exact name checks below pass only plain TextEdit and CalcEdit editors. A
                    // DateEdit, for instance, is a TextEdit by type but fails the name test, so it
                    // keeps its format.
                    var layout = item as DevExpress.XtraLayout.LayoutControlItem;
                    var type = layout?.Control.GetType();
                    if (layout?.Control is TextEdit edit && type.Name.Equals("TextEdit"))
                    {
                        edit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
                        ClearMyFormat(edit);
                    }
                    else if (layout?.Control is CalcEdit calc && type.Name.Equals("CalcEdit"))
                    {
                        calc.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
                        ClearMyFormat(calc);
                    }
                }
            }
        }
        /// <summary>
        /// ShowCameraMenuItem=CameraMenuItemVisibility.Auto, ShowEditMenuItem=DefaultBoolean.True, ShowMenu=true, SizeMode=PictureSizeMode.Squeeze, PictureStoreMode=PictureStoreMode.ByteArray
        /// </summary>
        /// <param name="pictureEdit"></param>
        /// <param name="withZoomDrag"></param>
        public static void SetMyPictureFormat(this PictureEdit pictureEdit, bool withZoomDrag = false)
        {
            // The base setup squeezes large images into the editor and stores the picture as a
            // byte array, with mouse-wheel zoom and a zoom submenu.
            pictureEdit.Properties.ShowCameraMenuItem = CameraMenuItemVisibility.Auto;
            pictureEdit.Properties.ShowEditMenuItem = DefaultBoolean.True;
            pictureEdit.Properties.ShowMenu = true;
            pictureEdit.Properties.SizeMode = PictureSizeMode.Squeeze;
            pictureEdit.Properties.PictureStoreMode = PictureStoreMode.ByteArray;
            pictureEdit.Properties.ShowZoomSubMenu = DefaultBoolean.True;
            pictureEdit.Properties.AllowZoomOnMouseWheel = DefaultBoolean.True;
            pictureEdit.Properties.ZoomingOperationMode = DevExpress.XtraEditors.Repository.ZoomingOperationMode.MouseWheel;
            // withZoomDrag replaces squeezing with clipping at real size, moves the view by mouse
            // drag instead of scroll bars, and hides the edit menu item.
            if (withZoomDrag)
            {
                pictureEdit.Properties.SizeMode = PictureSizeMode.Clip;
                pictureEdit.Properties.AllowScrollViaMouseDrag = true;
                pictureEdit.Properties.ShowScrollBars = false;
                pictureEdit.Properties.ShowEditMenuItem = DefaultBoolean.False;
            }
        }
        /// <summary>
        /// ShowMenu=true, SizeMode=PictureSizeMode.Zoom, PictureStoreMode=PictureStoreMode.ByteArray, ShowScrollBars=false, ShowCameraMenuItem=CameraMenuItemVisibility.Auto, ShowEditMenuItem=DefaultBoolean.True,
        /// ShowZoomSubMenu=DefaultBoolean.False, AllowZoomOnMouseWheel=DefaultBoolean.False, ZoomingOperationMode=DevExpress.XtraEditors.Repository.ZoomingOperationMode.Default, ZoomPercent=100d, AllowFocused=false
        /// </summary>
        /// <param name="repositoryItemPictureEdit"></param>
        public static void SetMyRepositoryPictureFormat(this DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit)
        {
            // Sets up the repository item for grid cells: the whole image is zoomed to fit at a
            // fixed 100 percent, with no wheel zoom, drag scroll or focus. NearestNeighbor
            // interpolation keeps pixels sharp when scaling.
            repositoryItemPictureEdit.ShowMenu = true;
            repositoryItemPictureEdit.ShowScrollBars = false;
            repositoryItemPictureEdit.ShowCameraMenuItem = CameraMenuItemVisibility.Auto;
            repositoryItemPictureEdit.ShowEditMenuItem = DefaultBoolean.True;
            repositoryItemPictureEdit.ShowZoomSubMenu = DefaultBoolean.False;
            repositoryItemPictureEdit.SizeMode = PictureSizeMode.Zoom;
            repositoryItemPictureEdit.PictureStoreMode = PictureStoreMode.ByteArray;
            repositoryItemPictureEdit.AllowZoomOnMouseWheel = DefaultBoolean.False;
            repositoryItemPictureEdit.ZoomingOperationMode = DevExpress.XtraEditors.Repository.ZoomingOperationMode.Default;
            repositoryItemPictureEdit.AllowScrollViaMouseDrag = false;
            repositoryItemPictureEdit.ZoomPercent = 100d;
            repositoryItemPictureEdit.AllowFocused = false;
            repositoryItemPictureEdit.PictureInterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
        }

        // The column and button makers of the list forms (FrmStatus, FrmListPrivileges, FrmListUsers).
        public static GridColumn Column(GridView view, string fieldName, string caption, RepositoryItem edit = null)
        {
            // Creates a visible column bound to fieldName with an optional in-cell editor, adds it
            // to the view and returns it for further setup.
            var column = new GridColumn { FieldName = fieldName, Caption = caption, Visible = true, ColumnEdit = edit };
            view.Columns.AddRange(new[] { column });
            return column;
        }

        public static SimpleButton Button(string text, Image image, Color? foreColor = null)
        {
            // Buttons dock to the right edge of their container at a fixed width of 110.
            var button = new SimpleButton { Text = text, Dock = DockStyle.Right, Width = 110 };
            // The fore color is applied only when given; UseForeColor must be set for the
            // appearance color to override the skin's default.
            if (foreColor.HasValue)
            {
                button.Appearance.ForeColor = foreColor.Value;
                button.Appearance.Options.UseForeColor = true;
            }
            button.ImageOptions.Image = image;
            button.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            return button;
        }
    }
    /// <summary>
    /// An object that holds a grid column
    /// </summary>
    public class MenuColumnInfo
    {
        /// <summary>
        /// Read-only and set once by the constructor to the column that the freeze menu item acts
        /// on.
        /// </summary>
        public readonly GridColumn Column;

        public MenuColumnInfo(GridColumn column)
        {
            Column = column;
        }
    }
}

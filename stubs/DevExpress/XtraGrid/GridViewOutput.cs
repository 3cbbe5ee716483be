// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView output: layout XML files, .xlsx export (ClosedXML) and print preview (PrintDocument).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ClosedXML.Excel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        #region Layout

        /// <summary>Writes the columns' order, visibility, widths and fixing, the sort, the group column and the auto width option.</summary>
        public void SaveLayoutToXml(string path)
        {
            // This stub writes its own GridLayout XML, not the serializer format DevExpress uses,
            // so its layout files do not work with the library's. It keeps only column order,
            // visibility, widths and fixing, one sort column, one group column and the auto width
            // option, while the real GridView can sort and group by several columns and saves many
            // more settings.
            var root = new XElement("GridLayout",
                new XAttribute("ColumnAutoWidth", OptionsView.ColumnAutoWidth),
                new XAttribute("SortColumn", sortColumn == null ? "" : Key(sortColumn)),
                new XAttribute("SortDescending", sortDescending),
                new XAttribute("GroupColumn", groupColumn == null ? "" : Key(groupColumn)),
                Columns.Select(c => new XElement("Column",
                    new XAttribute("Name", c.Name ?? ""), new XAttribute("FieldName", c.FieldName),
                    new XAttribute("Visible", c.Visible), new XAttribute("VisibleIndex", c.VisibleIndex),
                    new XAttribute("Width", c.Width), new XAttribute("Fixed", c.Fixed))));
            new XDocument(root).Save(path);
        }

        static string Key(GridColumn c) => string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;

        GridColumn FindColumn(string key) =>
            string.IsNullOrEmpty(key) ? null : Columns.FirstOrDefault(c => c.Name == key) ?? Columns.FirstOrDefault(c => c.FieldName == key);

        /// <summary>Applies a layout written by SaveLayoutToXml; columns are matched by Name, else FieldName.</summary>
        public void RestoreLayoutFromXml(string path)
        {
            // Only this stub's own format is understood. A layout saved by DevExpress has no
            // Column elements or GridLayout attributes, so applying it changes no column and sets
            // the sort and group column to null.
            var root = XDocument.Load(path).Root;
            if (root == null) return;
            BeginInit();
            try
            {
                foreach (var e in root.Elements("Column"))
                {
                    var c = FindColumn((string)e.Attribute("Name")) ?? FindColumn((string)e.Attribute("FieldName"));
                    if (c == null) continue;
                    if (int.TryParse((string)e.Attribute("Width"), out var w)) c.Width = w;
                    if (Enum.TryParse((string)e.Attribute("Fixed"), out FixedStyle f)) c.Fixed = f;
                    bool.TryParse((string)e.Attribute("Visible"), out var visible);
                    int.TryParse((string)e.Attribute("VisibleIndex"), out var index);
                    c.Visible = false;
                    if (visible) c.VisibleIndex = index;
                }
                if (bool.TryParse((string)root.Attribute("ColumnAutoWidth"), out var auto)) OptionsView.ColumnAutoWidth = auto;
                sortColumn = FindColumn((string)root.Attribute("SortColumn"));
                bool.TryParse((string)root.Attribute("SortDescending"), out sortDescending);
                groupColumn = FindColumn((string)root.Attribute("GroupColumn"));
            }
            finally { EndInit(); }
            if (GridControl == null || dgv == null) return;
            RebuildColumns();
            RefreshRows();
        }

        #endregion

        #region Export

        /// <summary>Writes the visible columns and the rows shown (as the grid shows them) to an .xlsx file.</summary>
        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            var ex = options as XlsxExportOptionsEx;
            var name = new string((string.IsNullOrWhiteSpace(options?.SheetName) ? "Sheet" : options.SheetName).Where(ch => "[]:*?/\\".IndexOf(ch) < 0).ToArray());
            if (name.Length > 31) name = name.Substring(0, 31);
            if (name.Length == 0) name = "Sheet";
            var cols = VisibleColumns;
            using (var wb = new XLWorkbook())
            {
                var ws = wb.Worksheets.Add(name);
                int r = 1;
                if (ex == null || ex.ShowColumnHeaders != DefaultBoolean.False)
                {
                    for (int i = 0; i < cols.Count; i++) SetText(ws.Cell(r, i + 1), cols[i].GetCaption());
                    var head = ws.Range(r, 1, r, Math.Max(1, cols.Count));
                    head.Style.Font.Bold = true;
                    head.Style.Fill.BackgroundColor = XLColor.LightGray;
                    r++;
                }
                for (int h = 0; h < rows.Count; h++, r++)
                {
                    if (rows[h] is GroupRow g) { SetText(ws.Cell(r, 1), g.Text); ws.Cell(r, 1).Style.Font.Bold = true; continue; }
                    for (int i = 0; i < cols.Count; i++)
                    {
                        var cell = ws.Cell(r, i + 1);
                        var c = cols[i];
                        var v = GridDataHelper.GetValue(rows[h], c.FieldName);
                        if ((v is bool) && (c.ColumnEdit == null || c.ColumnEdit is RepositoryItemCheckEdit)) cell.Value = v;
                        else if (IsNumber(v) && c.DisplayFormat.IsEmpty && !(c.ColumnEdit is RepositoryItemLookUpEditBase)) cell.Value = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                        else SetText(cell, GetDisplayText(rows[h], c));
                        var app = CellAppearance(h, c, v);
                        if (!app.BackColor.IsEmpty && app.BackColor.A > 0) cell.Style.Fill.BackgroundColor = XLColor.FromColor(app.BackColor);
                        if (!app.ForeColor.IsEmpty) cell.Style.Font.FontColor = XLColor.FromColor(app.ForeColor);
                    }
                }
                for (int i = 0; i < cols.Count; i++) ws.Column(i + 1).Width = Math.Max(8, cols[i].Width / 7.0);
                wb.SaveAs(filePath);
            }
        }

        static void SetText(IXLCell cell, string text) { cell.SetValue(text ?? ""); cell.DataType = XLDataType.Text; }

        static bool IsNumber(object o) => o is int || o is long || o is short || o is byte || o is double || o is float || o is decimal || o is uint || o is ulong || o is ushort || o is sbyte;

        /// <summary>The appearance RowCellStyle gives a cell (plus a colour editor's colour).</summary>
        AppearanceObject CellAppearance(int rowHandle, GridColumn c, object value)
        {
            var app = new AppearanceObject();
            if (HasRowCellStyle) { try { RaiseRowCellStyle(new RowCellStyleEventArgs(rowHandle, c, app)); } catch { } }
            if (c.ColumnEdit is RepositoryItemColorEdit)
            {
                var color = DevExpress.XtraEditors.ColorEdit.ToColor(value);
                if (!color.IsEmpty) app.BackColor = color;
            }
            return app;
        }

        #endregion

        #region Print

        /// <summary>Opens a print preview of the visible columns and rows, after PrintInitialize has set the page; returns when it closes.</summary>
        public void ShowPrintPreview()
        {
            // This stub draws the pages itself with System.Drawing and shows them in its own
            // WinForms form, where DevExpress builds an XtraPrinting document and shows its own
            // preview window. After PrintInitialize, only the page settings and the link's page
            // header and footer are read back.
            var ps = new PrintingSystem();
            var link = new LinkBase(ps);
            RaisePrintInitialize(new PrintInitializeEventArgs(ps, link));
            var printer = new GridPrinter(this, link.PageHeaderFooter as PageHeaderFooter);
            using (var doc = CreatePrintDocument(ps, printer))
            using (var preview = new PrintPreviewForm(doc, printer, PaperBounds(ps.PageSettings), ps.PageSettings))
            {
                preview.Text = L.GetLocalizedString(GridStringId.PrintPreviewTitle) + (string.IsNullOrEmpty(ViewCaption) ? "" : " - " + ViewCaption);
                preview.ShowDialog(GridControl?.FindForm());
            }
        }
        /// <summary>
        /// DevExpress shows a ribbon-style preview here, but this stub opens the same plain preview
        /// form as ShowPrintPreview.
        /// </summary>
        public void ShowRibbonPrintPreview() => ShowPrintPreview();

        /// <summary>The paper in hundredths of an inch, turned for landscape.</summary>
        static Rectangle PaperBounds(XtraPageSettings s)
        {
            // Only Letter, Legal, A3 and A5 have their own sizes here. Every other PaperKind,
            // custom sizes included, is laid out as A4 (827 × 1169 hundredths of an inch), unlike
            // the library, which uses the chosen paper's real size.
            var size = s.PaperKind == PaperKind.Letter ? new Size(850, 1100) : s.PaperKind == PaperKind.Legal ? new Size(850, 1400)
                : s.PaperKind == PaperKind.A3 ? new Size(1169, 1654) : s.PaperKind == PaperKind.A5 ? new Size(583, 827) : new Size(827, 1169);
            return s.Landscape ? new Rectangle(0, 0, size.Height, size.Width) : new Rectangle(Point.Empty, size);
        }

        /// <summary>A document that prints the grid on a printer (the preview draws the same pages itself).</summary>
        static PrintDocument CreatePrintDocument(PrintingSystemBase ps, GridPrinter printer)
        {
            var s = ps.PageSettings;
            var doc = new PrintDocument { DocumentName = "Grid" };
            try
            {
                doc.DefaultPageSettings.Landscape = s.Landscape;
                var paper = doc.PrinterSettings.PaperSizes.Cast<PaperSize>().FirstOrDefault(p => p.Kind == s.PaperKind);
                if (paper != null) doc.DefaultPageSettings.PaperSize = paper;
                doc.DefaultPageSettings.Margins = new Margins(s.LeftMargin, s.RightMargin, s.TopMargin, s.BottomMargin);
            }
            catch (InvalidPrinterException) { }
            doc.BeginPrint += (_, _) => printer.Start();
            doc.PrintPage += printer.PrintPage;
            return doc;
        }

        /// <summary>Shows the pages drawn into bitmaps (no printer needed) and prints them on request.</summary>
        sealed class PrintPreviewForm : Form
        {
            readonly List<Bitmap> pages = new List<Bitmap>();
            readonly PictureBox picture = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };
            readonly Label pageLabel = new Label { AutoSize = true, Padding = new Padding(6, 7, 6, 0) };
            int index; float zoom = 1f;

            public PrintPreviewForm(PrintDocument doc, GridPrinter printer, Rectangle paper, XtraPageSettings s)
            {
                var margins = Rectangle.FromLTRB(paper.Left + s.LeftMargin, paper.Top + s.TopMargin, paper.Right - s.RightMargin, paper.Bottom - s.BottomMargin);
                printer.Start();
                PrintPageEventArgs e;
                do
                {
                    var bmp = new Bitmap(paper.Width, paper.Height);
                    bmp.SetResolution(100, 100);
                    using (var g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        g.PageUnit = GraphicsUnit.Pixel;
                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                        e = new PrintPageEventArgs(g, margins, paper, null);
                        printer.PrintPage(this, e);
                    }
                    pages.Add(bmp);
                } while (e.HasMorePages && pages.Count < 1000);

                var screen = Screen.PrimaryScreen.WorkingArea;
                StartPosition = FormStartPosition.CenterScreen; ShowInTaskbar = false; KeyPreview = true;
                Size = new Size(screen.Width * 9 / 10, screen.Height * 9 / 10);
                var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32, WrapContents = false };
                Button B(string text, Action a) { var b = new Button { Text = text, AutoSize = true, Height = 26 }; b.Click += (_, _) => a(); bar.Controls.Add(b); return b; }
                B("Print...", () =>
                {
                    try { using (var dlg = new PrintDialog { Document = doc, UseEXDialog = true }) if (dlg.ShowDialog(this) == DialogResult.OK) doc.Print(); }
                    catch (InvalidPrinterException ex) { MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                });
                B("|<", () => Show(0)); B("<", () => Show(index - 1)); B(">", () => Show(index + 1)); B(">|", () => Show(pages.Count - 1));
                B("+", () => Zoom(zoom * 1.25f)); B("-", () => Zoom(zoom / 1.25f));
                bar.Controls.Add(pageLabel);
                B("Close", Close);
                var scroller = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.AppWorkspace };
                scroller.Controls.Add(picture);
                Controls.Add(scroller); Controls.Add(bar);
                Shown += (_, _) => Zoom(Math.Max(0.2f, (scroller.ClientSize.Width - 40f) / paper.Width));
                KeyDown += (_, k) => { if (k.KeyCode == Keys.Escape) Close(); else if (k.KeyCode == Keys.PageDown) Show(index + 1); else if (k.KeyCode == Keys.PageUp) Show(index - 1); };
                Show(0);
            }

            void Show(int i)
            {
                index = Math.Max(0, Math.Min(pages.Count - 1, i));
                picture.Image = pages[index];
                pageLabel.Text = string.Format(L.GetLocalizedString(GridStringId.PrintPageNumber), index + 1, pages.Count);
            }

            void Zoom(float z)
            {
                zoom = Math.Max(0.1f, Math.Min(4f, z));
                var img = pages[index];
                picture.Size = new Size((int)(img.Width * zoom), (int)(img.Height * zoom));
                picture.Location = new Point(Math.Max(10, (picture.Parent.ClientSize.Width - picture.Width) / 2), 10);
            }

            protected override void Dispose(bool disposing) { if (disposing) foreach (var p in pages) p.Dispose(); base.Dispose(disposing); }
        }

        /// <summary>Draws the grid page by page: page header, caption, column headers, rows, report footer, page footer.</summary>
        sealed class GridPrinter
        {
            readonly GridView view; readonly PageHeaderFooter hf;
            List<GridColumn> cols; int next, page, pages;
            public GridPrinter(GridView view, PageHeaderFooter hf) { this.view = view; this.hf = hf; }
            public void Start() { cols = view.VisibleColumns; next = 0; page = 0; pages = 0; }

            public void PrintPage(object sender, PrintPageEventArgs e)
            {
                var g = e.Graphics; var m = e.MarginBounds;
                var font = view.dgv?.Font ?? Control.DefaultFont;
                using (var bold = new Font(font, FontStyle.Bold))
                using (var title = new Font(font.FontFamily, font.Size * 1.5f, FontStyle.Bold))
                {
                    float lineH = font.GetHeight(g) + 6;
                    bool hasHeader = hf != null && hf.Header.Content.Any(t => !string.IsNullOrEmpty(t));
                    bool hasFooter = hf != null && hf.Footer.Content.Any(t => !string.IsNullOrEmpty(t));
                    bool showTitle = view.OptionsView.ShowViewCaption && !string.IsNullOrEmpty(view.ViewCaption);
                    // The report footer is printed as plain, trimmed text, so any RTF markup that
                    // DevExpress would format shows up literally on the page.
                    var reportFooter = (view.OptionsPrint.RtfReportFooter ?? "").Trim();
                    float titleH = showTitle ? title.GetHeight(g) + 8 : 0;
                    float top0 = m.Top + (hasHeader ? lineH + 4 : 0), bottom = m.Bottom - (hasFooter ? lineH + 4 : 0);
                    float headH = lineH;
                    if (page == 0)
                    {
                        int first = (int)((bottom - top0 - titleH - headH) / lineH), other = (int)((bottom - top0 - headH) / lineH);
                        int rest = Math.Max(0, view.rows.Count - first);
                        pages = 1 + (rest + Math.Max(1, other) - 1) / Math.Max(1, other);
                    }
                    page++;
                    if (hasHeader) DrawArea(g, hf.Header, font, new RectangleF(m.Left, m.Top, m.Width, lineH));
                    float y = top0;
                    if (page == 1 && showTitle)
                    {
                        g.DrawString(view.ViewCaption, title, Brushes.Black, new RectangleF(m.Left, y, m.Width, titleH),
                            new StringFormat { Alignment = Align(view.Appearance.ViewCaption.HAlignment, StringAlignment.Center) });
                        y += titleH;
                    }
                    var widths = ColumnWidths(m.Width);
                    if (headH > 0)
                    {
                        float x = m.Left;
                        for (int i = 0; i < cols.Count; i++)
                        {
                            var r = new RectangleF(x, y, widths[i], lineH);
                            g.FillRectangle(Brushes.Gainsboro, r);
                            g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
                            DrawText(g, cols[i].GetCaption(), bold, Brushes.Black, r, StringAlignment.Near);
                            x += widths[i];
                        }
                        y += lineH;
                    }
                    while (next < view.rows.Count && y + lineH <= bottom + 0.5f)
                    {
                        DrawRow(g, next, m.Left, y, widths, lineH, font, bold);
                        y += lineH; next++;
                    }
                    bool more = next < view.rows.Count;
                    if (!more && reportFooter.Length > 0)
                    {
                        var size = g.MeasureString(reportFooter, font, m.Width);
                        if (y + size.Height + 6 > bottom && page < 100) { more = true; pages = Math.Max(pages, page + 1); }
                        else g.DrawString(reportFooter, font, Brushes.Black, new RectangleF(m.Left, y + 6, m.Width, size.Height + 2));
                    }
                    if (hasFooter) DrawArea(g, hf.Footer, font, new RectangleF(m.Left, m.Bottom - lineH, m.Width, lineH));
                    e.HasMorePages = more;
                    if (!more) { next = 0; page = 0; }
                }
            }

            float[] ColumnWidths(float pageWidth)
            {
                float total = cols.Sum(c => (float)c.Width);
                float scale = total <= 0 ? 1 : (view.OptionsPrint.AutoWidth || total > pageWidth ? pageWidth / total : 1);
                return cols.Select(c => c.Width * scale).ToArray();
            }

            void DrawRow(Graphics g, int h, float x, float y, float[] widths, float lineH, Font font, Font bold)
            {
                var row = view.rows[h];
                if (row is GroupRow gr)
                {
                    var r = new RectangleF(x, y, widths.Sum(), lineH);
                    g.FillRectangle(Brushes.WhiteSmoke, r);
                    DrawText(g, gr.Text, bold, Brushes.Black, r, StringAlignment.Near);
                    return;
                }
                for (int i = 0; i < cols.Count; x += widths[i], i++)
                {
                    var c = cols[i]; var r = new RectangleF(x, y, widths[i], lineH);
                    var v = GridDataHelper.GetValue(row, c.FieldName);
                    var app = view.CellAppearance(h, c, v);
                    if (!app.BackColor.IsEmpty && app.BackColor.A > 0) using (var b = new SolidBrush(app.BackColor)) g.FillRectangle(b, r);
                    g.DrawRectangle(Pens.LightGray, r.X, r.Y, r.Width, r.Height);
                    if (v is bool bv && c.ColumnEdit == null)
                    {
                        var s = (int)Math.Min(r.Height - 4, 12);
                        ControlPaint.DrawCheckBox(g, (int)(r.X + (r.Width - s) / 2), (int)(r.Y + (r.Height - s) / 2), s, s, bv ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                        continue;
                    }
                    var img = c.ColumnEdit is RepositoryItemPictureEdit || v is Image ? view.ToImage(v) : null;
                    if (img != null) { DrawImage(g, img, r); continue; }
                    using (var fore = new SolidBrush(app.ForeColor.IsEmpty ? Color.Black : app.ForeColor))
                        DrawText(g, view.GetDisplayText(row, c), app.Font ?? font, fore, r, IsNumber(v) && !(c.ColumnEdit is RepositoryItemLookUpEditBase) ? StringAlignment.Far : StringAlignment.Near);
                }
            }

            static void DrawImage(Graphics g, Image img, RectangleF r)
            {
                float k = Math.Min((r.Width - 2) / img.Width, (r.Height - 2) / img.Height);
                g.DrawImage(img, r.X + (r.Width - img.Width * k) / 2, r.Y + (r.Height - img.Height * k) / 2, img.Width * k, img.Height * k);
            }

            static void DrawText(Graphics g, string text, Font font, Brush brush, RectangleF r, StringAlignment align)
            {
                var f = new StringFormat(StringFormatFlags.NoWrap) { Alignment = align, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
                g.DrawString(text ?? "", font, brush, RectangleF.Inflate(r, -3, 0), f);
            }

            static StringAlignment Align(HorzAlignment a, StringAlignment def) =>
                a == HorzAlignment.Near ? StringAlignment.Near : a == HorzAlignment.Far ? StringAlignment.Far : a == HorzAlignment.Center ? StringAlignment.Center : def;

            /// <summary>Content[0] left, [1] centre, [2] right, with the page placeholders filled in.</summary>
            void DrawArea(Graphics g, PageArea area, Font font, RectangleF r)
            {
                var f = font;
                var aligns = new[] { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
                var line = area.LineAlignment == BrickAlignment.Near ? StringAlignment.Near : area.LineAlignment == BrickAlignment.Far ? StringAlignment.Far : StringAlignment.Center;
                var content = area.Content.Take(3).ToList();
                for (int i = 0; i < content.Count; i++)
                {
                    var text = Fill(content[i]);
                    g.DrawString(text, f, Brushes.Black, r, new StringFormat(StringFormatFlags.NoWrap) { Alignment = aligns[i], LineAlignment = line });
                }
            }

            string Fill(string s) => (s ?? "")
                .Replace("[Page # of Pages #]", string.Format(L.GetLocalizedString(GridStringId.PrintPageNumber), page, pages))
                .Replace("[Page #]", page.ToString()).Replace("[Pages #]", pages.ToString())
                .Replace("[Date Printed]", DateTime.Now.ToShortDateString()).Replace("[Time Printed]", DateTime.Now.ToShortTimeString())
                .Replace("[User Name]", Environment.UserName);
        }

        #endregion
    }
}

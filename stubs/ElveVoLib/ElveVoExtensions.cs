// Stand-in for the maker's ElveVoLib extension methods: number formatting and grid export opened in the spreadsheet program.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace ElveVoLib
{
    public static class ElveVoExtensions
    {
        // 1234567.891 -> "1,234,567.89" (group and decimal marks of the current culture).
        public static string SetCommas(this double value) => value.ToString("#,0.##");

        // Writes the grid's visible columns and rows to a temporary .xlsx and opens it with the
        // system's program for that file type; shows an error when that fails.
        public static void OpenInExcel(this DataGridView grid)
        {
            string path = null;
            try
            {
                var cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
                using (var wb = new XLWorkbook())
                {
                    var ws = wb.Worksheets.Add("Sheet1");
                    for (var j = 0; j < cols.Count; j++) ws.Cell(1, j + 1).Value = cols[j].HeaderText;
                    var r = 2;
                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        if (row.IsNewRow) continue;
                        for (var j = 0; j < cols.Count; j++)
                        {
                            var cell = row.Cells[cols[j].Index];
                            var v = cell.Value;
                            ws.Cell(r, j + 1).Value = v is IConvertible && !(v is string) && !(cell is DataGridViewComboBoxCell)
                                ? v : cell.FormattedValue?.ToString() ?? "";
                        }
                        r++;
                    }
                    ws.Row(1).Style.Font.Bold = true;
                    path = Path.Combine(Path.GetTempPath(), $"{(string.IsNullOrEmpty(grid.Name) ? "Export" : grid.Name)}_{DateTime.Now:yyyyMMdd_HHmmss}.xlsx");
                    wb.SaveAs(path);
                }
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                new ElveVoMessages().ShowErrorMessage((path == null ? "The export failed: " : $"No program could open {path}: ") + ex.Message);
            }
        }
    }
}

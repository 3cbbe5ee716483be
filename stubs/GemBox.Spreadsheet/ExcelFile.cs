// Stand-in for GemBox.Spreadsheet (reading .xlsx): hands the reading to ClosedXML.
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;

namespace GemBox.Spreadsheet
{
    public class ExcelFile
    {
        public ExcelWorksheetCollection Worksheets { get; } = new ExcelWorksheetCollection();

        // Reads every used row of every sheet into memory; the file is not kept open.
        public static ExcelFile Load(string path)
        {
            var file = new ExcelFile();
            using (var wb = new XLWorkbook(path))
                foreach (var ws in wb.Worksheets)
                    file.Worksheets.Add(new ExcelWorksheet(ws.RowsUsed().Select(r =>
                    {
                        var last = r.LastCellUsed()?.Address.ColumnNumber ?? 0;
                        var values = new object[last];
                        for (var c = 1; c <= last; c++)
                        {
                            var v = r.Cell(c).Value;
                            values[c - 1] = v is string s && s.Length == 0 ? null : v;
                        }
                        return new ExcelRow(r.RowNumber() - 1, values);
                    }).ToList()));
            return file;
        }
    }

    public class ExcelWorksheetCollection
    {
        private readonly List<ExcelWorksheet> _sheets = new List<ExcelWorksheet>();
        internal void Add(ExcelWorksheet sheet) => _sheets.Add(sheet);
        public ExcelWorksheet this[int index] => _sheets[index];
    }

    public class ExcelWorksheet
    {
        internal ExcelWorksheet(IReadOnlyList<ExcelRow> rows) { Rows = rows; }
        // The rows that hold something, in order; each knows its zero-based Index in the sheet.
        public IReadOnlyList<ExcelRow> Rows { get; }
    }

    public class ExcelRow
    {
        internal ExcelRow(int index, object[] values) { Index = index; Cells = new ExcelCellCollection(values); }
        public int Index { get; }
        public ExcelCellCollection Cells { get; }
    }

    public class ExcelCellCollection
    {
        private readonly object[] _values;
        internal ExcelCellCollection(object[] values) { _values = values; }
        // Any column can be asked for; a cell past the last used one is empty (Value null).
        public ExcelCell this[int column] => new ExcelCell(column >= 0 && column < _values.Length ? _values[column] : null);
    }

    public class ExcelCell
    {
        internal ExcelCell(object value) { Value = value; }
        public object Value { get; }
    }
}

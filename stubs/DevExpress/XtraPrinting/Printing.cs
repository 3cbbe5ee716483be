// Stand-in for DevExpress.XtraPrinting: page settings, page header/footer and export options used when a grid prints or exports.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Utils;

namespace DevExpress.XtraPrinting
{
    public enum BrickAlignment { None, Near, Center, Far }

    /// <summary>Paper and margins (hundredths of an inch) of a printout.</summary>
    public class XtraPageSettings
    {
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public int LeftMargin { get; set; } = 50;
        public int RightMargin { get; set; } = 50;
        public int TopMargin { get; set; } = 50;
        public int BottomMargin { get; set; } = 50;
    }

    public class PrintingSystemBase
    {
        public XtraPageSettings PageSettings { get; } = new XtraPageSettings();
    }

    public class PrintingSystem : PrintingSystemBase { }

    /// <summary>Texts of a page header or footer: Content[0] left, [1] centre, [2] right; "[Page #]", "[Pages #]", "[Date Printed]" are filled in.</summary>
    public class PageArea
    {
        public List<string> Content { get; } = new List<string>();
        public BrickAlignment LineAlignment { get; set; }
    }
    public class PageHeaderArea : PageArea { }
    public class PageFooterArea : PageArea { }

    public class PageHeaderFooter
    {
        public PageHeaderArea Header { get; } = new PageHeaderArea();
        public PageFooterArea Footer { get; } = new PageFooterArea();
    }

    public class LinkBase
    {
        public LinkBase(PrintingSystemBase ps) { PrintingSystem = ps; }
        public PrintingSystemBase PrintingSystem { get; }
        /// <summary>A PageHeaderFooter whose texts print at the top and bottom of each page.</summary>
        public object PageHeaderFooter { get; set; } = new PageHeaderFooter();
    }

    public class XlsxExportOptions
    {
        public string SheetName { get; set; } = "Sheet";
    }

    /// <summary>Options of a grid's .xlsx export: ShowColumnHeaders writes the caption row, SheetName names the sheet.</summary>
    public class XlsxExportOptionsEx : XlsxExportOptions
    {
        public DefaultBoolean AllowGrouping { get; set; }
        public DefaultBoolean ShowTotalSummaries { get; set; }
        public DefaultBoolean ShowColumnHeaders { get; set; }
        public DefaultBoolean ShowBandHeaders { get; set; }
    }
}

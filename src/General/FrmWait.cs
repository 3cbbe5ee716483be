/*
 * Builds a borderless, taskbar-hidden form of 246 by 66 pixels, centred on its parent, with a bold
 * "Please wait..." caption above a "Loading ..." description, all set up in the constructor.
 * Having no border, it gets its only visible edge from the panel's single-line border.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NorbeRia.General
{
    /// <summary>
    /// The small wait form the splash-screen manager shows over a form while long work runs
    /// (backup, import, settings, sending logs).
    /// </summary>
    public class FrmWait : XtraForm
    {
        public FrmWait()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(246, 66);
            Text = Application.ProductName;
            var lblCaption = new Label
            {
                Text = @"Please wait...", Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.BottomCenter,
                Font = new Font(Font.FontFamily, 10f, FontStyle.Bold)
            };
            var lblDescription = new Label { Text = @"Loading ...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.TopCenter };
            var pnlBorder = new Panel { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };
            // Docking follows reverse add order, so lblCaption, added last, is docked first and
            // takes the top 30 pixels, and lblDescription fills the rest.
            pnlBorder.Controls.Add(lblDescription);
            pnlBorder.Controls.Add(lblCaption);
            Controls.Add(pnlBorder);
        }
    }
}

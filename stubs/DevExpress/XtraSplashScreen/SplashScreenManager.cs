// Stand-in for DevExpress.XtraSplashScreen: shows a wait form over a parent form and a "loading" panel over a control.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraSplashScreen
{
    /// <summary>A "loading" panel shown over a control; closed through SplashScreenManager.CloseOverlayForm.</summary>
    public interface IOverlaySplashScreenHandle : IDisposable
    {
        void Close();
    }

    public class SplashScreenManager
    {
        static Form waitForm;
        public static bool IsSplashFormVisible => waitForm != null && !waitForm.IsDisposed && waitForm.Visible;

        public static void ShowForm(Form parentForm, Type type, bool useFadeIn, bool useFadeOut) => ShowForm(parentForm, type, useFadeIn, useFadeOut, false);

        /// <summary>Shows a new instance of <paramref name="type"/> without blocking, centred on the parent form (or the screen).</summary>
        public static void ShowForm(Form parentForm, Type type, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (IsSplashFormVisible)
            {
                if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("Splash form has already been opened.");
                return;
            }
            // The form is created and shown on the calling thread, and useFadeIn and useFadeOut
            // are ignored. DevExpress runs a splash form on its own thread and fades it when
            // asked.
            var f = (Form)Activator.CreateInstance(type);
            f.ShowInTaskbar = false;
            f.TopMost = parentForm == null;
            if (parentForm != null && parentForm.Visible && !parentForm.IsDisposed)
            {
                f.StartPosition = FormStartPosition.Manual;
                var b = parentForm.Bounds;
                f.Location = new Point(b.X + (b.Width - f.Width) / 2, b.Y + (b.Height - f.Height) / 2);
                f.Show(parentForm);
            }
            else { f.StartPosition = FormStartPosition.CenterScreen; f.Show(); }
            waitForm = f;
            f.Refresh();
        }

        public static void CloseForm() => CloseForm(true);
        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            if (!IsSplashFormVisible)
            {
                waitForm = null;
                if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("Splash form has already been closed.");
                return;
            }
            var f = waitForm; waitForm = null;
            f.Close(); f.Dispose();
        }

        /// <summary>Covers <paramref name="owner"/> with a "loading" panel until the handle is closed.</summary>
        public static IOverlaySplashScreenHandle ShowOverlayForm(Control owner) => new OverlayHandle(owner);
        public static void CloseOverlayForm(IOverlaySplashScreenHandle handle) => handle?.Close();

        sealed class OverlayHandle : IOverlaySplashScreenHandle
        {
            Panel panel;
            public OverlayHandle(Control owner)
            {
                if (owner == null || owner.IsDisposed) return;
                // A plain panel with a text label covers the owner. DevExpress shows a
                // semi-transparent window with an animated wait indicator.
                panel = new Panel { Bounds = owner.ClientRectangle, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom, BackColor = Color.FromArgb(230, 230, 230) };
                var label = new Label
                {
                    Text = XtraEditors.Controls.Localizer.Text(XtraEditors.Controls.StringId.Loading), AutoSize = false, Dock = DockStyle.Fill,
                    TextAlign = ContentAlignment.MiddleCenter, ForeColor = SkinStyle.Accent, Font = new Font(owner.Font.FontFamily, 12f, FontStyle.Bold)
                };
                panel.Controls.Add(label);
                owner.Controls.Add(panel);
                panel.BringToFront();
                panel.Refresh();
            }
            public bool IsActive => panel != null && !panel.IsDisposed;
            public void Close()
            {
                if (!IsActive) return;
                panel.Parent?.Controls.Remove(panel);
                panel.Dispose(); panel = null;
            }
            public void Dispose() => Close();
        }
    }
}

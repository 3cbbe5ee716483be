// Stand-in for DevExpress.XtraEditors forms and simple controls: XtraForm, XtraUserControl, SimpleButton, CheckEdit, PictureEdit, WindowsFormsSettings.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The library's ImageAlignToText also has top, bottom and right-side placements such as
    /// LeftTop and RightCenter; only None and LeftCenter exist here.
    /// </summary>
    public enum ImageAlignToText { None, LeftCenter }
    /// <summary>
    /// The library's ImageLocation also has the top, bottom and other middle positions; only
    /// Default and MiddleLeft exist here, and SimpleButtonImageOptions.Apply centres the image for
    /// anything else.
    /// </summary>
    public enum ImageLocation { Default, MiddleLeft }

    /// <summary>Application-wide defaults of the suite: the font new forms and editors start with.</summary>
    public static class WindowsFormsSettings
    {
        static Font font = Default(), menuFont = Default();
        /// <summary>Tahoma 8.25 where installed; otherwise a face of about its width (Arial-like), so designer text sizes still fit.</summary>
        static Font Default()
        {
            using (var installed = new System.Drawing.Text.InstalledFontCollection())
                foreach (var name in new[] { "Tahoma", "Arial", "Liberation Sans", "Nimbus Sans" })
                    if (Array.Exists(installed.Families, f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase))) return new Font(name, 8.25f);
            return new Font(FontFamily.GenericSansSerif, 8.25f);
        }
        public static Font DefaultFont { get => font; set => font = value ?? font; }
        public static Font DefaultMenuFont { get => menuFont; set => menuFont = value ?? menuFont; }
    }

    /// <summary>A form's icon: Icon, or Image turned into the window icon.</summary>
    public class FormIconOptions
    {
        readonly Form form; Icon icon; Image image;
        public FormIconOptions(Form form) { this.form = form; }
        public Icon Icon { get => icon; set { icon = value; if (value != null) form.Icon = value; } }
        public Image Image { get => image; set { image = value; if (icon == null && value is Bitmap b) try { form.Icon = Icon.FromHandle(b.GetHicon()); } catch (Exception) { } } }
        public Image LargeImage { get; set; }
    }

    /// <summary>A form that takes the default font and the skin's colours.</summary>
    public class XtraForm : Form
    {
        bool ownBack;
        public XtraForm()
        {
            Font = WindowsFormsSettings.DefaultFont;
            IconOptions = new FormIconOptions(this);
            Appearance.Changed += (_, _) => { Appearance.ApplyTo(this); if (Appearance.Options.UseBackColor) ownBack = true; };
            SkinStyle.Changed += OnSkin;
            OnSkin(null, EventArgs.Empty);
        }
        public FormIconOptions IconOptions { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public override Color BackColor { get => base.BackColor; set { ownBack = true; base.BackColor = value; } }
        void OnSkin(object s, EventArgs e) { if (!ownBack) base.BackColor = SkinStyle.FormBack; ForeColor = SkinStyle.FormFore; }
        /// <summary>Validates the focused editor, so what was typed reaches its bound data (Mono's own Validate does nothing).</summary>
        public new bool Validate() => ValidateFocused(this);
        internal static bool ValidateFocused(ContainerControl c)
        {
            Control a = c.ActiveControl;
            while (a is ContainerControl cc && cc.ActiveControl != null) a = cc.ActiveControl;
            for (; a != null && a != c; a = a.Parent) if (a is BaseEdit e) return e.DoValidate();
            return true;
        }
        /// <summary>Mono keeps a removed MDI client and fails on the next Text change; as on .NET, the form then stops being an MDI container.</summary>
        protected override void OnControlRemoved(ControlEventArgs e) { base.OnControlRemoved(e); if (e.Control is MdiClient && IsMdiContainer) IsMdiContainer = false; }
        protected override void Dispose(bool disposing) { if (disposing) SkinStyle.Changed -= OnSkin; base.Dispose(disposing); }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Font = WindowsFormsSettings.DefaultFont; }
    }

    /// <summary>Image settings of a SimpleButton.</summary>
    public class SimpleButtonImageOptions
    {
        readonly SimpleButton b; ImageAlignToText align; ImageLocation location;
        public SimpleButtonImageOptions(SimpleButton b) { this.b = b; }
        public Image Image { get => b.Image; set { b.Image = value; Apply(); } }
        public ImageAlignToText ImageToTextAlignment { get => align; set { align = value; Apply(); } }
        public ImageLocation Location { get => location; set { location = value; Apply(); } }
        void Apply()
        {
            b.TextImageRelation = align == ImageAlignToText.None ? TextImageRelation.Overlay
                : TextImageRelation.ImageBeforeText;
            b.ImageAlign = location switch
            {
                ImageLocation.MiddleLeft => ContentAlignment.MiddleLeft,
                _ => ContentAlignment.MiddleCenter
            };
            if (b.TextImageRelation == TextImageRelation.ImageBeforeText && location == ImageLocation.Default) b.ImageAlign = ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>A push button painted in the skin's colours unless its Appearance says otherwise.</summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Font = WindowsFormsSettings.DefaultFont;
            ImageOptions = new SimpleButtonImageOptions(this);
            FlatStyle = FlatStyle.Flat;
            Appearance.Changed += (_, _) => ApplyLook();
            SkinStyle.Changed += OnSkin;
            ApplyLook();
        }
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; }
        /// <summary>
        /// Only stored: nothing in this stub reads it, whereas in DevExpress a style controller
        /// supplies the appearance of the controls bound to it.
        /// </summary>
        public IStyleController StyleController { get; set; }
        void OnSkin(object s, EventArgs e) => ApplyLook();
        /// <summary>As on .NET, the Click handlers run before the button's DialogResult closes the form (Mono closes it first).</summary>
        protected override void OnClick(EventArgs e)
        {
            var result = DialogResult;
            if (result == DialogResult.None) { base.OnClick(e); return; }
            DialogResult = DialogResult.None;
            try { base.OnClick(e); } finally { DialogResult = result; }
            var form = FindForm();
            if (form != null && !form.IsDisposed && form.Visible && form.DialogResult == DialogResult.None) form.DialogResult = result;
        }
        void ApplyLook()
        {
            var a = Appearance;
            try { BackColor = a.Options.UseBackColor && !a.BackColor.IsEmpty ? a.BackColor : SkinStyle.ButtonBack; } catch (ArgumentException) { }
            ForeColor = a.Options.UseForeColor && !a.ForeColor.IsEmpty ? a.ForeColor : SkinStyle.ButtonFore;
            if (a.Options.UseFont && a.Font != null) Font = a.Font;
            FlatAppearance.BorderColor = a.Options.UseBorderColor && a.BorderColor.A == 255 ? a.BorderColor : SkinStyle.Border;
            TextAlign = TextOptions.ToContent(a.HAlignment, ContentAlignment.MiddleCenter);
        }
        protected override void Dispose(bool disposing) { if (disposing) SkinStyle.Changed -= OnSkin; base.Dispose(disposing); }
    }

    /// <summary>A check box; EditValue is ValueChecked/ValueUnchecked (true/false), Checked the same as a bool.</summary>
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill, AutoEllipsis = true };
        public CheckEdit()
        {
            Controls.Add(box);
            box.CheckedChanged += (_, _) => { if (!Syncing) { IsModified = true; SetEditValue(box.Checked ? Properties.ValueChecked : Properties.ValueUnchecked, false); PostEditValue(); } };
            Forward(box);
            SetEditValue(Properties.ValueUnchecked, true);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        protected override Control FocusTarget => box;
        public bool Checked { get => IsChecked(EditValue); set => EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; }
        public event EventHandler CheckedChanged;
        bool IsChecked(object v) => Equals(v, Properties.ValueChecked) || (v is bool b && b && Properties.ValueChecked is bool);
        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }
        protected internal override void UpdateDisplay()
        {
            Syncing = true;
            try
            {
                box.Checked = IsChecked(EditValue); box.Text = Properties.Caption; box.AutoCheck = !Properties.ReadOnly;
                ApplyAppearance(box, true);
                if (!Properties.Appearance.Options.UseBackColor) box.ResetBackColor();
                if (!Properties.Appearance.Options.UseForeColor) box.ForeColor = SkinStyle.FormFore;
            }
            finally { Syncing = false; }
        }
    }

    /// <summary>Shows an image; EditValue is an Image, or a byte[] with PictureStoreMode.ByteArray (or when bound to one).
    /// Its context menu loads, saves, copies, pastes and clears the picture.</summary>
    public class PictureEdit : BaseEdit
    {
        readonly PictureBox pic = new PictureBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };
        Image image;
        public PictureEdit()
        {
            Controls.Add(pic);
            Forward(pic);
            pic.MouseDown += (_, _) => pic.Focus();
            var menu = new ContextMenuStrip();
            menu.Opening += (_, e) => { if (!Properties.ShowMenu) { e.Cancel = true; return; } BuildMenu(menu); };
            pic.ContextMenuStrip = menu;
            Size = new Size(100, 96);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        public event EventHandler ImageChanged;

        /// <summary>The picture shown; setting it sets EditValue (as bytes in ByteArray mode).</summary>
        public Image Image
        {
            get => image;
            set { IsModified = true; EditValue = value == null ? null : Properties.PictureStoreMode == PictureStoreMode.ByteArray || EditValue is byte[] ? ToBytes(value) : value; }
        }

        public static byte[] ToBytes(Image img)
        {
            using var ms = new MemoryStream();
            var fmt = img.RawFormat.Guid == ImageFormat.Jpeg.Guid ? ImageFormat.Jpeg : ImageFormat.Png;
            using (var copy = new Bitmap(img)) copy.Save(ms, fmt);
            return ms.ToArray();
        }
        static Image FromValue(object v)
        {
            if (v is Image i) return i;
            if (v is byte[] b && b.Length > 0) try { return Image.FromStream(new MemoryStream(b)); } catch (ArgumentException) { }
            return null;
        }

        protected override void OnEditValueChanged()
        {
            image = FromValue(EditValue);
            base.OnEditValueChanged();
            ImageChanged?.Invoke(this, EventArgs.Empty);
        }
        protected internal override void UpdateDisplay()
        {
            if (pic == null) return;
            image = FromValue(EditValue);
            pic.Image = image;
            pic.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
            pic.SizeMode = Properties.SizeMode switch
            {
                PictureSizeMode.Stretch or PictureSizeMode.StretchHorizontal or PictureSizeMode.StretchVertical => PictureBoxSizeMode.StretchImage,
                PictureSizeMode.Zoom => PictureBoxSizeMode.Zoom,
                PictureSizeMode.Squeeze => image != null && (image.Width > pic.ClientSize.Width || image.Height > pic.ClientSize.Height) ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage,
                _ => PictureBoxSizeMode.Normal
            };
            ApplyAppearance(pic, true);
            if (Properties.Appearance.Options.UseBackColor && Properties.Appearance.BackColor == Color.Transparent) pic.BackColor = Color.Transparent;
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (Properties.SizeMode == PictureSizeMode.Squeeze) UpdateDisplay(); }

        void BuildMenu(ContextMenuStrip menu)
        {
            menu.Items.Clear();
            bool ro = Properties.ReadOnly, has = image != null;
            Add(menu, StringId.PictureEditMenuCut, has && !ro, () => { Clipboard.SetImage(image); Image = null; });
            Add(menu, StringId.PictureEditMenuCopy, has, () => Clipboard.SetImage(image));
            Add(menu, StringId.PictureEditMenuPaste, !ro && Clipboard.ContainsImage(), () => Image = Clipboard.GetImage());
            Add(menu, StringId.PictureEditMenuDelete, has && !ro, () => Image = null);
            menu.Items.Add(new ToolStripSeparator());
            Add(menu, StringId.PictureEditMenuLoad, !ro, LoadImage);
            Add(menu, StringId.PictureEditMenuSave, has, SaveImage);
        }
        void Add(ContextMenuStrip m, StringId id, bool enabled, Action a) { var i = m.Items.Add(Localizer.Text(id)); i.Enabled = enabled; i.Click += (_, _) => { a(); PostEditValue(); }; }

        /// <summary>Asks for a picture file and shows it.</summary>
        public void LoadImage()
        {
            using var dlg = new OpenFileDialog { Title = Localizer.Text(StringId.PictureEditOpenFileTitle), Filter = Localizer.Text(StringId.PictureEditOpenFileFilter) };
            if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return;
            using var img = Image.FromFile(dlg.FileName);
            Image = new Bitmap(img);
        }
        public void SaveImage()
        {
            if (image == null) return;
            using var dlg = new SaveFileDialog { Title = Localizer.Text(StringId.PictureEditSaveFileTitle), Filter = Localizer.Text(StringId.PictureEditSaveFileFilter) };
            if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return;
            var fmt = dlg.FilterIndex == 2 ? ImageFormat.Jpeg : dlg.FilterIndex == 3 ? ImageFormat.Bmp : ImageFormat.Png;
            image.Save(dlg.FileName, fmt);
        }
    }
}

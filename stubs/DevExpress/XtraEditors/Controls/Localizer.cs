// Stand-in for DevExpress.XtraEditors.Controls.Localizer: captions the editors show (OK, Cancel, search prompt...).
using DevExpress.Utils.Localization;

namespace DevExpress.XtraEditors.Controls
{
    public enum StringId
    {
        OK, Cancel, Yes, No, Abort, Retry, Ignore, None, CheckChecked, CheckUnchecked,
        DateEditToday, DateEditClear, LookUpEditClear, SearchForColumn, SearchForClear, SearchForFind,
        PictureEditMenuCut, PictureEditMenuCopy, PictureEditMenuPaste, PictureEditMenuDelete, PictureEditMenuLoad, PictureEditMenuSave,
        PictureEditOpenFileTitle, PictureEditSaveFileTitle, PictureEditOpenFileFilter, PictureEditSaveFileFilter,
        XtraMessageBoxCancelButtonText, XtraMessageBoxYesButtonText, XtraMessageBoxNoButtonText,
        InvalidValueText, TextEditMenuCopy, TextEditMenuCut, TextEditMenuPaste, TextEditMenuDelete, TextEditMenuSelectAll, Loading
    }

    /// <summary>The editors' captions; Active is the one in use (a program sets its own language's subclass).</summary>
    public class Localizer : XtraLocalizer<StringId>
    {
        static readonly Localizer neutral = new Localizer();
        static XtraLocalizer<StringId> active = neutral;
        public static XtraLocalizer<StringId> Active { get => active; set => active = value ?? neutral; }
        /// <summary>The caption for an id from the active localizer (the English default when it gives none).</summary>
        public static string Text(StringId id) => Get(active, neutral, id);

        /// <summary>
        /// Only some ids get a caption here: Yes, No, Abort, Retry, Ignore, None, CheckChecked,
        /// CheckUnchecked, InvalidValueText, Loading's neighbours among the XtraMessageBox and
        /// TextEditMenu ids get none, whereas the library's default localizer has English text for
        /// every id.
        /// </summary>
        protected override void PopulateStringTable()
        {
            AddString(StringId.OK, "OK"); AddString(StringId.Cancel, "Cancel");
            AddString(StringId.DateEditToday, "Today"); AddString(StringId.DateEditClear, "Clear");
            AddString(StringId.LookUpEditClear, "Clear");
            AddString(StringId.SearchForColumn, "Enter text to search..."); AddString(StringId.SearchForClear, "Clear");
            AddString(StringId.PictureEditMenuCut, "Cut"); AddString(StringId.PictureEditMenuCopy, "Copy"); AddString(StringId.PictureEditMenuPaste, "Paste");
            AddString(StringId.PictureEditMenuDelete, "Delete"); AddString(StringId.PictureEditMenuLoad, "Load..."); AddString(StringId.PictureEditMenuSave, "Save As...");
            AddString(StringId.PictureEditOpenFileTitle, "Open"); AddString(StringId.PictureEditSaveFileTitle, "Save As");
            AddString(StringId.PictureEditOpenFileFilter, "Image Files (*.bmp;*.gif;*.jpg;*.jpeg;*.png)|*.bmp;*.gif;*.jpg;*.jpeg;*.png|All Files (*.*)|*.*");
            AddString(StringId.PictureEditSaveFileFilter, "PNG (*.png)|*.png|JPEG (*.jpg)|*.jpg|Bitmap (*.bmp)|*.bmp");
            AddString(StringId.Loading, "Loading...");
        }
    }
}

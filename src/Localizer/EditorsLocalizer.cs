/*
 * Supplies the DevExpress editor captions for English and French. The English localizer only names
 * its language, so every caption is the base library text. The French one answers each caption
 * request through a switch on StringId and returns a fixed French string. Any other id is passed
 * to the base class.
 */
using DevExpress.XtraEditors.Controls;

namespace NorbeRia.Localizer
{
    /// <summary>
    /// Captions of the editors (buttons, search prompt, picture menu) in English; set as
    /// Localizer.Active by MyFunctions.SetCulture.
    /// </summary>
    public class EnglishEditorsLocalizer : DevExpress.XtraEditors.Controls.Localizer
    {
        /// <summary>
        /// Only Language is overridden, so every caption comes from the base class unchanged.
        /// </summary>
        public override string Language => "English";
    }

    /// <summary>
    /// Captions of the editors in French; any id not listed keeps its English text.
    /// </summary>
    public class FrenchEditorsLocalizer : DevExpress.XtraEditors.Controls.Localizer
    {
        public override string Language => "Français";

        /// <summary>
        /// Called once per caption id. To translate another caption, add a case with its StringId.
        /// </summary>
        public override string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                // "OK" reads the same in French but is still returned explicitly.
                case StringId.OK: return "OK";
                case StringId.Cancel: return "Annuler";
                case StringId.Yes: return "Oui";
                case StringId.No: return "Non";
                case StringId.Abort: return "Abandonner";
                case StringId.Retry: return "Réessayer";
                case StringId.Ignore: return "Ignorer";
                case StringId.None: return "Aucun";
                case StringId.CheckChecked: return "Coché";
                case StringId.CheckUnchecked: return "Non coché";
                case StringId.DateEditToday: return "Aujourd'hui";
                case StringId.DateEditClear: return "Effacer";
                case StringId.LookUpEditClear: return "Effacer";
                case StringId.SearchForColumn: return "Tapez le texte à rechercher...";
                case StringId.SearchForClear: return "Effacer";
                case StringId.SearchForFind: return "Rechercher";
                case StringId.PictureEditMenuCut: return "Couper";
                case StringId.PictureEditMenuCopy: return "Copier";
                case StringId.PictureEditMenuPaste: return "Coller";
                case StringId.PictureEditMenuDelete: return "Supprimer";
                case StringId.PictureEditMenuLoad: return "Charger...";
                case StringId.PictureEditMenuSave: return "Enregistrer sous...";
                case StringId.PictureEditOpenFileTitle: return "Ouvrir";
                case StringId.PictureEditSaveFileTitle: return "Enregistrer sous";
                // The message box buttons have their own ids, separate from Cancel, Yes and No
                // above, so each needs its own case.
                case StringId.XtraMessageBoxCancelButtonText: return "Annuler";
                case StringId.XtraMessageBoxYesButtonText: return "Oui";
                case StringId.XtraMessageBoxNoButtonText: return "Non";
                case StringId.InvalidValueText: return "Valeur non valide";
                case StringId.TextEditMenuCopy: return "Copier";
                case StringId.TextEditMenuCut: return "Couper";
                case StringId.TextEditMenuPaste: return "Coller";
                case StringId.TextEditMenuDelete: return "Supprimer";
                case StringId.TextEditMenuSelectAll: return "Tout sélectionner";
                case StringId.Loading: return "Chargement...";
                // Ids without a case, including ones the library adds later, get the base text
                // instead of failing.
                default: return base.GetLocalizedString(id);
            }
        }
    }
}

/*
 * Supplies the DevExpress grid captions for English and French. The English localizer keeps the
 * base texts and only sets its language name. The French one maps GridStringId values to French
 * strings through a switch. Some of these strings are format patterns, and the grid fills in their
 * placeholders. Any id not listed goes to the base class.
 */
using DevExpress.XtraGrid.Localization;

namespace NorbeRia.Localizer
{
    /// <summary>
    /// Captions of the grids (find panel, column menu, navigator, print) in English; set as
    /// GridLocalizer.Active by MyFunctions.SetCulture.
    /// </summary>
    public class EnglishGridLocalizer : GridLocalizer
    {
        /// <summary>
        /// Only Language is overridden, so the grid shows the base texts.
        /// </summary>
        public override string Language => "English";
    }

    /// <summary>
    /// Captions of the grids in French; any id not listed keeps its English text.
    /// </summary>
    public class FrenchGridLocalizer : GridLocalizer
    {
        public override string Language => "Français";

        /// <summary>
        /// Returns one caption per id. Keep the {0} and {1} placeholders, because the grid formats
        /// them into the final text.
        /// </summary>
        public override string GetLocalizedString(GridStringId id)
        {
            switch (id)
            {
                case GridStringId.FindControlFindButton: return "Rechercher";
                case GridStringId.FindControlClearButton: return "Effacer";
                case GridStringId.GroupPanelText: return "Clic droit sur un en-tête de colonne puis Grouper par cette colonne";
                // {0} is replaced by the grouped columns.
                case GridStringId.GroupPanelGroupedBy: return "Groupé par : {0}";
                case GridStringId.MenuColumnSortAscending: return "Tri croissant";
                case GridStringId.MenuColumnSortDescending: return "Tri décroissant";
                case GridStringId.MenuColumnClearSorting: return "Annuler le tri";
                case GridStringId.MenuColumnGroup: return "Grouper par cette colonne";
                case GridStringId.MenuColumnUnGroup: return "Dégrouper";
                case GridStringId.MenuColumnRemoveColumn: return "Masquer cette colonne";
                case GridStringId.MenuColumnShowColumn: return "Afficher la colonne";
                case GridStringId.MenuColumnBestFit: return "Ajuster la largeur";
                case GridStringId.MenuColumnBestFitAllColumns: return "Ajuster toutes les colonnes";
                case GridStringId.MenuColumnFilter: return "Filtrer...";
                case GridStringId.MenuColumnClearFilter: return "Effacer le filtre";
                case GridStringId.MenuColumnFindFilterShow: return "Afficher le panneau de recherche";
                case GridStringId.MenuColumnFindFilterHide: return "Masquer le panneau de recherche";
                // {0} is replaced by the column being filtered.
                case GridStringId.FilterPrompt: return "Afficher les lignes dont {0} contient :";
                case GridStringId.NavigatorFirst: return "Premier";
                case GridStringId.NavigatorPrev: return "Précédent";
                case GridStringId.NavigatorNext: return "Suivant";
                case GridStringId.NavigatorLast: return "Dernier";
                case GridStringId.NavigatorAppend: return "Ajouter";
                case GridStringId.NavigatorRemove: return "Supprimer";
                case GridStringId.NavigatorEdit: return "Modifier";
                case GridStringId.NavigatorEndEdit: return "Valider";
                case GridStringId.NavigatorCancelEdit: return "Annuler";
                // {0} and {1} take the current record number and the record count.
                case GridStringId.NavigatorTextStringFormat: return "Enregistrement {0} sur {1}";
                // {0} is the number of rows.
                case GridStringId.FooterRowCount: return "{0} lignes";
                case GridStringId.DeleteRowConfirm: return "Supprimer l'enregistrement ?";
                case GridStringId.CheckboxSelectorColumnCaption: return "Sélection";
                case GridStringId.PrintPreviewTitle: return "Aperçu avant impression";
                // {0} and {1} take the page number and the page count.
                case GridStringId.PrintPageNumber: return "Page {0} sur {1}";
                case GridStringId.InvalidValue: return "Valeur non valide";
                // Unlisted ids fall back to the base text.
                default: return base.GetLocalizedString(id);
            }
        }
    }
}

// Stand-in for DevExpress.XtraEditors.Mask: an editor's input mask settings.
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, Numeric, RegEx }

    /// <summary>Input mask: Numeric masks accept numbers only, DateTime masks a date pattern, RegEx a pattern (checked on leaving).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MaskProperties
    {
        readonly RepositoryItem owner;
        MaskType type; string editMask = ""; bool useAsDisplay;
        public MaskProperties(RepositoryItem owner) { this.owner = owner; }
        public MaskType MaskType { get => type; set { type = value; owner?.OnChanged(); } }
        public string EditMask { get => editMask; set { editMask = value ?? ""; owner?.OnChanged(); } }
        public bool UseMaskAsDisplayFormat { get => useAsDisplay; set { useAsDisplay = value; owner?.OnChanged(); } }
    }

    /// <summary>Newer-style mask settings: Set("MaskManagerType", typeof(NumericMaskManager)) and Set("mask", "F").</summary>
    public class MaskSettings
    {
        readonly MaskProperties mask;
        public MaskSettings(MaskProperties mask) { this.mask = mask; }
        public void Set(string name, object value)
        {
            if (name == "MaskManagerType" && value is System.Type t)
                mask.MaskType = t == typeof(DevExpress.Data.Mask.NumericMaskManager) ? MaskType.Numeric
                    : t == typeof(DevExpress.Data.Mask.DateTimeMaskManager) ? MaskType.DateTime
                    : t == typeof(DevExpress.Data.Mask.RegExpMaskManager) ? MaskType.RegEx : MaskType.None;
            else if (name == "mask") mask.EditMask = value as string;
        }
    }
}

// Stand-in for DevExpress.Utils appearance and format types (AppearanceObject, FormatInfo, DefaultBoolean...).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace DevExpress.Utils
{
    /// <summary>
    /// This enum lacks the Default member that DevExpress.Utils.DefaultBoolean also has, so code
    /// that uses DefaultBoolean.Default will not compile against this stub.
    /// </summary>
    public enum DefaultBoolean { True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    /// <summary>
    /// There is no Custom member here, unlike the DevExpress FormatType, so a custom formatter
    /// cannot be chosen through FormatType.
    /// </summary>
    public enum FormatType { None, Numeric, DateTime }

    /// <summary>How a value is turned into text: a .NET format string applied by type.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }
        public bool IsEmpty => FormatType == FormatType.None && string.IsNullOrEmpty(FormatString);

        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            var fmt = FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
            try
            {
                object v = value;
                if (FormatType == FormatType.Numeric && value is string s && decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out var d)) v = d;
                if (FormatType == FormatType.DateTime && value is string t && DateTime.TryParse(t, out var dt)) v = dt;
                return string.Format(Format ?? CultureInfo.CurrentCulture, fmt, v);
            }
            catch (FormatException) { return Convert.ToString(value, CultureInfo.CurrentCulture); }
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TextOptions
    {
        readonly AppearanceObject owner;
        HorzAlignment h;
        public TextOptions(AppearanceObject owner) { this.owner = owner; }
        public HorzAlignment HAlignment { get => h; set { h = value; owner?.SetUse(o => o.UseTextOptions = true); } }

        /// <summary>The WinForms alignment for this horizontal setting (Default gives <paramref name="def"/>).</summary>
        public static ContentAlignment ToContent(HorzAlignment a, ContentAlignment def = ContentAlignment.MiddleLeft) =>
            a == HorzAlignment.Near ? ContentAlignment.MiddleLeft : a == HorzAlignment.Center ? ContentAlignment.MiddleCenter
            : a == HorzAlignment.Far ? ContentAlignment.MiddleRight : def;
        public static System.Windows.Forms.HorizontalAlignment ToHorizontal(HorzAlignment a, System.Windows.Forms.HorizontalAlignment def = System.Windows.Forms.HorizontalAlignment.Left) =>
            a == HorzAlignment.Near ? System.Windows.Forms.HorizontalAlignment.Left : a == HorzAlignment.Center ? System.Windows.Forms.HorizontalAlignment.Center
            : a == HorzAlignment.Far ? System.Windows.Forms.HorizontalAlignment.Right : def;
    }

    /// <summary>Colours, font and text options of a painted element; setting a value turns its UseXxx option on.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppearanceObject
    {
        Color back = Color.Empty, back2 = Color.Empty, fore = Color.Empty, border = Color.Empty;
        Font font;
        public AppearanceObject() { TextOptions = new TextOptions(this); }
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; }
        public Color BackColor { get => back; set { back = value; SetUse(o => o.UseBackColor = true); } }
        public Color BackColor2 { get => back2; set { back2 = value; OnChanged(); } }
        public Color ForeColor { get => fore; set { fore = value; SetUse(o => o.UseForeColor = true); } }
        public Color BorderColor { get => border; set { border = value; SetUse(o => o.UseBorderColor = true); } }
        public Font Font { get => font; set { font = value; SetUse(o => o.UseFont = true); } }
        public HorzAlignment HAlignment => Options.UseTextOptions ? TextOptions.HAlignment : HorzAlignment.Default;

        internal void SetUse(Action<AppearanceOptions> a) { a(Options); OnChanged(); }
        protected virtual void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>Copies the used values onto a WinForms control.</summary>
        public void ApplyTo(System.Windows.Forms.Control c)
        {
            if (Options.UseBackColor && !back.IsEmpty) c.BackColor = back;
            if (Options.UseForeColor && !fore.IsEmpty) c.ForeColor = fore;
            if (Options.UseFont && font != null) c.Font = font;
        }
    }
}

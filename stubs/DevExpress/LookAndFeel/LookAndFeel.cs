// Stand-in for DevExpress.LookAndFeel and DevExpress.Skins: named skins that set the colours the stand-in controls paint with.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Skins;

namespace DevExpress.LookAndFeel
{
    /// <summary>The colours of the active skin; controls repaint on Changed.</summary>
    public static class SkinStyle
    {
        public static Color FormBack = SystemColors.Control, FormFore = SystemColors.ControlText, EditorBack = SystemColors.Window, EditorFore = SystemColors.WindowText,
            ReadOnlyBack = Color.FromArgb(240, 240, 240), ButtonBack = Color.FromArgb(240, 240, 240), ButtonFore = SystemColors.ControlText,
            Border = Color.FromArgb(171, 171, 171), GroupBack = SystemColors.Control, GroupCaptionBack = Color.FromArgb(225, 225, 225), Accent = Color.FromArgb(80, 130, 200);
        public static event EventHandler Changed;
        internal static void Apply(SkinContainer s)
        {
            FormBack = s.Back; FormFore = s.Fore; EditorBack = s.EditorBack; EditorFore = s.EditorFore; ReadOnlyBack = s.ReadOnlyBack;
            ButtonBack = s.ButtonBack; ButtonFore = s.Fore; Border = s.Border; GroupBack = s.Back; GroupCaptionBack = s.CaptionBack; Accent = s.Accent;
            Changed?.Invoke(null, EventArgs.Empty);
        }
    }

    /// <summary>The application's skin: setting SkinName (or SetSkinStyle) repaints every stand-in control.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        string skin = SkinManager.DefaultSkinName, palette = "";
        public string SkinName { get => skin; set => SetSkinStyle(value); }
        public string ActiveSvgPaletteName => palette;
        public void SetSkinStyle(string skinName) => SetSkinStyle(skinName, "");
        public void SetSkinStyle(string skinName, string paletteName)
        {
            var s = SkinManager.Default.Skins[skinName];
            if (s == null) return;
            // The palette name is only stored and never reaches the colours, unlike DevExpress,
            // where a palette recolours a vector skin.
            skin = s.SkinName; palette = paletteName ?? "";
            SkinStyle.Apply(s);
        }
    }
}

namespace DevExpress.Skins
{
    /// <summary>A named skin with its colours.</summary>
    public class SkinContainer
    {
        /// <summary>
        /// Each skin here is just ten colours passed in, whereas a DevExpress SkinContainer is
        /// loaded from skin data that also holds element images.
        /// </summary>
        public SkinContainer(string name, Color back, Color fore, Color editorBack, Color editorFore, Color readOnlyBack, Color buttonBack, Color border, Color captionBack, Color accent)
        {
            SkinName = name; Back = back; Fore = fore; EditorBack = editorBack; EditorFore = editorFore; ReadOnlyBack = readOnlyBack;
            ButtonBack = buttonBack; Border = border; CaptionBack = captionBack; Accent = accent;
        }
        public string SkinName { get; }
        public Color Back { get; } public Color Fore { get; } public Color EditorBack { get; } public Color EditorFore { get; }
        public Color ReadOnlyBack { get; } public Color ButtonBack { get; } public Color Border { get; } public Color CaptionBack { get; } public Color Accent { get; }
        public override string ToString() => SkinName;
    }

    public class SkinContainerCollection : List<SkinContainer>
    {
        public SkinContainer this[string name] => Find(s => string.Equals(s.SkinName, name, StringComparison.OrdinalIgnoreCase));
    }

    public class SkinManager
    {
        public const string DefaultSkinName = "DevExpress Style";
        public static SkinManager Default { get; } = new SkinManager();
        static Color C(int r, int g, int b) => Color.FromArgb(r, g, b);
        /// <summary>
        /// Only these six skins exist here, so any other name makes SetSkinStyle do nothing; the
        /// DevExpress SkinManager registers many more skins.
        /// </summary>
        public SkinContainerCollection Skins { get; } = new SkinContainerCollection
        {
            new SkinContainer(DefaultSkinName, C(240, 240, 240), C(32, 31, 53), Color.White, Color.Black, C(245, 245, 245), C(225, 225, 225), C(171, 171, 171), C(220, 220, 225), C(80, 130, 200)),
            new SkinContainer("Basic", C(245, 246, 247), Color.Black, Color.White, Color.Black, C(240, 240, 240), C(232, 234, 237), C(190, 190, 190), C(226, 229, 234), C(0, 120, 215)),
            new SkinContainer("Office 2019 Colorful", C(243, 243, 243), C(38, 38, 38), Color.White, C(38, 38, 38), C(240, 240, 240), C(253, 253, 253), C(198, 198, 198), C(43, 87, 154), C(43, 87, 154)),
            new SkinContainer("The Bezier", C(235, 241, 250), C(30, 40, 60), Color.White, Color.Black, C(240, 244, 250), C(214, 227, 245), C(160, 180, 210), C(190, 210, 240), C(60, 110, 190)),
            new SkinContainer("Office 2019 Black", C(54, 54, 54), C(230, 230, 230), C(68, 68, 68), C(240, 240, 240), C(60, 60, 60), C(80, 80, 80), C(100, 100, 100), C(40, 40, 40), C(200, 120, 40)),
            new SkinContainer("Visual Studio 2013 Dark", C(45, 45, 48), C(241, 241, 241), C(51, 51, 55), C(241, 241, 241), C(45, 45, 48), C(63, 63, 70), C(85, 85, 85), C(30, 30, 30), C(0, 122, 204)),
        };
    }
}

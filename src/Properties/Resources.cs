/*
 * Gives typed access to the program's resources. Each message property looks up its key through
 * one shared ResourceManager in the chosen Culture. Each picture property returns a bitmap built
 * by Blank at the side length given. Only the manager is kept, so every read does a fresh lookup
 * or a fresh allocation.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace NorbeRia.Properties
{
    /// <summary>
    /// The program's resources: the message texts come from Resources.resx; the pictures are blank
    /// placeholders of the size their names give (the original art is not part of the sources).
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager _resourceManager;

        /// <summary>
        /// Created on first use through ??= and then reused. The base name must match this
        /// assembly's embedded resources, or string lookups throw MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            _resourceManager ??= new ResourceManager("NorbeRia.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// When this is null, lookups use the current thread's UI culture. A culture without its
        /// own entry falls back to the neutral resources.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Returns a new size-by-size bitmap with every pixel cleared on each call, so 16 gives a
        /// 16 by 16 image.
        /// </summary>
        private static Bitmap Blank(int size) => new Bitmap(size, size);

        /// <summary>
        /// GetString returns null when no culture has the key. The multiple-transaction form puts
        /// this text into ErrorText for each empty required field.
        /// </summary>
        internal static string Required_msg => ResourceManager.GetString("Required_msg", Culture);

        internal static string msg_ActivateProduct => ResourceManager.GetString("msg_ActivateProduct", Culture);

        internal static string msg_AreYouSure => ResourceManager.GetString("msg_AreYouSure", Culture);

        internal static string msg_CannotBeDeleted => ResourceManager.GetString("msg_CannotBeDeleted", Culture);

        internal static string msg_ConfirmExit => ResourceManager.GetString("msg_ConfirmExit", Culture);

        internal static string msg_LimitReached => ResourceManager.GetString("msg_LimitReached", Culture);

        internal static string msg_PleaseSave => ResourceManager.GetString("msg_PleaseSave", Culture);

        internal static string msg_Required => ResourceManager.GetString("msg_Required", Culture);

        internal static string msg_RestartApp => ResourceManager.GetString("msg_RestartApp", Culture);

        internal static string msg_YouDonTHavePrivilege => ResourceManager.GetString("msg_YouDonTHavePrivilege", Culture);

        /// <summary>
        /// Each of these properties allocates a new Bitmap on every read, so two reads never return
        /// the same object. The caller, such as a form setting its icon or a button image, owns
        /// what it gets.
        /// </summary>
        internal static Bitmap ElveVo => Blank(64);
        internal static Bitmap FlagFR128 => Blank(128);
        internal static Bitmap FlagLB128 => Blank(128);
        internal static Bitmap FlagUS128 => Blank(128);
        /// <summary>
        /// The suffixes _16x16 and _32x32 match the sizes 16 and 32 passed to Blank; the flags use
        /// 128 and the pictures without a suffix use 64.
        /// </summary>
        internal static Bitmap add_16x16 => Blank(16);
        internal static Bitmap ajaxloading => Blank(64);
        internal static Bitmap apply_16x16 => Blank(16);
        internal static Bitmap bodepartment_32x32 => Blank(32);
        internal static Bitmap bouser_16x16 => Blank(16);
        internal static Bitmap calculatenow_16x16 => Blank(16);
        internal static Bitmap cancel_16x16 => Blank(16);
        internal static Bitmap chartsshowlegend_16x16 => Blank(16);
        internal static Bitmap chartsshowlegend_32x32 => Blank(32);
        internal static Bitmap clearfilter_16x16 => Blank(16);
        internal static Bitmap close_16x16 => Blank(16);
        internal static Bitmap close_32x32 => Blank(32);
        internal static Bitmap columnautowidth_16x16 => Blank(16);
        internal static Bitmap cover => Blank(64);
        internal static Bitmap delete_16x16 => Blank(16);
        internal static Bitmap download_16x16 => Blank(16);
        internal static Bitmap driving_16x16 => Blank(16);
        internal static Bitmap driving_32x32 => Blank(32);
        internal static Bitmap editname_16x16 => Blank(16);
        internal static Bitmap exporttoxls_16x16 => Blank(16);
        internal static Bitmap home_32x32 => Blank(32);
        internal static Bitmap index_16x16 => Blank(16);
        internal static Bitmap info_16x16 => Blank(16);
        internal static Bitmap info_32x32 => Blank(32);
        internal static Bitmap language_16x16 => Blank(16);
        internal static Bitmap list_16x16 => Blank(16);
        internal static Bitmap listbullets_16x16 => Blank(16);
        internal static Bitmap locknavigation_16x16 => Blank(16);
        internal static Bitmap lookup_reference_16x16 => Blank(16);
        internal static Bitmap mail_16x16 => Blank(16);
        internal static Bitmap managedatasource_16x16 => Blank(16);
        internal static Bitmap printer_16x16 => Blank(16);
        internal static Bitmap publicfix_16x16 => Blank(16);
        internal static Bitmap recurrence_16x16 => Blank(16);
        internal static Bitmap refresh2_16x16 => Blank(16);
        internal static Bitmap resetmodeldifferences_16x16 => Blank(16);
        internal static Bitmap save_16x16 => Blank(16);
        internal static Bitmap savetheme_16x16 => Blank(16);
        internal static Bitmap switchtimescalesto_16x16 => Blank(16);
        internal static Bitmap switchtimescalesto_32x32 => Blank(32);
        internal static Bitmap technology_16x16 => Blank(16);
        internal static Bitmap upload_16x16 => Blank(16);
        internal static Bitmap usergroup_32x32 => Blank(32);
        internal static Bitmap viewonweb_16x16 => Blank(16);
    }
}

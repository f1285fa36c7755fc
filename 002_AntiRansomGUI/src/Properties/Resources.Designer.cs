//------------------------------------------------------------------------------
// Strongly typed access to Resources.resx. The art is missing: each image is the same blank
// placeholder picture, each icon the same blank icon.
//------------------------------------------------------------------------------

namespace AntiRansomGUI.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("AntiRansomGUI.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Icon application { get { return (Icon)ResourceManager.GetObject("application", Culture); } }

        internal static Icon anti_ransom_active_32 { get { return (Icon)ResourceManager.GetObject("anti_ransom_active_32", Culture); } }

        internal static Icon anti_ransom_inactive_32 { get { return (Icon)ResourceManager.GetObject("anti_ransom_inactive_32", Culture); } }

        internal static Bitmap anti_ransom_active_72 { get { return (Bitmap)ResourceManager.GetObject("anti_ransom_active_72", Culture); } }

        internal static Bitmap anti_ransom_inactive_72 { get { return (Bitmap)ResourceManager.GetObject("anti_ransom_inactive_72", Culture); } }

        internal static Bitmap Connecting { get { return (Bitmap)ResourceManager.GetObject("Connecting", Culture); } }

        internal static Bitmap ProtectionActive { get { return (Bitmap)ResourceManager.GetObject("ProtectionActive", Culture); } }

        internal static Bitmap ProtectionInactive { get { return (Bitmap)ResourceManager.GetObject("ProtectionInactive", Culture); } }

        internal static Bitmap Update { get { return (Bitmap)ResourceManager.GetObject("Update", Culture); } }

        internal static Bitmap DisallowedApplication { get { return (Bitmap)ResourceManager.GetObject("DisallowedApplication", Culture); } }

        internal static Bitmap Help { get { return (Bitmap)ResourceManager.GetObject("Help", Culture); } }

        internal static Bitmap Reload { get { return (Bitmap)ResourceManager.GetObject("Reload", Culture); } }

        internal static Bitmap AllowedAplication { get { return (Bitmap)ResourceManager.GetObject("AllowedAplication", Culture); } }

        internal static Bitmap PathRules { get { return (Bitmap)ResourceManager.GetObject("PathRules", Culture); } }

        internal static Bitmap app_logo_356x47 { get { return (Bitmap)ResourceManager.GetObject("app_logo_356x47", Culture); } }

        internal static Bitmap banner_500x260 { get { return (Bitmap)ResourceManager.GetObject("banner_500x260", Culture); } }

        internal static Bitmap alvario_logo_224x35 { get { return (Bitmap)ResourceManager.GetObject("alvario_logo_224x35", Culture); } }

        internal static Bitmap se_logo_224x35 { get { return (Bitmap)ResourceManager.GetObject("se_logo_224x35", Culture); } }
    }
}

using System.Resources;

namespace TaxManager.WinForms.Installer.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("TaxManager.WinForms.Installer.Properties.Resources", typeof(Resources).Assembly));

        internal static byte[] IRANSans => (byte[])ResourceManager.GetObject("IRANSans");
        internal static byte[] IRANSans_Black => (byte[])ResourceManager.GetObject("IRANSans_Black");
        internal static byte[] IRANSans_Bold => (byte[])ResourceManager.GetObject("IRANSans_Bold");
        internal static byte[] IRANSans_Light => (byte[])ResourceManager.GetObject("IRANSans_Light");
        internal static byte[] IRANSans_Medium => (byte[])ResourceManager.GetObject("IRANSans_Medium");
        internal static byte[] IRANSans_UltraLight => (byte[])ResourceManager.GetObject("IRANSans_UltraLight");
    }
}

/*
 * Copies six font files embedded as resources into a Fonts folder under the per-user application
 * data directory, then registers them with Windows if a probe shows the family is not yet
 * available, and finally opens the main form. Files are written first because registration needs a
 * file on disk; registration comes before the form so the form can use the family.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TaxManager.WinForms.Installer.Properties;

namespace TaxManager.WinForms.Installer
{
    static class Program
    {
        /// <summary>
        /// AddFontResourceW registers a font file for the current session only and returns the
        /// number of fonts added, with zero meaning failure.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "AddFontResourceW", SetLastError = true)]
        public static extern int AddFontResource([In][MarshalAs(UnmanagedType.LPWStr)]
                                           string lpFileName);

        [STAThread]
        static void Main()
        {
            //Font
            MakeFont(GetAppDirectory() + "\\" + "Fonts" + "\\" + "IRANSans.ttf", Resources.IRANSans);
            MakeFont(GetAppDirectory() + "\\" + "Fonts" + "\\" + "IRANSans_Black.ttf", Resources.IRANSans_Black);
            MakeFont(GetAppDirectory() + "\\" + "Fonts" + "\\" + "IRANSans_Bold.ttf", Resources.IRANSans_Bold);
            MakeFont(GetAppDirectory() + "\\" + "Fonts" + "\\" + "IRANSans_Light.ttf", Resources.IRANSans_Light);
            MakeFont(GetAppDirectory() + "\\" + "Fonts" + "\\" + "IRANSans_Medium.ttf", Resources.IRANSans_Medium);
            MakeFont(GetAppDirectory() + "\\" + "Fonts" + "\\" + "IRANSans_UltraLight.ttf", Resources.IRANSans_UltraLight);

            // Only the regular family name is probed; if it resolves, all six registrations are
            // skipped.
            if (CheckIfFontExists("IRANSans") == false)
            {

                int res1 = AddFontResource(GetAppDirectory() + "\\" + "Fonts" + "\\" + "IRANSans.ttf");
                // Read right after each call, because the next call overwrites the stored error
                // code.
                int e1 = Marshal.GetLastWin32Error();
                int res2 = AddFontResource(GetAppDirectory() + "\\" + "Fonts" + "\\" + "IRANSans_Black.ttf");
                int e2 = Marshal.GetLastWin32Error();
                int res3 = AddFontResource(GetAppDirectory() + "\\" + "Fonts" + "\\" + "IRANSans_Bold.ttf");
                int e3 = Marshal.GetLastWin32Error();
                int res4 = AddFontResource(GetAppDirectory() + "\\" + "Fonts" + "\\" + "IRANSans_Light.ttf");
                int e4 = Marshal.GetLastWin32Error();
                int res5 = AddFontResource(GetAppDirectory() + "\\" + "Fonts" + "\\" + "IRANSans_Medium.ttf");
                int e5 = Marshal.GetLastWin32Error();
                int res6 = AddFontResource(GetAppDirectory() + "\\" + "Fonts" + "\\" + "IRANSans_UltraLight.ttf");
                int e6 = Marshal.GetLastWin32Error();
            }


            Application.EnableVisualStyles();
            // Must run before any window is created, so it comes before Form1 is constructed.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
        public static bool CheckIfFontExists(string fontName)

        {

            try

            {

                float fontSize = 12;



                // GDI+ substitutes a fallback family for an unknown name instead of throwing, so
                // the name actually used is compared, ignoring case, with the one requested.
                using (Font testFont = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Pixel))

                {

                    if (testFont.Name.ToLower() == fontName.ToLower())

                    {

                        return true;

                    }

                    else

                    {

                        return false;

                    }

                }

            }

            catch

            {

                // Any exception while building the probe font counts as the font being absent.
                return false;

            }

        }
        public static string GetAppDirectory()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TaxManager");
        }
        private static void MakeFont(string address, byte[] fontBytes)
        {
            // An existing file is kept even if its bytes differ from the resource.
            if (!File.Exists(address))
            {
                if (!Directory.Exists(Path.GetDirectoryName(address)))
                    Directory.CreateDirectory(Path.GetDirectoryName(address));
                FileStream fs = File.Create(address);
                try
                {
                    fs.Write(fontBytes, 0, fontBytes.Length);
                    // Closing the file here releases the handle before AddFontResource opens the
                    // file.
                    fs.Dispose();
                }
                catch
                {
                    // Later starts skip a file that exists, so a partly written one is removed.
                    fs.Dispose();
                    File.Delete(address);
                    throw;
                }


            }

        }
    }
}

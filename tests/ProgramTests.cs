/*
 * Runs the program's entry point once before any test and keeps what it leaves behind: the first
 * window it opened and the font files in a temp folder. The tests then compare those files with
 * the embedded font resources and ask Program whether a family name is known.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TaxManager.WinForms.Installer.Properties;
using Xunit;

namespace TaxManager.WinForms.Installer.Tests
{
    public class ProgramTests
    {
        static readonly string Fonts = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "TaxManager", "Fonts");
        static readonly Form Opened;

        // The program's own start runs once, with a fresh ApplicationData, and its window is closed once open.
        static ProgramTests()
        {
            Directory.CreateDirectory(Fonts);
            // A one-byte IRANSans_Light file placed beforehand lets the test check that an
            // existing font file is left as is.
            File.WriteAllBytes(Path.Combine(Fonts, "IRANSans_Light.ttf"), new byte[] { 1 });
            // On Unix, ApplicationData follows XDG_CONFIG_HOME, which is set two levels above
            // Fonts so TaxManager/Fonts resolves to that folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.GetFullPath(Path.Combine(Fonts, "..", "..")));
            Form form = null;
            var thread = new Thread(() =>
            {
                Application.Idle += (s, e) =>
                {
                    // Closing the first form ends the message loop so Invoke returns, and the null
                    // check stops later idle events from closing it again.
                    if (form == null && Application.OpenForms.Count > 0)
                        (form = Application.OpenForms[0]).Close();
                };
                typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            Opened = form;
        }

        [Fact]
        public void StartWritesFontsAndOpensForm1()
        {
            Assert.IsType<Form1>(Opened);
            foreach (var name in new[] { "IRANSans", "IRANSans_Black", "IRANSans_Bold", "IRANSans_Medium", "IRANSans_UltraLight" })
                Assert.Equal(Resources.ResourceManager.GetObject(name), File.ReadAllBytes(Path.Combine(Fonts, name + ".ttf")));
            Assert.Equal(new byte[] { 1 }, File.ReadAllBytes(Path.Combine(Fonts, "IRANSans_Light.ttf")));
        }

        [Fact]
        public void StartRegistersFontsForTheSession()
        {
            Assert.True(Program.CheckIfFontExists("IRANSans Black"));
            Assert.False(Program.CheckIfFontExists("No Such Family"));
        }
    }
}

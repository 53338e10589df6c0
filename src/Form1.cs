/*
 * Plain window that only runs its designer-built layout when constructed.
 */
using System.Windows.Forms;

namespace TaxManager.WinForms.Installer
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}

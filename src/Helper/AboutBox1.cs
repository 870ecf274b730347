/*
 * Fills the about dialog's title and labels after its controls are built, taking the version from
 * Form1.ver.
 */
using System.Windows.Forms;

namespace Helper
{
    partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            Text = "О программе Helper";
            labelProductName.Text = "Helper";
            labelVersion.Text = "Версия " + Form1.ver;
            labelCompanyName.Text = "Fendeza";
        }
    }
}

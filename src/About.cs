using System;
using System.Reflection;
using System.Windows.Forms;

namespace ImageGrabberII
{
    /// <summary>
    /// Shows the program's name and the assembly's version.
    /// </summary>
    partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}

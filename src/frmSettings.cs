using System;
using System.Windows.Forms;

namespace ImageGrabberII
{
    /// <summary>
    /// Edits the general settings no other screen sets: playing movies when opened, the video
    /// renderer and the JPEG quality. OK saves them; Cancel leaves them as they were.
    /// </summary>
    partial class frmSettings : Form
    {
        public frmSettings()
        {
            InitializeComponent();
            chkPlayMovies.Checked = GeneralSettings.PlayMoviesWhenOpened;
            rbVMR7.Checked = GeneralSettings.UseVMR7;
            rbVMR9.Checked = !GeneralSettings.UseVMR7;
            numJpegQuality.Value = GeneralSettings.JpegQuality;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GeneralSettings.PlayMoviesWhenOpened = chkPlayMovies.Checked;
            // The renderer is chosen when a movie is opened, so this applies from the next one.
            GeneralSettings.UseVMR7 = rbVMR7.Checked;
            GeneralSettings.JpegQuality = (long)numJpegQuality.Value;
            Close();
        }
    }
}

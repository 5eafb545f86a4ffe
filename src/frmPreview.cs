/*
 * Builds a contact sheet from a movie's info, screenshots and labels using the saved options,
 * shows it and saves it to a file the user picks. BuildSheet runs once at construction and again
 * after each options dialog, replacing the previous sheet. Saving remembers the chosen folder, and
 * closing the form disposes the last sheet.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace ImageGrabberII
{
    /// <summary>
    /// Shows the contact sheet built with the saved options and saves it.
    /// </summary>
    internal partial class frmPreview : Form
    {
        private MediaInfo mInfo;
        private ArrayList mScreenshots;
        private ArrayList mLabels;
        /// <summary>
        /// The saved options; frmOptions edits this object.
        /// </summary>
        private Options mOptions = new Options();
        /// <summary>
        /// The sheet shown, rebuilt after the options change.
        /// </summary>
        private Thumbnailer mThumbnailer;

        public frmPreview(MediaInfo pInfo, ArrayList pScreenshots, ArrayList pLabels)
        {
            InitializeComponent();
            mInfo = pInfo;
            mScreenshots = pScreenshots;
            mLabels = pLabels;
            // The saved options must be loaded before the first sheet is built from them.
            mOptions.LoadOptions();
            BuildSheet();
        }

        private void BuildSheet()
        {
            // The picture box lets go of the image before it is disposed, so it never paints a
            // disposed bitmap.
            picPreview.Image = null;
            if (mThumbnailer != null)
            {
                mThumbnailer.Dispose();
            }
            mThumbnailer = new Thumbnailer(mInfo, mOptions, mScreenshots, mLabels, InterpolationMode.HighQualityBicubic);
            picPreview.Image = mThumbnailer.Image;
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            new frmOptions(mOptions).ShowDialog(this);
            // The sheet is rebuilt however the options dialog was closed.
            BuildSheet();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dlgSave.InitialDirectory = GeneralSettings.SaveFile;
            if (dlgSave.ShowDialog(this) == DialogResult.OK)
            {
                GeneralSettings.SaveFile = Path.GetDirectoryName(dlgSave.FileName);
                mThumbnailer.Save(dlgSave.FileName);
                // Only a confirmed save sets an OK result; cancelling the save dialog leaves the
                // preview open.
                DialogResult = DialogResult.OK;
            }
        }

        private void frmPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            picPreview.Image = null;
            mThumbnailer.Dispose();
        }
    }
}

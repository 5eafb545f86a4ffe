/*
 * Lets the user edit an Options object in place and then either keep or roll back the edits. The
 * constructor clones the caller's object as a snapshot. ReadValues then copies every setting into
 * the controls while eventsDisabled stops the change handlers from writing back. After that, each
 * handler writes its control's value straight into mOptions and sets mChanged. OK calls
 * SaveOptions and clears mChanged before closing; any other close with mChanged set asks whether
 * to discard, restoring the snapshot with CopyFrom on Yes and cancelling the close on No.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace ImageGrabberII
{
    partial class frmOptions : Form
    {
        /// <summary>
        /// Set by every handler that writes to mOptions and by Defaults, and cleared only by OK;
        /// FormClosing prompts only while it is true.
        /// </summary>
        private bool mChanged = false;
        /// <summary>
        /// True only while ReadValues runs, so that setting controls from code does not count as a
        /// user edit or write back into mOptions.
        /// </summary>
        private bool eventsDisabled = false;
        private Options mOptions;
        /// <summary>
        /// Nothing in this form writes to the snapshot after construction, so a discard after
        /// Defaults still returns to the values the form opened with.
        /// </summary>
        private Options mRealValues;
        

        public frmOptions(Options pOptions)
        {
            InitializeComponent();
            mOptions = pOptions;
            // The snapshot is taken before ReadValues and before any handler can change mOptions,
            // so it holds the caller's values untouched.
            mRealValues = (Options)mOptions.Clone();
            ReadValues();
        }

        private void ReadValues()
        {
            eventsDisabled = true;

            // NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside the range
            // set in the designer, e.g. a ColumnCount of 0 or 31 against 1 to 30, or a tile size
            // above 1024.
            numColumns.Value = mOptions.ColumnCount;
            numGapHeight.Value = mOptions.GapHeight;
            numGapWidth.Value = mOptions.GapWidth;
            numTileHeight.Value = mOptions.TileHeight;
            numTileWidth.Value = mOptions.TileWidth;

            numOffsetX.Value = mOptions.OffsetX;
            numOffsetY.Value = mOptions.OffsetY;
            numIntensity.Value = mOptions.ShadowIntensity;

            // The four items map by index: 0 Top Left, 1 Top Right, 2 Bottom Left, 3 Bottom Right;
            // SelectedIndex accepts only -1 to 3 and throws otherwise.
            lstInfoPosition.SelectedIndex = mOptions.InfoPositions;
            lstDetailPosition.SelectedIndex = mOptions.DetailPosition;

            //other
            chkKeepRatio.Checked = mOptions.AutoFitTiles;
            // When this changes the check state, the handler still runs and updates the Enabled
            // state of the shadow controls before its early return.
            chkDropShadow.Checked = mOptions.DropShadow;
            chkInfo.Checked = mOptions.Labels;
            chkDetails.Checked = mOptions.Details;

            picColor.BackColor = mOptions.BackColor;
            lblInfoFont.ForeColor = mOptions.InfoFontColor;
            txtDetails.ForeColor = mOptions.DetailFontColor;

            // The details box is painted in the chosen back color so the detail font color can be
            // judged against it; picColor_Click keeps the two in step.
            txtDetails.BackColor = mOptions.BackColor;

            lblBackground.Text = mOptions.BackgroundImage;
            txtDetails.Text = mOptions.DetailText;

            txtDetails.Font = mOptions.DetailFont;
            lblInfoFont.Font = mOptions.InfoFont;

            eventsDisabled = false;
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
            // Any result other than OK clears the background image instead of keeping the previous
            // one, and both paths mark the form changed.
            if (dlgFile.ShowDialog() == DialogResult.OK)
            {
                lblBackground.Text = dlgFile.FileName;
                mOptions.BackgroundImage = dlgFile.FileName;
            }
            else
            {
                lblBackground.Text = "";
                mOptions.BackgroundImage = "";
            }
            mChanged = true;
        }

        private void btnDefaults_Click(object sender, EventArgs e)
        {
            // SetDefaults overwrites mOptions in place. ReadValues then refreshes the controls
            // with handlers suppressed, so the change is marked here for FormClosing.
            mOptions.SetDefaults();
            ReadValues();
            mChanged = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // mChanged is cleared after saving and before Close, so FormClosing neither prompts
            // nor rolls the saved values back.
            mOptions.SaveOptions();
            mChanged = false;
            Close();
        }

        private void chkDetails_CheckedChanged(object sender, EventArgs e)
        {
            // Controls that only apply to the details block follow the checkbox, also while
            // ReadValues sets it.
            lstDetailPosition.Enabled = chkDetails.Checked;
            btnDetailFont.Enabled = chkDetails.Checked;
            btnLegend.Enabled = chkDetails.Checked;
            txtDetails.Enabled = chkDetails.Checked;
            if (eventsDisabled == true) return;

            mOptions.Details = chkDetails.Checked;     
            mChanged = true;
        }

        private void chkDropShadow_CheckedChanged(object sender, EventArgs e)
        {
            // The shadow settings are only editable while the drop shadow is on, also while
            // ReadValues sets it.
            numOffsetX.Enabled = chkDropShadow.Checked;
            numOffsetY.Enabled = chkDropShadow.Checked;
            numIntensity.Enabled = chkDropShadow.Checked;
            if (eventsDisabled == true) return;

            mOptions.DropShadow = chkDropShadow.Checked;
            mChanged = true;
        }

        private void picColor_Click(object sender, EventArgs e)
        {
            // A confirmed color goes to the swatch, the details preview background and mOptions
            // together, keeping all three equal.
            if (dlgColor.ShowDialog(this) == DialogResult.OK)
            {
                picColor.BackColor = dlgColor.Color;
                txtDetails.BackColor = dlgColor.Color;

                mOptions.BackColor = dlgColor.Color;
                mChanged = true;
            }
        }

        private void btnInfoFont_Click(object sender, EventArgs e)
        {
            // dlgFont is shared with the detail font button, so it is seeded with this label's
            // font and color first; without that it would open on whichever font was picked last.
            dlgFont.Font = lblInfoFont.Font;
            dlgFont.Color = lblInfoFont.ForeColor;

            if (dlgFont.ShowDialog() == DialogResult.OK)
            {
                lblInfoFont.Font = dlgFont.Font;
                lblInfoFont.ForeColor = dlgFont.Color;

                mOptions.InfoFontColor = dlgFont.Color;
                mOptions.InfoFont = dlgFont.Font;
                mChanged = true;
            }
        }

        private void btnDetailFont_Click(object sender, EventArgs e)
        {
            // Seeded from the details box for the same reason as the info font; ShowColor is on in
            // the designer, so the dialog's Color is the user's pick.
            dlgFont.Font = txtDetails.Font;
            dlgFont.Color = txtDetails.ForeColor;

            if (dlgFont.ShowDialog() == DialogResult.OK)
            {
                txtDetails.Font = dlgFont.Font;
                txtDetails.ForeColor = dlgFont.Color;

                mOptions.DetailFontColor = dlgFont.Color;
                mOptions.DetailFont = dlgFont.Font;
                mChanged = true;
            }
        }

        private void numColumns_ValueChanged(object sender, EventArgs e)
        {
            if (eventsDisabled == true) return;

            // The decimal is cast to int; DecimalPlaces is not set in the designer, so it stays 0
            // and the value is whole.
            mOptions.ColumnCount = (int)numColumns.Value;
            mChanged = true;
        }

        private void chkKeepRatio_CheckedChanged(object sender, EventArgs e)
        {
            if (eventsDisabled == true) return;

            mOptions.AutoFitTiles = chkKeepRatio.Checked;
            mChanged = true;
        }

        private void numTileWidth_ValueChanged(object sender, EventArgs e)
        {
            if (eventsDisabled == true) return;

            mOptions.TileWidth = (int)numTileWidth.Value;
            mChanged = true;
        }

        private void numTileHeight_ValueChanged(object sender, EventArgs e)
        {
            if (eventsDisabled == true) return;

            mOptions.TileHeight = (int)numTileHeight.Value;
            mChanged = true;
        }

        private void numGapWidth_ValueChanged(object sender, EventArgs e)
        {
            if (eventsDisabled == true) return;

            mOptions.GapWidth = (int)numGapWidth.Value;
            mChanged = true;
        }

        private void numGapHeight_ValueChanged(object sender, EventArgs e)
        {
            if (eventsDisabled == true) return;

            mOptions.GapHeight = (int)numGapHeight.Value;
            mChanged = true;
        }

        private void numOffsetX_ValueChanged(object sender, EventArgs e)
        {
            if (eventsDisabled == true) return;

            mOptions.OffsetX = (int)numOffsetX.Value;
            mChanged = true;
        }

        private void numOffsetY_ValueChanged(object sender, EventArgs e)
        {
            if (eventsDisabled == true) return;

            mOptions.OffsetY = (int)numOffsetY.Value;
            mChanged = true;
        }

        private void numIntensity_ValueChanged(object sender, EventArgs e)
        {
            if (eventsDisabled == true) return;

            mOptions.ShadowIntensity = (int)numIntensity.Value;
            mChanged = true;
        }

        private void chkInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (eventsDisabled == true) return;

            mOptions.Labels = chkInfo.Checked;
            mChanged = true;
        }

        private void lstInfoPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (eventsDisabled == true) return;

            // Stored as the raw index, using the same mapping that ReadValues uses to select it.
            mOptions.InfoPositions = lstInfoPosition.SelectedIndex;
            mChanged = true;
        }

        private void lstDetailPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (eventsDisabled == true) return;

            mOptions.DetailPosition = lstDetailPosition.SelectedIndex;
            mChanged = true;
        }

        private void txtDetails_TextChanged(object sender, EventArgs e)
        {
            if (eventsDisabled == true) return;

            mOptions.DetailText = txtDetails.Text;
            mChanged = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, where unsaved edits are confirmed and rolled back.
            Close();
        }

        private void frmOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close path, including the window's close box, so edits made live on
            // mOptions are never left in place without a choice.
            if (mChanged == true)
            {
                if (MessageBox.Show("Options changed. Are you sure, you want to discard the changes?", "Warning!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Restores in place, so the caller's object ends up with the opening values
                    // even if Defaults was pressed.
                    mOptions.CopyFrom(mRealValues);
                }
                else
                {
                    // Keeps the form open with the edits still applied to mOptions, so the user
                    // can go on editing or press OK.
                    e.Cancel = true;
                }
            }
        }

        private void btnLegend_Click(object sender, EventArgs e)
        {
            // The tokens listed include the four used in the default detail text set in the
            // designer.
            MessageBox.Show("The following strings will be replaced with the following values:\r\n\r\n[FILE_NAME]:\t\t File Name\r\n[FILE_SIZE]:\t\t File Size\r\n[DURATION]:\t\t Duration \r\n[WIDTH]:\t\t\t Width in Pixels\r\n[HEIGHT]:\t\t Height in Pixels\r\n[ASPECT_RATIO]:\t\t Aspect Ratio\r\n[FPS]:\t\t\t Frames/sec\r\n[VIDEO_BITRATE]:\t\t Video Bitrate\r\n[VIDEO_CODEC]:\t\t Video Codec\r\n[AUDIO_CHANNELS]:\t Number of Audio Channels\r\n[AUDIO_BITRATE]:\t\t Audio Bitrate\r\n[AUDIO_SAMPLERATE]:\t Audio Samplerate\r\n[AUDIO_CODEC]:\t\t Audio Codec");
        }

      
    }
}

namespace ImageGrabberII
{
    partial class frmInfo
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.txtFileSize = new System.Windows.Forms.TextBox();
            this.lblDuration = new System.Windows.Forms.Label();
            this.txtDuration = new System.Windows.Forms.TextBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.lblAspectRatio = new System.Windows.Forms.Label();
            this.txtAspectRatio = new System.Windows.Forms.TextBox();
            this.lblFPS = new System.Windows.Forms.Label();
            this.txtFPS = new System.Windows.Forms.TextBox();
            this.lblVideoCodec = new System.Windows.Forms.Label();
            this.txtVideoCodec = new System.Windows.Forms.TextBox();
            this.lblVideoBitrate = new System.Windows.Forms.Label();
            this.txtVideoBitrate = new System.Windows.Forms.TextBox();
            this.lblAudioCodec = new System.Windows.Forms.Label();
            this.txtAudioCodec = new System.Windows.Forms.TextBox();
            this.lblAudioBitrate = new System.Windows.Forms.Label();
            this.txtAudioBitrate = new System.Windows.Forms.TextBox();
            this.lblChannels = new System.Windows.Forms.Label();
            this.txtChannels = new System.Windows.Forms.TextBox();
            this.lblSampleRate = new System.Windows.Forms.Label();
            this.txtSampleRate = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(12, 15);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.TabIndex = 1;
            this.lblFileName.Text = "File name:";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(100, 12);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(260, 20);
            this.txtFileName.TabIndex = 2;
            // 
            // lblFileSize
            // 
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.Location = new System.Drawing.Point(12, 41);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.TabIndex = 3;
            this.lblFileSize.Text = "File size:";
            // 
            // txtFileSize
            // 
            this.txtFileSize.Location = new System.Drawing.Point(100, 38);
            this.txtFileSize.Name = "txtFileSize";
            this.txtFileSize.ReadOnly = true;
            this.txtFileSize.Size = new System.Drawing.Size(260, 20);
            this.txtFileSize.TabIndex = 4;
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(12, 67);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.TabIndex = 5;
            this.lblDuration.Text = "Duration:";
            // 
            // txtDuration
            // 
            this.txtDuration.Location = new System.Drawing.Point(100, 64);
            this.txtDuration.Name = "txtDuration";
            this.txtDuration.ReadOnly = true;
            this.txtDuration.Size = new System.Drawing.Size(260, 20);
            this.txtDuration.TabIndex = 6;
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(12, 93);
            this.lblSize.Name = "lblSize";
            this.lblSize.TabIndex = 7;
            this.lblSize.Text = "Width x Height:";
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(100, 90);
            this.txtSize.Name = "txtSize";
            this.txtSize.ReadOnly = true;
            this.txtSize.Size = new System.Drawing.Size(260, 20);
            this.txtSize.TabIndex = 8;
            // 
            // lblAspectRatio
            // 
            this.lblAspectRatio.AutoSize = true;
            this.lblAspectRatio.Location = new System.Drawing.Point(12, 119);
            this.lblAspectRatio.Name = "lblAspectRatio";
            this.lblAspectRatio.TabIndex = 9;
            this.lblAspectRatio.Text = "Aspect ratio:";
            // 
            // txtAspectRatio
            // 
            this.txtAspectRatio.Location = new System.Drawing.Point(100, 116);
            this.txtAspectRatio.Name = "txtAspectRatio";
            this.txtAspectRatio.ReadOnly = true;
            this.txtAspectRatio.Size = new System.Drawing.Size(260, 20);
            this.txtAspectRatio.TabIndex = 10;
            // 
            // lblFPS
            // 
            this.lblFPS.AutoSize = true;
            this.lblFPS.Location = new System.Drawing.Point(12, 145);
            this.lblFPS.Name = "lblFPS";
            this.lblFPS.TabIndex = 11;
            this.lblFPS.Text = "Frame rate:";
            // 
            // txtFPS
            // 
            this.txtFPS.Location = new System.Drawing.Point(100, 142);
            this.txtFPS.Name = "txtFPS";
            this.txtFPS.ReadOnly = true;
            this.txtFPS.Size = new System.Drawing.Size(260, 20);
            this.txtFPS.TabIndex = 12;
            // 
            // lblVideoCodec
            // 
            this.lblVideoCodec.AutoSize = true;
            this.lblVideoCodec.Location = new System.Drawing.Point(12, 171);
            this.lblVideoCodec.Name = "lblVideoCodec";
            this.lblVideoCodec.TabIndex = 13;
            this.lblVideoCodec.Text = "Video codec:";
            // 
            // txtVideoCodec
            // 
            this.txtVideoCodec.Location = new System.Drawing.Point(100, 168);
            this.txtVideoCodec.Name = "txtVideoCodec";
            this.txtVideoCodec.ReadOnly = true;
            this.txtVideoCodec.Size = new System.Drawing.Size(260, 20);
            this.txtVideoCodec.TabIndex = 14;
            // 
            // lblVideoBitrate
            // 
            this.lblVideoBitrate.AutoSize = true;
            this.lblVideoBitrate.Location = new System.Drawing.Point(12, 197);
            this.lblVideoBitrate.Name = "lblVideoBitrate";
            this.lblVideoBitrate.TabIndex = 15;
            this.lblVideoBitrate.Text = "Video bitrate:";
            // 
            // txtVideoBitrate
            // 
            this.txtVideoBitrate.Location = new System.Drawing.Point(100, 194);
            this.txtVideoBitrate.Name = "txtVideoBitrate";
            this.txtVideoBitrate.ReadOnly = true;
            this.txtVideoBitrate.Size = new System.Drawing.Size(260, 20);
            this.txtVideoBitrate.TabIndex = 16;
            // 
            // lblAudioCodec
            // 
            this.lblAudioCodec.AutoSize = true;
            this.lblAudioCodec.Location = new System.Drawing.Point(12, 223);
            this.lblAudioCodec.Name = "lblAudioCodec";
            this.lblAudioCodec.TabIndex = 17;
            this.lblAudioCodec.Text = "Audio codec:";
            // 
            // txtAudioCodec
            // 
            this.txtAudioCodec.Location = new System.Drawing.Point(100, 220);
            this.txtAudioCodec.Name = "txtAudioCodec";
            this.txtAudioCodec.ReadOnly = true;
            this.txtAudioCodec.Size = new System.Drawing.Size(260, 20);
            this.txtAudioCodec.TabIndex = 18;
            // 
            // lblAudioBitrate
            // 
            this.lblAudioBitrate.AutoSize = true;
            this.lblAudioBitrate.Location = new System.Drawing.Point(12, 249);
            this.lblAudioBitrate.Name = "lblAudioBitrate";
            this.lblAudioBitrate.TabIndex = 19;
            this.lblAudioBitrate.Text = "Audio bitrate:";
            // 
            // txtAudioBitrate
            // 
            this.txtAudioBitrate.Location = new System.Drawing.Point(100, 246);
            this.txtAudioBitrate.Name = "txtAudioBitrate";
            this.txtAudioBitrate.ReadOnly = true;
            this.txtAudioBitrate.Size = new System.Drawing.Size(260, 20);
            this.txtAudioBitrate.TabIndex = 20;
            // 
            // lblChannels
            // 
            this.lblChannels.AutoSize = true;
            this.lblChannels.Location = new System.Drawing.Point(12, 275);
            this.lblChannels.Name = "lblChannels";
            this.lblChannels.TabIndex = 21;
            this.lblChannels.Text = "Channels:";
            // 
            // txtChannels
            // 
            this.txtChannels.Location = new System.Drawing.Point(100, 272);
            this.txtChannels.Name = "txtChannels";
            this.txtChannels.ReadOnly = true;
            this.txtChannels.Size = new System.Drawing.Size(260, 20);
            this.txtChannels.TabIndex = 22;
            // 
            // lblSampleRate
            // 
            this.lblSampleRate.AutoSize = true;
            this.lblSampleRate.Location = new System.Drawing.Point(12, 301);
            this.lblSampleRate.Name = "lblSampleRate";
            this.lblSampleRate.TabIndex = 23;
            this.lblSampleRate.Text = "Sample rate:";
            // 
            // txtSampleRate
            // 
            this.txtSampleRate.Location = new System.Drawing.Point(100, 298);
            this.txtSampleRate.Name = "txtSampleRate";
            this.txtSampleRate.ReadOnly = true;
            this.txtSampleRate.Size = new System.Drawing.Size(260, 20);
            this.txtSampleRate.TabIndex = 24;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(285, 330);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // frmInfo
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(372, 365);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblFileSize);
            this.Controls.Add(this.txtFileSize);
            this.Controls.Add(this.lblDuration);
            this.Controls.Add(this.txtDuration);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.txtSize);
            this.Controls.Add(this.lblAspectRatio);
            this.Controls.Add(this.txtAspectRatio);
            this.Controls.Add(this.lblFPS);
            this.Controls.Add(this.txtFPS);
            this.Controls.Add(this.lblVideoCodec);
            this.Controls.Add(this.txtVideoCodec);
            this.Controls.Add(this.lblVideoBitrate);
            this.Controls.Add(this.txtVideoBitrate);
            this.Controls.Add(this.lblAudioCodec);
            this.Controls.Add(this.txtAudioCodec);
            this.Controls.Add(this.lblAudioBitrate);
            this.Controls.Add(this.txtAudioBitrate);
            this.Controls.Add(this.lblChannels);
            this.Controls.Add(this.txtChannels);
            this.Controls.Add(this.lblSampleRate);
            this.Controls.Add(this.txtSampleRate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Media Info";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.TextBox txtFileSize;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.TextBox txtDuration;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.Label lblAspectRatio;
        private System.Windows.Forms.TextBox txtAspectRatio;
        private System.Windows.Forms.Label lblFPS;
        private System.Windows.Forms.TextBox txtFPS;
        private System.Windows.Forms.Label lblVideoCodec;
        private System.Windows.Forms.TextBox txtVideoCodec;
        private System.Windows.Forms.Label lblVideoBitrate;
        private System.Windows.Forms.TextBox txtVideoBitrate;
        private System.Windows.Forms.Label lblAudioCodec;
        private System.Windows.Forms.TextBox txtAudioCodec;
        private System.Windows.Forms.Label lblAudioBitrate;
        private System.Windows.Forms.TextBox txtAudioBitrate;
        private System.Windows.Forms.Label lblChannels;
        private System.Windows.Forms.TextBox txtChannels;
        private System.Windows.Forms.Label lblSampleRate;
        private System.Windows.Forms.TextBox txtSampleRate;
        private System.Windows.Forms.Button btnClose;
    }
}

namespace ImageGrabberII
{
    partial class frmSettings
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
            this.chkPlayMovies = new System.Windows.Forms.CheckBox();
            this.grpRenderer = new System.Windows.Forms.GroupBox();
            this.rbVMR9 = new System.Windows.Forms.RadioButton();
            this.rbVMR7 = new System.Windows.Forms.RadioButton();
            this.lblJpegQuality = new System.Windows.Forms.Label();
            this.numJpegQuality = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpRenderer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numJpegQuality)).BeginInit();
            this.SuspendLayout();
            // 
            // chkPlayMovies
            // 
            this.chkPlayMovies.AutoSize = true;
            this.chkPlayMovies.Location = new System.Drawing.Point(12, 12);
            this.chkPlayMovies.Name = "chkPlayMovies";
            this.chkPlayMovies.Size = new System.Drawing.Size(160, 17);
            this.chkPlayMovies.TabIndex = 0;
            this.chkPlayMovies.Text = "Play movies when opened";
            this.chkPlayMovies.UseVisualStyleBackColor = true;
            // 
            // grpRenderer
            // 
            this.grpRenderer.Controls.Add(this.rbVMR9);
            this.grpRenderer.Controls.Add(this.rbVMR7);
            this.grpRenderer.Location = new System.Drawing.Point(12, 38);
            this.grpRenderer.Name = "grpRenderer";
            this.grpRenderer.Size = new System.Drawing.Size(226, 68);
            this.grpRenderer.TabIndex = 1;
            this.grpRenderer.TabStop = false;
            this.grpRenderer.Text = "Video renderer (from the next movie)";
            // 
            // rbVMR7
            // 
            this.rbVMR7.AutoSize = true;
            this.rbVMR7.Location = new System.Drawing.Point(10, 20);
            this.rbVMR7.Name = "rbVMR7";
            this.rbVMR7.Size = new System.Drawing.Size(60, 17);
            this.rbVMR7.TabIndex = 0;
            this.rbVMR7.Text = "VMR-7";
            this.rbVMR7.UseVisualStyleBackColor = true;
            // 
            // rbVMR9
            // 
            this.rbVMR9.AutoSize = true;
            this.rbVMR9.Location = new System.Drawing.Point(10, 43);
            this.rbVMR9.Name = "rbVMR9";
            this.rbVMR9.Size = new System.Drawing.Size(60, 17);
            this.rbVMR9.TabIndex = 1;
            this.rbVMR9.Text = "VMR-9";
            this.rbVMR9.UseVisualStyleBackColor = true;
            // 
            // lblJpegQuality
            // 
            this.lblJpegQuality.AutoSize = true;
            this.lblJpegQuality.Location = new System.Drawing.Point(12, 119);
            this.lblJpegQuality.Name = "lblJpegQuality";
            this.lblJpegQuality.Size = new System.Drawing.Size(100, 13);
            this.lblJpegQuality.TabIndex = 2;
            this.lblJpegQuality.Text = "JPEG quality (1-100):";
            // 
            // numJpegQuality
            // 
            this.numJpegQuality.Location = new System.Drawing.Point(178, 117);
            this.numJpegQuality.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numJpegQuality.Name = "numJpegQuality";
            this.numJpegQuality.Size = new System.Drawing.Size(60, 20);
            this.numJpegQuality.TabIndex = 3;
            this.numJpegQuality.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(82, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(163, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(250, 185);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.numJpegQuality);
            this.Controls.Add(this.lblJpegQuality);
            this.Controls.Add(this.grpRenderer);
            this.Controls.Add(this.chkPlayMovies);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.grpRenderer.ResumeLayout(false);
            this.grpRenderer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numJpegQuality)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkPlayMovies;
        private System.Windows.Forms.GroupBox grpRenderer;
        private System.Windows.Forms.RadioButton rbVMR7;
        private System.Windows.Forms.RadioButton rbVMR9;
        private System.Windows.Forms.Label lblJpegQuality;
        private System.Windows.Forms.NumericUpDown numJpegQuality;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}

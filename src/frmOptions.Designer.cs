namespace ImageGrabberII
{
    partial class frmOptions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
            this.grpLayout = new System.Windows.Forms.GroupBox();
            this.numGapHeight = new System.Windows.Forms.NumericUpDown();
            this.numGapWidth = new System.Windows.Forms.NumericUpDown();
            this.numTileHeight = new System.Windows.Forms.NumericUpDown();
            this.numTileWidth = new System.Windows.Forms.NumericUpDown();
            this.numColumns = new System.Windows.Forms.NumericUpDown();
            this.lblGapHeight = new System.Windows.Forms.Label();
            this.lblGapWidth = new System.Windows.Forms.Label();
            this.chkKeepRatio = new System.Windows.Forms.CheckBox();
            this.lblTileHeight = new System.Windows.Forms.Label();
            this.lblTileWidth = new System.Windows.Forms.Label();
            this.lblColumns = new System.Windows.Forms.Label();
            this.grpShadow = new System.Windows.Forms.GroupBox();
            this.lblIntensity = new System.Windows.Forms.Label();
            this.lblOffsetY = new System.Windows.Forms.Label();
            this.lblOffsetX = new System.Windows.Forms.Label();
            this.numOffsetX = new System.Windows.Forms.NumericUpDown();
            this.numOffsetY = new System.Windows.Forms.NumericUpDown();
            this.numIntensity = new System.Windows.Forms.NumericUpDown();
            this.chkDropShadow = new System.Windows.Forms.CheckBox();
            this.btnImage = new System.Windows.Forms.Button();
            this.lblBackground = new System.Windows.Forms.Label();
            this.lblBackgroundImage = new System.Windows.Forms.Label();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.picColor = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dlgColor = new System.Windows.Forms.ColorDialog();
            this.grpDetails = new System.Windows.Forms.GroupBox();
            this.btnLegend = new System.Windows.Forms.Button();
            this.lstDetailPosition = new System.Windows.Forms.ComboBox();
            this.btnDetailFont = new System.Windows.Forms.Button();
            this.txtDetails = new System.Windows.Forms.TextBox();
            this.chkDetails = new System.Windows.Forms.CheckBox();
            this.grpBackground = new System.Windows.Forms.GroupBox();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.chkInfo = new System.Windows.Forms.CheckBox();
            this.lstInfoPosition = new System.Windows.Forms.ComboBox();
            this.btnInfoFont = new System.Windows.Forms.Button();
            this.lblInfoFont = new System.Windows.Forms.Label();
            this.btnDefaults = new System.Windows.Forms.Button();
            this.dlgFont = new System.Windows.Forms.FontDialog();
            this.dlgFile = new System.Windows.Forms.OpenFileDialog();
            this.grpLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGapHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGapWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTileHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTileWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColumns)).BeginInit();
            this.grpShadow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColor)).BeginInit();
            this.grpDetails.SuspendLayout();
            this.grpBackground.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLayout
            // 
            this.grpLayout.Controls.Add(this.numGapHeight);
            this.grpLayout.Controls.Add(this.numGapWidth);
            this.grpLayout.Controls.Add(this.numTileHeight);
            this.grpLayout.Controls.Add(this.numTileWidth);
            this.grpLayout.Controls.Add(this.numColumns);
            this.grpLayout.Controls.Add(this.lblGapHeight);
            this.grpLayout.Controls.Add(this.lblGapWidth);
            this.grpLayout.Controls.Add(this.chkKeepRatio);
            this.grpLayout.Controls.Add(this.lblTileHeight);
            this.grpLayout.Controls.Add(this.lblTileWidth);
            this.grpLayout.Controls.Add(this.lblColumns);
            this.grpLayout.Location = new System.Drawing.Point(12, 12);
            this.grpLayout.Name = "grpLayout";
            this.grpLayout.Size = new System.Drawing.Size(124, 180);
            this.grpLayout.TabIndex = 0;
            this.grpLayout.TabStop = false;
            this.grpLayout.Text = "Layout";
            // 
            // numGapHeight
            // 
            this.numGapHeight.Location = new System.Drawing.Point(70, 145);
            this.numGapHeight.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numGapHeight.Name = "numGapHeight";
            this.numGapHeight.Size = new System.Drawing.Size(46, 20);
            this.numGapHeight.TabIndex = 10;
            this.numGapHeight.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numGapHeight.ValueChanged += new System.EventHandler(this.numGapHeight_ValueChanged);
            // 
            // numGapWidth
            // 
            this.numGapWidth.Location = new System.Drawing.Point(70, 119);
            this.numGapWidth.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numGapWidth.Name = "numGapWidth";
            this.numGapWidth.Size = new System.Drawing.Size(46, 20);
            this.numGapWidth.TabIndex = 8;
            this.numGapWidth.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numGapWidth.ValueChanged += new System.EventHandler(this.numGapWidth_ValueChanged);
            // 
            // numTileHeight
            // 
            this.numTileHeight.Location = new System.Drawing.Point(70, 92);
            this.numTileHeight.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numTileHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTileHeight.Name = "numTileHeight";
            this.numTileHeight.Size = new System.Drawing.Size(46, 20);
            this.numTileHeight.TabIndex = 6;
            this.numTileHeight.Value = new decimal(new int[] {
            111,
            0,
            0,
            0});
            this.numTileHeight.ValueChanged += new System.EventHandler(this.numTileHeight_ValueChanged);
            // 
            // numTileWidth
            // 
            this.numTileWidth.Location = new System.Drawing.Point(70, 66);
            this.numTileWidth.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numTileWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTileWidth.Name = "numTileWidth";
            this.numTileWidth.Size = new System.Drawing.Size(46, 20);
            this.numTileWidth.TabIndex = 4;
            this.numTileWidth.Value = new decimal(new int[] {
            148,
            0,
            0,
            0});
            this.numTileWidth.ValueChanged += new System.EventHandler(this.numTileWidth_ValueChanged);
            // 
            // numColumns
            // 
            this.numColumns.Location = new System.Drawing.Point(70, 13);
            this.numColumns.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numColumns.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numColumns.Name = "numColumns";
            this.numColumns.Size = new System.Drawing.Size(46, 20);
            this.numColumns.TabIndex = 1;
            this.numColumns.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numColumns.ValueChanged += new System.EventHandler(this.numColumns_ValueChanged);
            // 
            // lblGapHeight
            // 
            this.lblGapHeight.AutoSize = true;
            this.lblGapHeight.Location = new System.Drawing.Point(3, 147);
            this.lblGapHeight.Name = "lblGapHeight";
            this.lblGapHeight.Size = new System.Drawing.Size(61, 13);
            this.lblGapHeight.TabIndex = 9;
            this.lblGapHeight.Text = "Gap Height";
            // 
            // lblGapWidth
            // 
            this.lblGapWidth.AutoSize = true;
            this.lblGapWidth.Location = new System.Drawing.Point(3, 121);
            this.lblGapWidth.Name = "lblGapWidth";
            this.lblGapWidth.Size = new System.Drawing.Size(58, 13);
            this.lblGapWidth.TabIndex = 7;
            this.lblGapWidth.Text = "Gap Width";
            // 
            // chkKeepRatio
            // 
            this.chkKeepRatio.AutoSize = true;
            this.chkKeepRatio.Location = new System.Drawing.Point(6, 44);
            this.chkKeepRatio.Name = "chkKeepRatio";
            this.chkKeepRatio.Size = new System.Drawing.Size(81, 17);
            this.chkKeepRatio.TabIndex = 2;
            this.chkKeepRatio.Text = "Autofit Tiles";
            this.chkKeepRatio.UseVisualStyleBackColor = true;
            this.chkKeepRatio.CheckedChanged += new System.EventHandler(this.chkKeepRatio_CheckedChanged);
            // 
            // lblTileHeight
            // 
            this.lblTileHeight.AutoSize = true;
            this.lblTileHeight.Location = new System.Drawing.Point(3, 95);
            this.lblTileHeight.Name = "lblTileHeight";
            this.lblTileHeight.Size = new System.Drawing.Size(58, 13);
            this.lblTileHeight.TabIndex = 5;
            this.lblTileHeight.Text = "Tile Height";
            // 
            // lblTileWidth
            // 
            this.lblTileWidth.AutoSize = true;
            this.lblTileWidth.Location = new System.Drawing.Point(3, 68);
            this.lblTileWidth.Name = "lblTileWidth";
            this.lblTileWidth.Size = new System.Drawing.Size(55, 13);
            this.lblTileWidth.TabIndex = 3;
            this.lblTileWidth.Text = "Tile Width";
            // 
            // lblColumns
            // 
            this.lblColumns.AutoSize = true;
            this.lblColumns.Location = new System.Drawing.Point(6, 16);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new System.Drawing.Size(47, 13);
            this.lblColumns.TabIndex = 0;
            this.lblColumns.Text = "Columns";
            // 
            // grpShadow
            // 
            this.grpShadow.Controls.Add(this.lblIntensity);
            this.grpShadow.Controls.Add(this.lblOffsetY);
            this.grpShadow.Controls.Add(this.lblOffsetX);
            this.grpShadow.Controls.Add(this.numOffsetX);
            this.grpShadow.Controls.Add(this.numOffsetY);
            this.grpShadow.Controls.Add(this.numIntensity);
            this.grpShadow.Controls.Add(this.chkDropShadow);
            this.grpShadow.Location = new System.Drawing.Point(142, 12);
            this.grpShadow.Name = "grpShadow";
            this.grpShadow.Size = new System.Drawing.Size(134, 124);
            this.grpShadow.TabIndex = 1;
            this.grpShadow.TabStop = false;
            this.grpShadow.Text = "Shadow";
            // 
            // lblIntensity
            // 
            this.lblIntensity.AutoSize = true;
            this.lblIntensity.Location = new System.Drawing.Point(30, 95);
            this.lblIntensity.Name = "lblIntensity";
            this.lblIntensity.Size = new System.Drawing.Size(46, 13);
            this.lblIntensity.TabIndex = 5;
            this.lblIntensity.Text = "Intensity";
            // 
            // lblOffsetY
            // 
            this.lblOffsetY.AutoSize = true;
            this.lblOffsetY.Location = new System.Drawing.Point(30, 68);
            this.lblOffsetY.Name = "lblOffsetY";
            this.lblOffsetY.Size = new System.Drawing.Size(45, 13);
            this.lblOffsetY.TabIndex = 3;
            this.lblOffsetY.Text = "Offset Y";
            // 
            // lblOffsetX
            // 
            this.lblOffsetX.AutoSize = true;
            this.lblOffsetX.Location = new System.Drawing.Point(30, 42);
            this.lblOffsetX.Name = "lblOffsetX";
            this.lblOffsetX.Size = new System.Drawing.Size(45, 13);
            this.lblOffsetX.TabIndex = 1;
            this.lblOffsetX.Text = "Offset X";
            // 
            // numOffsetX
            // 
            this.numOffsetX.Location = new System.Drawing.Point(81, 40);
            this.numOffsetX.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numOffsetX.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numOffsetX.Name = "numOffsetX";
            this.numOffsetX.Size = new System.Drawing.Size(43, 20);
            this.numOffsetX.TabIndex = 2;
            this.numOffsetX.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numOffsetX.ValueChanged += new System.EventHandler(this.numOffsetX_ValueChanged);
            // 
            // numOffsetY
            // 
            this.numOffsetY.Location = new System.Drawing.Point(81, 66);
            this.numOffsetY.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numOffsetY.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numOffsetY.Name = "numOffsetY";
            this.numOffsetY.Size = new System.Drawing.Size(43, 20);
            this.numOffsetY.TabIndex = 4;
            this.numOffsetY.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numOffsetY.ValueChanged += new System.EventHandler(this.numOffsetY_ValueChanged);
            // 
            // numIntensity
            // 
            this.numIntensity.Location = new System.Drawing.Point(81, 93);
            this.numIntensity.Name = "numIntensity";
            this.numIntensity.Size = new System.Drawing.Size(43, 20);
            this.numIntensity.TabIndex = 6;
            this.numIntensity.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numIntensity.ValueChanged += new System.EventHandler(this.numIntensity_ValueChanged);
            // 
            // chkDropShadow
            // 
            this.chkDropShadow.AutoSize = true;
            this.chkDropShadow.Checked = true;
            this.chkDropShadow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDropShadow.Location = new System.Drawing.Point(7, 20);
            this.chkDropShadow.Name = "chkDropShadow";
            this.chkDropShadow.Size = new System.Drawing.Size(91, 17);
            this.chkDropShadow.TabIndex = 0;
            this.chkDropShadow.Text = "Drop Shadow";
            this.chkDropShadow.UseVisualStyleBackColor = true;
            this.chkDropShadow.CheckedChanged += new System.EventHandler(this.chkDropShadow_CheckedChanged);
            // 
            // btnImage
            // 
            this.btnImage.Location = new System.Drawing.Point(112, 45);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(24, 20);
            this.btnImage.TabIndex = 2;
            this.btnImage.Text = "...";
            this.btnImage.UseVisualStyleBackColor = true;
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // lblBackground
            // 
            this.lblBackground.AutoEllipsis = true;
            this.lblBackground.Location = new System.Drawing.Point(9, 68);
            this.lblBackground.Name = "lblBackground";
            this.lblBackground.Size = new System.Drawing.Size(127, 15);
            this.lblBackground.TabIndex = 3;
            this.lblBackground.Text = "{None}";
            // 
            // lblBackgroundImage
            // 
            this.lblBackgroundImage.AutoSize = true;
            this.lblBackgroundImage.Location = new System.Drawing.Point(6, 48);
            this.lblBackgroundImage.Name = "lblBackgroundImage";
            this.lblBackgroundImage.Size = new System.Drawing.Size(100, 13);
            this.lblBackgroundImage.TabIndex = 1;
            this.lblBackgroundImage.Text = "Background Image:";
            // 
            // lblBackColor
            // 
            this.lblBackColor.AutoSize = true;
            this.lblBackColor.Location = new System.Drawing.Point(6, 20);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(59, 13);
            this.lblBackColor.TabIndex = 0;
            this.lblBackColor.Text = "Back Color";
            // 
            // picColor
            // 
            this.picColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.picColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picColor.Location = new System.Drawing.Point(93, 17);
            this.picColor.Name = "picColor";
            this.picColor.Size = new System.Drawing.Size(43, 20);
            this.picColor.TabIndex = 9;
            this.picColor.TabStop = false;
            this.picColor.Click += new System.EventHandler(this.picColor_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(265, 333);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(346, 333);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpDetails
            // 
            this.grpDetails.Controls.Add(this.btnLegend);
            this.grpDetails.Controls.Add(this.lstDetailPosition);
            this.grpDetails.Controls.Add(this.btnDetailFont);
            this.grpDetails.Controls.Add(this.txtDetails);
            this.grpDetails.Controls.Add(this.chkDetails);
            this.grpDetails.Location = new System.Drawing.Point(12, 198);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.Size = new System.Drawing.Size(414, 126);
            this.grpDetails.TabIndex = 5;
            this.grpDetails.TabStop = false;
            this.grpDetails.Text = "Details";
            // 
            // btnLegend
            // 
            this.btnLegend.Location = new System.Drawing.Point(5, 98);
            this.btnLegend.Name = "btnLegend";
            this.btnLegend.Size = new System.Drawing.Size(104, 22);
            this.btnLegend.TabIndex = 4;
            this.btnLegend.Text = "Legend";
            this.btnLegend.UseVisualStyleBackColor = true;
            this.btnLegend.Click += new System.EventHandler(this.btnLegend_Click);
            // 
            // lstDetailPosition
            // 
            this.lstDetailPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstDetailPosition.FormattingEnabled = true;
            this.lstDetailPosition.Items.AddRange(new object[] {
            "Top Left",
            "Top Right",
            "Bottom Left",
            "Bottom Right"});
            this.lstDetailPosition.Location = new System.Drawing.Point(6, 42);
            this.lstDetailPosition.Name = "lstDetailPosition";
            this.lstDetailPosition.Size = new System.Drawing.Size(105, 21);
            this.lstDetailPosition.TabIndex = 1;
            this.lstDetailPosition.SelectedIndexChanged += new System.EventHandler(this.lstDetailPosition_SelectedIndexChanged);
            // 
            // btnDetailFont
            // 
            this.btnDetailFont.Location = new System.Drawing.Point(5, 69);
            this.btnDetailFont.Name = "btnDetailFont";
            this.btnDetailFont.Size = new System.Drawing.Size(104, 23);
            this.btnDetailFont.TabIndex = 3;
            this.btnDetailFont.Text = "Font";
            this.btnDetailFont.UseVisualStyleBackColor = true;
            this.btnDetailFont.Click += new System.EventHandler(this.btnDetailFont_Click);
            // 
            // txtDetails
            // 
            this.txtDetails.AcceptsReturn = true;
            this.txtDetails.AcceptsTab = true;
            this.txtDetails.Location = new System.Drawing.Point(115, 19);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDetails.Size = new System.Drawing.Size(291, 101);
            this.txtDetails.TabIndex = 5;
            this.txtDetails.Text = "File Name: [FILE_NAME]\r\nFile Size: [FILE_SIZE]\r\nResolution: [WIDTH]x[HEIGHT]\r\nDur" +
                "ation: [DURATION]";
            this.txtDetails.TextChanged += new System.EventHandler(this.txtDetails_TextChanged);
            // 
            // chkDetails
            // 
            this.chkDetails.AutoSize = true;
            this.chkDetails.Checked = true;
            this.chkDetails.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDetails.Location = new System.Drawing.Point(6, 19);
            this.chkDetails.Name = "chkDetails";
            this.chkDetails.Size = new System.Drawing.Size(58, 17);
            this.chkDetails.TabIndex = 0;
            this.chkDetails.Text = "Details";
            this.chkDetails.UseVisualStyleBackColor = true;
            this.chkDetails.CheckedChanged += new System.EventHandler(this.chkDetails_CheckedChanged);
            // 
            // grpBackground
            // 
            this.grpBackground.Controls.Add(this.btnImage);
            this.grpBackground.Controls.Add(this.lblBackColor);
            this.grpBackground.Controls.Add(this.lblBackground);
            this.grpBackground.Controls.Add(this.picColor);
            this.grpBackground.Controls.Add(this.lblBackgroundImage);
            this.grpBackground.Location = new System.Drawing.Point(282, 12);
            this.grpBackground.Name = "grpBackground";
            this.grpBackground.Size = new System.Drawing.Size(144, 88);
            this.grpBackground.TabIndex = 3;
            this.grpBackground.TabStop = false;
            this.grpBackground.Text = "Background";
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.chkInfo);
            this.grpInfo.Controls.Add(this.lstInfoPosition);
            this.grpInfo.Controls.Add(this.btnInfoFont);
            this.grpInfo.Controls.Add(this.lblInfoFont);
            this.grpInfo.Location = new System.Drawing.Point(283, 107);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(143, 85);
            this.grpInfo.TabIndex = 4;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "Info";
            // 
            // chkInfo
            // 
            this.chkInfo.AutoSize = true;
            this.chkInfo.Checked = true;
            this.chkInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInfo.Location = new System.Drawing.Point(15, 15);
            this.chkInfo.Name = "chkInfo";
            this.chkInfo.Size = new System.Drawing.Size(57, 17);
            this.chkInfo.TabIndex = 0;
            this.chkInfo.Text = "Labels";
            this.chkInfo.UseVisualStyleBackColor = true;
            this.chkInfo.CheckedChanged += new System.EventHandler(this.chkInfo_CheckedChanged);
            // 
            // lstInfoPosition
            // 
            this.lstInfoPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstInfoPosition.FormattingEnabled = true;
            this.lstInfoPosition.Items.AddRange(new object[] {
            "Top Left",
            "Top Right",
            "Bottom Left",
            "Bottom Right"});
            this.lstInfoPosition.Location = new System.Drawing.Point(11, 33);
            this.lstInfoPosition.Name = "lstInfoPosition";
            this.lstInfoPosition.Size = new System.Drawing.Size(120, 21);
            this.lstInfoPosition.TabIndex = 1;
            this.lstInfoPosition.SelectedIndexChanged += new System.EventHandler(this.lstInfoPosition_SelectedIndexChanged);
            // 
            // btnInfoFont
            // 
            this.btnInfoFont.Location = new System.Drawing.Point(15, 58);
            this.btnInfoFont.Name = "btnInfoFont";
            this.btnInfoFont.Size = new System.Drawing.Size(43, 20);
            this.btnInfoFont.TabIndex = 3;
            this.btnInfoFont.Text = "Font";
            this.btnInfoFont.UseVisualStyleBackColor = true;
            this.btnInfoFont.Click += new System.EventHandler(this.btnInfoFont_Click);
            // 
            // lblInfoFont
            // 
            this.lblInfoFont.AutoEllipsis = true;
            this.lblInfoFont.BackColor = System.Drawing.SystemColors.Control;
            this.lblInfoFont.Location = new System.Drawing.Point(64, 60);
            this.lblInfoFont.Name = "lblInfoFont";
            this.lblInfoFont.Size = new System.Drawing.Size(71, 20);
            this.lblInfoFont.TabIndex = 2;
            this.lblInfoFont.Text = "Sample";
            // 
            // btnDefaults
            // 
            this.btnDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDefaults.Location = new System.Drawing.Point(12, 333);
            this.btnDefaults.Name = "btnDefaults";
            this.btnDefaults.Size = new System.Drawing.Size(75, 23);
            this.btnDefaults.TabIndex = 8;
            this.btnDefaults.Text = "Defaults";
            this.btnDefaults.UseVisualStyleBackColor = true;
            this.btnDefaults.Click += new System.EventHandler(this.btnDefaults_Click);
            // 
            // dlgFont
            // 
            this.dlgFont.ShowColor = true;
            // 
            // dlgFile
            // 
            this.dlgFile.Filter = "Images|*.bmp;*.jpg;*.jpeg;*.gif;*.png";
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 368);
            this.Controls.Add(this.btnDefaults);
            this.Controls.Add(this.grpInfo);
            this.Controls.Add(this.grpBackground);
            this.Controls.Add(this.grpDetails);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpShadow);
            this.Controls.Add(this.grpLayout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOptions_FormClosing);
            this.grpLayout.ResumeLayout(false);
            this.grpLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGapHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGapWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTileHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTileWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColumns)).EndInit();
            this.grpShadow.ResumeLayout(false);
            this.grpShadow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColor)).EndInit();
            this.grpDetails.ResumeLayout(false);
            this.grpDetails.PerformLayout();
            this.grpBackground.ResumeLayout(false);
            this.grpBackground.PerformLayout();
            this.grpInfo.ResumeLayout(false);
            this.grpInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpLayout;
        private System.Windows.Forms.CheckBox chkKeepRatio;
        private System.Windows.Forms.Label lblTileHeight;
        private System.Windows.Forms.Label lblTileWidth;
        private System.Windows.Forms.Label lblColumns;
        private System.Windows.Forms.Label lblGapWidth;
        private System.Windows.Forms.GroupBox grpShadow;
        private System.Windows.Forms.CheckBox chkDropShadow;
        private System.Windows.Forms.Label lblGapHeight;
        private System.Windows.Forms.NumericUpDown numOffsetY;
        private System.Windows.Forms.NumericUpDown numOffsetX;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.NumericUpDown numColumns;
        private System.Windows.Forms.NumericUpDown numTileWidth;
        private System.Windows.Forms.NumericUpDown numGapHeight;
        private System.Windows.Forms.NumericUpDown numGapWidth;
        private System.Windows.Forms.NumericUpDown numTileHeight;
        private System.Windows.Forms.Label lblOffsetX;
        private System.Windows.Forms.Label lblOffsetY;
        private System.Windows.Forms.Label lblIntensity;
        private System.Windows.Forms.NumericUpDown numIntensity;
        private System.Windows.Forms.PictureBox picColor;
        private System.Windows.Forms.ColorDialog dlgColor;
        private System.Windows.Forms.Label lblBackColor;
        private System.Windows.Forms.Label lblBackground;
        private System.Windows.Forms.Label lblBackgroundImage;
        private System.Windows.Forms.Button btnImage;
        private System.Windows.Forms.GroupBox grpDetails;
        private System.Windows.Forms.CheckBox chkDetails;
        private System.Windows.Forms.TextBox txtDetails;
        private System.Windows.Forms.Button btnDetailFont;
        private System.Windows.Forms.ComboBox lstDetailPosition;
        private System.Windows.Forms.GroupBox grpBackground;
        private System.Windows.Forms.GroupBox grpInfo;
        private System.Windows.Forms.CheckBox chkInfo;
        private System.Windows.Forms.ComboBox lstInfoPosition;
        private System.Windows.Forms.Button btnInfoFont;
        private System.Windows.Forms.Label lblInfoFont;
        private System.Windows.Forms.Button btnLegend;
        private System.Windows.Forms.Button btnDefaults;
        private System.Windows.Forms.FontDialog dlgFont;
        private System.Windows.Forms.OpenFileDialog dlgFile;
    }
}

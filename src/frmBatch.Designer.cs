using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ImageGrabberII
{
  partial class frmBatch
  {
    private IContainer components = null;
    private Button btnAdd;
    private Button btnDelete;
    private Button btnOptions;
    private Button btnStart;
    private ColumnHeader clmnTiles;
    private ColumnHeader clmnFiles;
    private ListView lstFiles;
    private OpenFileDialog dlgOpen;
    private Button btnBrowse;
    private Label label1;
    private Label lblDirectory;
    private FolderBrowserDialog dlgFolder;
    private Button btnTiles;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Tiles is the item text, so label edits change it, but DisplayIndex shows it after Files.
    /// MultiSelect is off, so at most one item is selected.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(frmBatch));
      this.btnAdd = new Button();
      this.btnDelete = new Button();
      this.btnOptions = new Button();
      this.btnStart = new Button();
      this.lstFiles = new ListView();
      this.clmnTiles = new ColumnHeader();
      this.clmnFiles = new ColumnHeader();
      this.dlgOpen = new OpenFileDialog();
      this.btnBrowse = new Button();
      this.label1 = new Label();
      this.lblDirectory = new Label();
      this.dlgFolder = new FolderBrowserDialog();
      this.btnTiles = new Button();
      base.SuspendLayout();
      this.btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnAdd.Location = new Point(353, 13);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new Size(75, 23);
      this.btnAdd.TabIndex = 1;
      this.btnAdd.Text = "Add...";
      this.btnAdd.UseVisualStyleBackColor = true;
      this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
      this.btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnDelete.Enabled = false;
      this.btnDelete.Location = new Point(353, 43);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new Size(75, 23);
      this.btnDelete.TabIndex = 2;
      this.btnDelete.Text = "Delete";
      this.btnDelete.UseVisualStyleBackColor = true;
      this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
      this.btnOptions.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnOptions.Enabled = false;
      this.btnOptions.Location = new Point(353, 73);
      this.btnOptions.Name = "btnOptions";
      this.btnOptions.Size = new Size(75, 23);
      this.btnOptions.TabIndex = 3;
      this.btnOptions.Text = "Options...";
      this.btnOptions.UseVisualStyleBackColor = true;
      this.btnOptions.Click += new EventHandler(this.btnOptions_Click);
      this.btnStart.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnStart.Location = new Point(353, 275);
      this.btnStart.Name = "btnStart";
      this.btnStart.Size = new Size(75, 23);
      this.btnStart.TabIndex = 4;
      this.btnStart.Text = "Start...";
      this.btnStart.UseVisualStyleBackColor = true;
      this.btnStart.Click += new EventHandler(this.btnStart_Click);
      this.lstFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.lstFiles.Columns.AddRange(new ColumnHeader[] { this.clmnTiles, this.clmnFiles });
      this.lstFiles.FullRowSelect = true;
      this.lstFiles.GridLines = true;
      this.lstFiles.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      this.lstFiles.HideSelection = false;
      this.lstFiles.LabelEdit = true;
      this.lstFiles.Location = new Point(12, 12);
      this.lstFiles.MultiSelect = false;
      this.lstFiles.Name = "lstFiles";
      this.lstFiles.ShowGroups = false;
      this.lstFiles.Size = new Size(335, 243);
      this.lstFiles.TabIndex = 5;
      this.lstFiles.UseCompatibleStateImageBehavior = false;
      this.lstFiles.View = View.Details;
      this.lstFiles.SelectedIndexChanged += new EventHandler(this.lstFiles_SelectedIndexChanged);
      this.lstFiles.AfterLabelEdit += new LabelEditEventHandler(this.lstFiles_AfterLabelEdit);
      this.clmnTiles.DisplayIndex = 1;
      this.clmnTiles.Text = "Tiles";
      this.clmnFiles.DisplayIndex = 0;
      this.clmnFiles.Text = "Files";
      this.clmnFiles.Width = 271;
      this.dlgOpen.FileName = "openFileDialog1";
      this.dlgOpen.Filter = resources.GetString("dlgOpen.Filter");
      this.dlgOpen.Multiselect = true;
      this.btnBrowse.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.btnBrowse.Location = new Point(280, 275);
      this.btnBrowse.Name = "btnBrowse";
      this.btnBrowse.Size = new Size(67, 23);
      this.btnBrowse.TabIndex = 6;
      this.btnBrowse.Text = "Browse...";
      this.btnBrowse.UseVisualStyleBackColor = true;
      this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
      this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.label1.AutoSize = true;
      this.label1.Location = new Point(12, 258);
      this.label1.Name = "label1";
      this.label1.Size = new Size(80, 13);
      this.label1.TabIndex = 7;
      this.label1.Text = "Save Directory:";
      this.lblDirectory.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.lblDirectory.AutoEllipsis = true;
      this.lblDirectory.Location = new Point(12, 275);
      this.lblDirectory.Name = "lblDirectory";
      this.lblDirectory.Size = new Size(262, 23);
      this.lblDirectory.TabIndex = 8;
      this.btnTiles.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnTiles.Location = new Point(353, 102);
      this.btnTiles.Name = "btnTiles";
      this.btnTiles.Size = new Size(75, 23);
      this.btnTiles.TabIndex = 9;
      this.btnTiles.Text = "Set #Tiles";
      this.btnTiles.UseVisualStyleBackColor = true;
      this.btnTiles.Click += new EventHandler(this.btnTiles_Click);
      base.AutoScaleDimensions = new SizeF(6f, 13f);
      base.AutoScaleMode = AutoScaleMode.Font;
      base.ClientSize = new Size(437, 310);
      base.Controls.Add(this.btnTiles);
      base.Controls.Add(this.lblDirectory);
      base.Controls.Add(this.label1);
      base.Controls.Add(this.btnBrowse);
      base.Controls.Add(this.lstFiles);
      base.Controls.Add(this.btnStart);
      base.Controls.Add(this.btnOptions);
      base.Controls.Add(this.btnDelete);
      base.Controls.Add(this.btnAdd);
      base.Name = "frmBatch";
      base.ShowInTaskbar = false;
      base.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Batch...";
      base.ResumeLayout(false);
      base.PerformLayout();
    }
  }
}

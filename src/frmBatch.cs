/*
 * Queues movie files and then has the owning main form open each one, grab a tiled set of
 * screenshots, save them as a JPEG in the chosen directory and close it again. Each list row holds
 * the tile count as text in its first column and the file path in its second. Each row's Tag holds
 * that file's own Options object. Autoplay is switched off for the whole run and restored
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace ImageGrabberII
{
  internal partial class frmBatch : Form
  {
    private const string FileTypes = @".*\.(vob|mkv|mpg|mpeg|mpe|m1v|m2v|mpv2|mp2v|dat|ts|tp|tpr|pva|pss|mp4|ogm|mov|qt|amr|3gp|3gp2|3g2|3gpp|rm|ram|rmvb|rpm|avi|wmv|wmp|wm|asf)$";

    private frmMain MainParent;

    public frmBatch()
    {
      this.InitializeComponent();
      this.MainParent = (frmMain)this.ParentForm;
      lblDirectory.Text = GeneralSettings.SaveFile;
    }

    public frmBatch(string[] Files)
      : this()
    {
      AddFiles(Files);
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
      if (dlgOpen.ShowDialog() == DialogResult.OK)
      {
        AddFiles(dlgOpen.FileNames);
      }
    }

    private void AddFiles(string[] Files)
    {
      int TileCount = GeneralSettings.TileCount;
      for (int i = 0; i < Files.GetLength(0); i++)
      {
        // Column order matters: btnStart_Click reads SubItems[0] as the tile count and SubItems[1]
        // as the path.
        ListViewItem Item = new ListViewItem(new string[] { TileCount.ToString(), Files[i] });
        Options Options = new Options();
        // Each file gets a separate Options instance loaded from the stored settings, so editing
        // one row's options leaves the others unchanged.
        Options.LoadOptions();
        Item.Tag = Options;
        lstFiles.Items.Add(Item);
      }
    }

    private void lstFiles_AfterLabelEdit(object sender, LabelEditEventArgs e)
    {
      int Result = 0;
      // Label editing changes the first column, the tile count; rejecting non-integers keeps
      // int.Parse in btnStart_Click from throwing.
      if (!int.TryParse(e.Label, out Result))
      {
        e.CancelEdit = true;
      }
    }

    private void btnOptions_Click(object sender, EventArgs e)
    {
      // The button is only enabled while a row is selected, and MultiSelect is off, so index 0 is
      // the one selected row.
      frmOptions OptionsForm = new frmOptions((Options)lstFiles.SelectedItems[0].Tag);
      OptionsForm.ShowDialog();
    }

    private void lstFiles_SelectedIndexChanged(object sender, EventArgs e)
    {
      btnOptions.Enabled = btnDelete.Enabled = lstFiles.SelectedItems.Count > 0;
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
      lstFiles.SelectedItems[0].Remove();
    }

    private void btnStart_Click(object sender, EventArgs e)
    {
      this.Hide();
      // The form must be shown with the main form as its Owner for this cast to succeed.
      frmMain Main = (frmMain)this.Owner;
      Main.Focus();
      string SaveDirectory = lblDirectory.Text;
      bool PlayMovieOpened = GeneralSettings.PlayMoviesWhenOpened;
      GeneralSettings.PlayMoviesWhenOpened = false;
      for (int i = 0; i < lstFiles.Items.Count; i++)
      {
        string Filename = lstFiles.Items[i].SubItems[1].Text;
        int Tiles = int.Parse(lstFiles.Items[i].SubItems[0].Text);
        Options Options = (Options)lstFiles.Items[i].Tag;
        // A file that fails to open is skipped without saving anything.
        if (Main.OpenMovie(Filename, true))
        {
          // For example, "C:\v\clip.avi" with directory "D:\out" gives "D:\out\clip.jpg".
          string SaveFilename = Path.Combine(SaveDirectory, Path.GetFileNameWithoutExtension(Filename) + ".jpg");
          Main.GrabScreenshots(Tiles);
          Main.Save(SaveFilename, Options);
          Main.CloseMovie();
        }
        Application.DoEvents();
      }
      GeneralSettings.PlayMoviesWhenOpened = PlayMovieOpened;
      this.Close();
    }

    private void btnBrowse_Click(object sender, EventArgs e)
    {
      dlgFolder.SelectedPath = GeneralSettings.SaveFile;
      if (dlgFolder.ShowDialog() == DialogResult.OK)
      {
        GeneralSettings.SaveFile = dlgFolder.SelectedPath;
        lblDirectory.Text = Path.GetFullPath(dlgFolder.SelectedPath);
      }
    }

    private void btnTiles_Click(object sender, EventArgs e)
    {
      int Tiles = GeneralSettings.TileCount;
      // The current count is offered as the default; on OK it becomes the default for new files
      // and overwrites every row's count.
      if (frmInput.Input(this, out Tiles, "Number of Tiles:", "Input", Tiles) == DialogResult.OK)
      {
        GeneralSettings.TileCount = Tiles;
        for (int i = 0; i < lstFiles.Items.Count; i++)
        {
          lstFiles.Items[i].SubItems[0].Text = Tiles.ToString();
        }
      }
    }
  }
}

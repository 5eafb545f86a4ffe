/*
 * Main window of a frame grabber that opens a movie into a VMRGraph, plays and seeks it through
 * the toolbar and slider, collects frames in the thumbnail strip, and saves them as one composite
 * or as separate JPG files. The field mGraph is shared by nearly every handler: null means no
 * movie, and most handlers return early on it. The field mThumbsChanged marks unsaved frames, and
 * CanCloseMovie asks the user before discarding them. Each open path calls CloseMovie and then
 * checks whether mGraph is null, so a movie the user chose to keep is left open. Mute, volume,
 * frame count and the last folders are read from and written back to GeneralSettings.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;
namespace ImageGrabberII
{
	#region GUIStuff
	/// <summary>
	/// The main form
	/// </summary>
	internal class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Pattern matched against a whole dropped path, anchored at the end by $. For example, a
		/// path ending in "film.mkv" matches. No IgnoreCase option is given, so an extension in
		/// other letter case such as ".AVI" does not match.
		/// </summary>
		const string FileTypes = ".*\\.(vob|mkv|mpg|mpeg|mpe|m1v|m2v|mpv2|mp2v|dat|ts|tp|tpr|pva|pss|mp4|ogm|mov|qt|amr|3gp|3gp2|3g2|3gpp|rm|ram|rmvb|rpm|avi|wmv|wmp|wm|asf)$";
		#region GUI Stuff
		private System.Windows.Forms.OpenFileDialog dlgOpen;
		private System.Windows.Forms.MainMenu mnuMain;
		private System.Windows.Forms.MenuItem mnuFile;
		private System.Windows.Forms.MenuItem mnuOpen;
		private System.Windows.Forms.MenuItem mnuBatch;
		private System.Windows.Forms.MenuItem mnuSeperator1;
		private System.Windows.Forms.MenuItem mnuSave;
		private System.Windows.Forms.MenuItem mnuSaveAll;
		private System.Windows.Forms.MenuItem mnuSeperator2;
		private System.Windows.Forms.MenuItem mnuClose;
		private System.Windows.Forms.MenuItem mnuOptions;
		private System.Windows.Forms.MenuItem mnuExit;
		private System.Windows.Forms.MenuItem mnuHelp;
		private System.Windows.Forms.ToolBar barMain;
		private System.Windows.Forms.ToolBarButton btnPlay;
		private System.Windows.Forms.ToolBarButton btnPause;
		private System.Windows.Forms.ToolBarButton btnStop;
		private System.Windows.Forms.ToolBarButton btnSep1;
		private System.Windows.Forms.ToolBarButton btnFBackward;
		private System.Windows.Forms.ToolBarButton btnBackward;
		private System.Windows.Forms.ToolBarButton btnForward;
		private System.Windows.Forms.ToolBarButton btnFForward;
		private System.Windows.Forms.ToolBarButton btnSep2;
		private System.Windows.Forms.ToolBarButton btnGrabOne;
		private System.Windows.Forms.ToolBarButton btnGrabAll;
		private System.Windows.Forms.MenuItem mnuAbout;
		private System.Windows.Forms.MenuItem mnuSeperator3;
		private SliderCtrl tbSlider;
		private VolumeCtrl volumeCtrl1;
		private System.Windows.Forms.StatusStrip statusBar1;
        private System.Windows.Forms.ToolStripStatusLabel lblTime;
        private System.Windows.Forms.ToolStripStatusLabel lblCount;
        private System.Windows.Forms.ToolStripProgressBar prgProgress;
        private System.Windows.Forms.ToolStripStatusLabel lblProgress;
		private System.Windows.Forms.ImageList lstImages;
		private System.Windows.Forms.ToolBar toolMute;
		private System.Windows.Forms.ToolBarButton btnMute;
		#endregion
		/// <summary>
		/// Set by thumbnailCtrl1_CountChanged while any frames exist, and cleared by each save
		/// path.
		/// </summary>
		private bool mThumbsChanged;
		/// <summary>
		/// Records whether playback was running when a slider drag began, so that MouseUp can
		/// resume it.
		/// </summary>
		private bool mPlaying;
		/// <summary>
		/// The open movie, or null when none is open.
		/// </summary>
		private Graph mGraph;
		private ThumbnailCtrl thumbnailCtrl1;
		private System.Windows.Forms.FolderBrowserDialog dlgFolder;
		private System.Windows.Forms.MenuItem mnuInfo;
		private VideoCtrl vidMain;
        private System.Windows.Forms.MenuItem mnuOpenDVD;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Inits GUI elements
		/// </summary>
		public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Restores the saved mute state. Image index 1 is the "Mute.ICO" entry in lstImages
			// and index 0 is "Mute Not.ICO".
			btnMute.Pushed = GeneralSettings.Mute;
			if(btnMute.Pushed)
			{
				btnMute.ImageIndex = 1;
			}
			else
			{
				btnMute.ImageIndex = 0;
			}
			volumeCtrl1.Pos = GeneralSettings.Volume;
		}

		/// <summary>
		/// Grabs the current frame
		/// </summary>
		private void GrabCurrent()
		{
			if(mGraph == null)
			{
				return;
			}
			// The position is read once, so the thumbnail's label and its stored time describe the
			// same frame.
			long lTime = mGraph.CurrentPosition;
			thumbnailCtrl1.AddBitmap(mGraph.GetCurrentBitmap(),GetTimeString(lTime),lTime);
		}

		/// <summary>
		/// Create screenshots
		/// </summary>
		/// <param name="n">Number of screenshots</param>
		public void GrabScreenshots(int n)
		{
			if(mGraph== null)
			{
				return;
			}
			
			// Paired with FinishGrabbing below, which is skipped if the movie was closed during
			// the loop.
			mGraph.PrepareForGrabbing();
			// Splits the duration into n+1 equal gaps so that frames come from interior points
			// only. For example, a duration of 1000 and n=4 give Jump=200 and frames at 200, 400,
			// 600 and 800. When n is 0 the loop does not run.
			double Jump = (double)mGraph.Duration/(n+1);
			InitProgress("Capturing...",0,n);
			// A Close between frames (see DoEvents below) ends the loop.
			for(int t = 0;t<n && mGraph != null;t++)
			{
				long lTime = (long)((t+1)*Jump);
				mGraph.Seek(lTime);
				// Waits for the seek to take effect before the bitmap is read, so the grabbed
				// image belongs to lTime.
				mGraph.WaitForUpdate();
				prgProgress.Value = t+1;
				thumbnailCtrl1.AddBitmap(mGraph.GetCurrentBitmap(),GetTimeString(lTime),lTime);
				// Lets the progress bar repaint and other input, such as Close, run between
				// frames.
				Application.DoEvents();
			}
			if(mGraph != null)
			{
				mGraph.FinishGrabbing();
			}
			EndProgress();
		}

		/// <summary>
		/// Initialises progress indicator
		/// </summary>
		/// <param name="Text">Text to be displayed</param>
		/// <param name="MinVal">Minimum value</param>
		/// <param name="MaxVal">Maximum value</param>
		private void InitProgress(string Text,int MinVal,int MaxVal)
		{
			// Value is set only after both bounds, so it always lies inside the new range.
			prgProgress.Maximum = MaxVal;
			prgProgress.Minimum = MinVal;
			prgProgress.Value = MinVal;
			lblProgress.Text = Text;
			prgProgress.Visible = true;
			lblProgress.Visible = true;
		}

		/// <summary>
		/// Stops progress indicator
		/// </summary>
		private void EndProgress()
		{
			prgProgress.Visible = false;
			lblProgress.Visible = false;
		}

		/// <summary>
		/// Saves all thumbnails as individual files
		/// </summary>
		/// <param name="Path">Path to save the images</param>
		private void SaveAll(string Path)
		{
			// The flag is cleared before any file is written.
			mThumbsChanged = false;
			InitProgress("Saving All...",0,thumbnailCtrl1.Count);
			for(int n = 0;n<thumbnailCtrl1.Count;n++)
			{
				//find filename
				string Label = thumbnailCtrl1.Label(n);
				// Replaces each character that Windows forbids in file names with "_". For
				// example, the label "00:01:30" becomes "00_01_30".
				Label = String.Join("_", Label.Split("\\/\":*?<>|".ToCharArray()));
				string Extension = ".JPG";
				string File = Path+"\\"+Label+Extension;
				int f = 0;
				// Avoids overwriting existing files. If "00_01_30.JPG" exists, the names
				// "00_01_30_0.JPG", then "00_01_30_1.JPG" and so on are tried until one is free.
				while (System.IO.File.Exists(File))
				{
					File = Path+"\\"+Label+"_"+f+Extension;
					f++;
				}

				// The Thumbnailer receives the label as it stands, not the sanitized file name.
				Thumbnailer t = new Thumbnailer(mGraph.Info,thumbnailCtrl1.Screenshot(n),thumbnailCtrl1.Label(n));
				t.Save(File);
				t.Dispose();
				
				prgProgress.Value = n+1;
				
				Application.DoEvents();
			}
			EndProgress();
		}
		/// <summary>
		/// Opens a movie
		/// </summary>
		/// <param name="Filename">Filename of the movie</param>
		/// <param name="SuppressErrors">True if no error messages should be shown</param>
		/// <returns>Sucess</returns>
		public bool OpenMovie(string Filename,bool SuppressErrors)
		{
			// The thumbnails are cleared before the new graph is tried, so they are gone even if
			// opening fails.
			thumbnailCtrl1.Clear();
			mGraph = new VMRGraph(Filename);

			try
			{
				// Assigning the graph to the video control is where a file that cannot be rendered
				// throws.
				vidMain.Graph = mGraph;
			}
			catch(Exception ex)
			{
				// A file the graph cannot render leaves no graph behind.
				vidMain.Graph = null;
				mGraph = null;
				if(!SuppressErrors)
				{
					System.Windows.Forms.MessageBox.Show(ex.Message,"Error");
				}
				return false;
			}
			if(GeneralSettings.PlayMoviesWhenOpened)
			{
				mGraph.Run();
			}
			
			// Resizes the window by the difference between the video's size and the video
			// control's size, and shifts it by half that amount so it stays centred. The result is
			// clamped to the screen's working area. For example, a 640-pixel-wide video in the
			// 391-pixel control adds 249 to Width and moves Left 124 pixels to the left, but not
			// past 0.
			Point Size = mGraph.GetSize();
			Left = Math.Max(0,Left-(Size.X-vidMain.Width)/2);
			Top = Math.Max(0,Top-(Size.Y-vidMain.Height)/2);
			Width = Math.Min(Screen.PrimaryScreen.WorkingArea.Width,Width+Size.X-vidMain.Width);
			Height = Math.Min(Screen.PrimaryScreen.WorkingArea.Height,Height+Size.Y-vidMain.Height);

			mGraph.Mute = btnMute.Pushed;
			// The control position is doubled before it is passed to the graph, in the same way as
			// in volumeCtrl1_PosChanged. The designer default of 50 becomes 100.
			mGraph.Volume = volumeCtrl1.Pos*2;

			// The slider uses the same units as CurrentPosition, so vidMain_PositionChanged can
			// copy the position straight into the slider.
			tbSlider.MaxValue = mGraph.Duration;

			mnuInfo.Enabled = true;
			mnuClose.Enabled = true;
			btnBackward.Enabled = true;
			btnFBackward.Enabled = true;
			btnFForward.Enabled = true;
			btnForward.Enabled = true;
			btnGrabAll.Enabled = true;
			btnGrabOne.Enabled = true;
			btnPause.Enabled = true;
			btnPlay.Enabled = true;
			btnStop.Enabled = true;
			
			return true;
		}

		/// <summary>
		/// Opens a DVD's main title: the largest VOB file in the chosen folder's VIDEO_TS folder, or in
		/// the chosen folder itself
		/// </summary>
		/// <returns>True if a movie was opened</returns>
		public bool OpenDVD()
		{
			if(dlgFolder.ShowDialog() != DialogResult.OK)
			{
				return false;
			}
			string Folder = dlgFolder.SelectedPath;
			// A VIDEO_TS subfolder is used when one exists. Otherwise the chosen folder is
			// searched directly.
			if(Directory.Exists(Path.Combine(Folder,"VIDEO_TS")))
			{
				Folder = Path.Combine(Folder,"VIDEO_TS");
			}
			FileInfo Title = null;
			// Keeps the largest VOB file. Among equal sizes, the first one found wins. A folder
			// that does not exist yields no files.
			foreach(FileInfo Vob in Directory.Exists(Folder) ? new DirectoryInfo(Folder).GetFiles("*.VOB") : new FileInfo[0])
			{
				if(Title == null || Vob.Length > Title.Length)
				{
					Title = Vob;
				}
			}
			if(Title == null)
			{
				System.Windows.Forms.MessageBox.Show("No DVD title (.VOB files) found in "+Folder,"Open DVD");
				return false;
			}
			// This call may ask about unsaved frames, and the user can decline.
			CloseMovie();
			// A movie the user kept open on the prompt stays.
			if(mGraph != null)
			{
				return false;
			}
			return OpenMovie(Title.FullName);
		}
		
		/// <summary>
		/// Opens a movie
		/// </summary>
		/// <param name="Filename">Filename of the movie</param>
		/// <returns>Sucess</returns>
		private bool OpenMovie(string Filename)
		{
			return OpenMovie(Filename,false);
		}
		/// <summary>
		/// Closes movie
		/// </summary>
		public void CloseMovie()
		{
			// When the user declines, nothing changes. Callers detect this because mGraph is still
			// set afterwards.
			if(CanCloseMovie())
			{
				vidMain.Graph = null;
				mGraph = null;
				Text = "Image Grabber II.NET";
				thumbnailCtrl1.Clear();
				mnuInfo.Enabled = false;
				mnuClose.Enabled = false;
				btnBackward.Enabled = false;
				btnFBackward.Enabled = false;
				btnFForward.Enabled = false;
				btnForward.Enabled = false;
				btnGrabAll.Enabled = false;
				btnGrabOne.Enabled = false;
				btnPause.Enabled = false;
				btnPlay.Enabled = false;
				btnStop.Enabled = false;
			}

		}
		/// <summary>
		/// Opens batch dialog
		/// </summary>
		/// <param name="Files">Files</param>
		private void OpenBatch(string[] Files)
		{
			frmBatch Batch = new frmBatch(Files);
			Batch.ShowDialog(this);
		}

		/// <summary>
		/// Converts time in 100-nanosecond units to hh:mm:ss format
		/// </summary>
		/// <param name="time">Time in 100-nanosecond units</param>
		/// <returns>Time in hh:mm:ss format</returns>
		private string GetTimeString(long time)
		{
			// Converts 100-nanosecond units to milliseconds by dividing by 10000. For example,
			// 9,015,000,000 units give 901,500 ms, 901 s, 15 min and 0 h. After the carries are
			// subtracted, Sec is 1 and the result is "00:15:01".
			int Millisec =(int)(time/10000.0);
			int Sec =(int)(Millisec/1000.0);
			int Min =(int)(Sec/60.0);
			int Hour =(int)(Min/60.0);
			Millisec -= Sec*1000;
			Sec -= Min*60;
			Min -= Hour*60;
			// "0#" pads each field to two digits. An hour count above 99 prints more digits.
			return string.Format("{0:0#}:{1:0#}:{2:0#}",Hour,Min,Sec);
		}

		/// <summary>
		/// Asks if it's ok to close the movie
		/// </summary>
		/// <returns>True if ok to close</returns>
		private bool CanCloseMovie()
		{
			// Asks only when there are unsaved frames. Only a Yes answer allows the close.
			if(mThumbsChanged)
			{
				if(System.Windows.Forms.MessageBox.Show("Are you you want to close this movie? It's not yet saved","Warning",MessageBoxButtons.YesNo)!= DialogResult.Yes)
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Save Thumbnail
		/// </summary>
		/// <param name="FileName">Filename to save as</param>
		/// <param name="Options">Options for the thumbnail</param>
		public void  Save(string FileName,Options Options)
		{
			// Builds one composite image from every thumbnail and its label, using the options
			// given and bicubic interpolation.
			Thumbnailer t = new Thumbnailer(mGraph.Info,Options,thumbnailCtrl1.Screenshots,thumbnailCtrl1.Labels,InterpolationMode.HighQualityBicubic);
			t.Save(FileName);
			t.Dispose();
			mThumbsChanged = false;
			System.GC.Collect();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container holds the menu and the image list created in
			// InitializeComponent.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.mnuMain = new System.Windows.Forms.MainMenu(this.components);
            this.mnuFile = new System.Windows.Forms.MenuItem();
            this.mnuOpen = new System.Windows.Forms.MenuItem();
            this.mnuOpenDVD = new System.Windows.Forms.MenuItem();
            this.mnuInfo = new System.Windows.Forms.MenuItem();
            this.mnuBatch = new System.Windows.Forms.MenuItem();
            this.mnuSeperator1 = new System.Windows.Forms.MenuItem();
            this.mnuSave = new System.Windows.Forms.MenuItem();
            this.mnuSaveAll = new System.Windows.Forms.MenuItem();
            this.mnuSeperator2 = new System.Windows.Forms.MenuItem();
            this.mnuClose = new System.Windows.Forms.MenuItem();
            this.mnuSeperator3 = new System.Windows.Forms.MenuItem();
            this.mnuOptions = new System.Windows.Forms.MenuItem();
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this.mnuHelp = new System.Windows.Forms.MenuItem();
            this.mnuAbout = new System.Windows.Forms.MenuItem();
            this.barMain = new System.Windows.Forms.ToolBar();
            this.btnPlay = new System.Windows.Forms.ToolBarButton();
            this.btnPause = new System.Windows.Forms.ToolBarButton();
            this.btnStop = new System.Windows.Forms.ToolBarButton();
            this.btnSep1 = new System.Windows.Forms.ToolBarButton();
            this.btnFBackward = new System.Windows.Forms.ToolBarButton();
            this.btnBackward = new System.Windows.Forms.ToolBarButton();
            this.btnForward = new System.Windows.Forms.ToolBarButton();
            this.btnFForward = new System.Windows.Forms.ToolBarButton();
            this.btnSep2 = new System.Windows.Forms.ToolBarButton();
            this.btnGrabOne = new System.Windows.Forms.ToolBarButton();
            this.btnGrabAll = new System.Windows.Forms.ToolBarButton();
            this.lstImages = new System.Windows.Forms.ImageList(this.components);
            this.dlgFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.statusBar1 = new System.Windows.Forms.StatusStrip();
            this.lblTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.prgProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.toolMute = new System.Windows.Forms.ToolBar();
            this.btnMute = new System.Windows.Forms.ToolBarButton();
            this.vidMain = new ImageGrabberII.VideoCtrl();
            this.thumbnailCtrl1 = new ImageGrabberII.ThumbnailCtrl();
            this.volumeCtrl1 = new ImageGrabberII.VolumeCtrl();
            this.tbSlider = new ImageGrabberII.SliderCtrl();
            this.statusBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dlgOpen
            // 
            this.dlgOpen.Filter = resources.GetString("dlgOpen.Filter");
            // 
            // mnuMain
            // 
            this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFile,
            this.mnuHelp});
            // 
            // mnuFile
            // 
            this.mnuFile.Index = 0;
            this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuOpen,
            this.mnuOpenDVD,
            this.mnuInfo,
            this.mnuBatch,
            this.mnuSeperator1,
            this.mnuSave,
            this.mnuSaveAll,
            this.mnuSeperator2,
            this.mnuClose,
            this.mnuSeperator3,
            this.mnuOptions,
            this.mnuExit});
            this.mnuFile.Text = "&File";
            // 
            // mnuOpen
            // 
            this.mnuOpen.Index = 0;
            this.mnuOpen.Text = "&Open File...";
            this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // mnuOpenDVD
            // 
            this.mnuOpenDVD.Index = 1;
            this.mnuOpenDVD.Text = "Open &DVD";
            this.mnuOpenDVD.Click += new System.EventHandler(this.mnuOpenDVD_Click);
            // 
            // mnuInfo
            // 
            this.mnuInfo.Enabled = false;
            this.mnuInfo.Index = 2;
            this.mnuInfo.Text = "&Media Info...";
            this.mnuInfo.Click += new System.EventHandler(this.mnuInfo_Click);
            // 
            // mnuBatch
            // 
            this.mnuBatch.Index = 3;
            this.mnuBatch.Text = "&Batch...";
            this.mnuBatch.Click += new System.EventHandler(this.mnuBatch_Click);
            // 
            // mnuSeperator1
            // 
            this.mnuSeperator1.Index = 4;
            this.mnuSeperator1.Text = "-";
            // 
            // mnuSave
            // 
            this.mnuSave.Enabled = false;
            this.mnuSave.Index = 5;
            this.mnuSave.Text = "&Save File...";
            this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
            // 
            // mnuSaveAll
            // 
            this.mnuSaveAll.Enabled = false;
            this.mnuSaveAll.Index = 6;
            this.mnuSaveAll.Text = "Save &Individual Files...";
            this.mnuSaveAll.Click += new System.EventHandler(this.mnuSaveAll_Click);
            // 
            // mnuSeperator2
            // 
            this.mnuSeperator2.Index = 7;
            this.mnuSeperator2.Text = "-";
            // 
            // mnuClose
            // 
            this.mnuClose.Enabled = false;
            this.mnuClose.Index = 8;
            this.mnuClose.Text = "&Close";
            this.mnuClose.Click += new System.EventHandler(this.mnuClose_Click);
            // 
            // mnuSeperator3
            // 
            this.mnuSeperator3.Index = 9;
            this.mnuSeperator3.Text = "-";
            // 
            // mnuOptions
            // 
            this.mnuOptions.Index = 10;
            this.mnuOptions.Text = "Se&ttings...";
            this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Index = 11;
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Index = 1;
            this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuAbout});
            this.mnuHelp.Text = "&Help";
            // 
            // mnuAbout
            // 
            this.mnuAbout.Index = 0;
            this.mnuAbout.Text = "&About Image Grabber II.NET...";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // barMain
            // 
            this.barMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.barMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.barMain.AutoSize = false;
            this.barMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.btnPlay,
            this.btnPause,
            this.btnStop,
            this.btnSep1,
            this.btnFBackward,
            this.btnBackward,
            this.btnForward,
            this.btnFForward,
            this.btnSep2,
            this.btnGrabOne,
            this.btnGrabAll});
            this.barMain.ButtonSize = new System.Drawing.Size(16, 16);
            this.barMain.Divider = false;
            this.barMain.Dock = System.Windows.Forms.DockStyle.None;
            this.barMain.DropDownArrows = true;
            this.barMain.ImageList = this.lstImages;
            this.barMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.barMain.Location = new System.Drawing.Point(200, 273);
            this.barMain.Name = "barMain";
            this.barMain.ShowToolTips = true;
            this.barMain.Size = new System.Drawing.Size(226, 24);
            this.barMain.TabIndex = 3;
            this.barMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.barMain_ButtonClick);
            // 
            // btnPlay
            // 
            this.btnPlay.Enabled = false;
            this.btnPlay.ImageIndex = 2;
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Tag = "";
            // 
            // btnPause
            // 
            this.btnPause.Enabled = false;
            this.btnPause.ImageIndex = 3;
            this.btnPause.Name = "btnPause";
            this.btnPause.Tag = "";
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.ImageIndex = 4;
            this.btnStop.Name = "btnStop";
            this.btnStop.Tag = "";
            this.btnStop.ToolTipText = "Plays File";
            // 
            // btnSep1
            // 
            this.btnSep1.Name = "btnSep1";
            this.btnSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.btnSep1.Tag = "";
            // 
            // btnFBackward
            // 
            this.btnFBackward.Enabled = false;
            this.btnFBackward.ImageIndex = 5;
            this.btnFBackward.Name = "btnFBackward";
            this.btnFBackward.Tag = "";
            // 
            // btnBackward
            // 
            this.btnBackward.Enabled = false;
            this.btnBackward.ImageIndex = 6;
            this.btnBackward.Name = "btnBackward";
            this.btnBackward.Tag = "";
            // 
            // btnForward
            // 
            this.btnForward.Enabled = false;
            this.btnForward.ImageIndex = 7;
            this.btnForward.Name = "btnForward";
            // 
            // btnFForward
            // 
            this.btnFForward.Enabled = false;
            this.btnFForward.ImageIndex = 8;
            this.btnFForward.Name = "btnFForward";
            // 
            // btnSep2
            // 
            this.btnSep2.Name = "btnSep2";
            this.btnSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // btnGrabOne
            // 
            this.btnGrabOne.Enabled = false;
            this.btnGrabOne.ImageIndex = 9;
            this.btnGrabOne.Name = "btnGrabOne";
            // 
            // btnGrabAll
            // 
            this.btnGrabAll.Enabled = false;
            this.btnGrabAll.ImageIndex = 10;
            this.btnGrabAll.Name = "btnGrabAll";
            // 
            // lstImages
            // 
            this.lstImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstImages.ImageStream")));
            this.lstImages.TransparentColor = System.Drawing.Color.Transparent;
            this.lstImages.Images.SetKeyName(0, "Mute Not.ICO");
            this.lstImages.Images.SetKeyName(1, "Mute.ICO");
            this.lstImages.Images.SetKeyName(2, "play.png");
            this.lstImages.Images.SetKeyName(3, "pause.png");
            this.lstImages.Images.SetKeyName(4, "stop.png");
            this.lstImages.Images.SetKeyName(5, "frewind.png");
            this.lstImages.Images.SetKeyName(6, "rewind.png");
            this.lstImages.Images.SetKeyName(7, "forward.png");
            this.lstImages.Images.SetKeyName(8, "fforward.png");
            this.lstImages.Images.SetKeyName(9, "GrabOne.png");
            this.lstImages.Images.SetKeyName(10, "GrabAll.png");
            // 
            // statusBar1
            // 
            this.statusBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblTime,
            this.lblCount,
            this.lblProgress,
            this.prgProgress});
            this.statusBar1.Location = new System.Drawing.Point(0, 304);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(599, 22);
            this.statusBar1.TabIndex = 15;
            this.statusBar1.Text = "statusStrip1";
            // 
            // lblTime
            // 
            this.lblTime.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.lblTime.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(55, 17);
            this.lblTime.Text = "00:00:00";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = false;
            this.lblCount.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.lblCount.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(80, 17);
            this.lblCount.Text = "Count: 0";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProgress
            // 
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(372, 17);
            this.lblProgress.Spring = true;
            this.lblProgress.Text = "    ";
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblProgress.Visible = false;
            // 
            // prgProgress
            // 
            this.prgProgress.Name = "prgProgress";
            this.prgProgress.Size = new System.Drawing.Size(100, 16);
            this.prgProgress.Visible = false;
            // 
            // toolMute
            // 
            this.toolMute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.toolMute.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolMute.AutoSize = false;
            this.toolMute.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.btnMute});
            this.toolMute.ButtonSize = new System.Drawing.Size(16, 16);
            this.toolMute.Divider = false;
            this.toolMute.Dock = System.Windows.Forms.DockStyle.None;
            this.toolMute.DropDownArrows = true;
            this.toolMute.ImageList = this.lstImages;
            this.toolMute.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.toolMute.Location = new System.Drawing.Point(511, 277);
            this.toolMute.Name = "toolMute";
            this.toolMute.ShowToolTips = true;
            this.toolMute.Size = new System.Drawing.Size(24, 24);
            this.toolMute.TabIndex = 17;
            this.toolMute.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolMute_ButtonClick);
            // 
            // btnMute
            // 
            this.btnMute.ImageKey = "Mute Not.ICO";
            this.btnMute.Name = "btnMute";
            this.btnMute.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            // 
            // vidMain
            // 
            this.vidMain.AllowDrop = true;
            this.vidMain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right;
            this.vidMain.Graph = null;
            this.vidMain.Location = new System.Drawing.Point(200, 12);
            this.vidMain.Name = "vidMain";
            this.vidMain.Size = new System.Drawing.Size(391, 239);
            this.vidMain.TabIndex = 18;
            this.vidMain.PositionChanged += new System.EventHandler(this.vidMain_PositionChanged);
            this.vidMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.vidMain_DragDrop);
            this.vidMain.DragEnter += new System.Windows.Forms.DragEventHandler(this.vidMain_DragEnter);
            // 
            // thumbnailCtrl1
            // 
            this.thumbnailCtrl1.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            this.thumbnailCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left);
            this.thumbnailCtrl1.AutoScroll = true;
            this.thumbnailCtrl1.BackColor = System.Drawing.SystemColors.Window;
            this.thumbnailCtrl1.Location = new System.Drawing.Point(8, 0);
            this.thumbnailCtrl1.Name = "thumbnailCtrl1";
            this.thumbnailCtrl1.Size = new System.Drawing.Size(186, 301);
            this.thumbnailCtrl1.TabIndex = 13;
            this.thumbnailCtrl1.ThumbWidth = 150;
            this.thumbnailCtrl1.CountChanged += new System.EventHandler(this.thumbnailCtrl1_CountChanged);
            this.thumbnailCtrl1.GotoClicked += new ImageGrabberII.ThumbnailCtrl.TimeHandler(this.thumbnailCtrl1_GotoClicked);
            // 
            // volumeCtrl1
            // 
            this.volumeCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.volumeCtrl1.GripSize = 8;
            this.volumeCtrl1.Location = new System.Drawing.Point(532, 277);
            this.volumeCtrl1.Name = "volumeCtrl1";
            this.volumeCtrl1.Pos = 50;
            this.volumeCtrl1.Size = new System.Drawing.Size(59, 24);
            this.volumeCtrl1.TabIndex = 11;
            this.volumeCtrl1.PosChanged += new System.EventHandler(this.volumeCtrl1_PosChanged);
            // 
            // tbSlider
            // 
            this.tbSlider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSlider.Location = new System.Drawing.Point(200, 257);
            this.tbSlider.MaxValue = ((long)(100));
            this.tbSlider.Name = "tbSlider";
            this.tbSlider.Size = new System.Drawing.Size(391, 16);
            this.tbSlider.TabIndex = 10;
            this.tbSlider.Value = ((long)(0));
            this.tbSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbSlider_MouseDown);
            this.tbSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbSlider_MouseMove);
            this.tbSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbSlider_MouseUp);
            // 
            // frmMain
            // 
            this.AllowDrop = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(599, 326);
            this.Controls.Add(this.vidMain);
            this.Controls.Add(this.toolMute);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.thumbnailCtrl1);
            this.Controls.Add(this.volumeCtrl1);
            this.Controls.Add(this.tbSlider);
            this.Controls.Add(this.barMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mnuMain;
            this.MinimumSize = new System.Drawing.Size(560, 360);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Image Grabber II.NET";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.statusBar1.ResumeLayout(false);
            this.statusBar1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
		#region File menu
		/// <summary>
		/// Object entry point
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Visual styles are enabled before the form and its controls are created.
			Application.EnableVisualStyles();
			Application.Run(new frmMain());
		}
		/// <summary>
		/// Prevents form closing if nesseccary
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Cancels the window close if the user chooses to keep unsaved frames.
			if(!CanCloseMovie())
			{
				e.Cancel = true;
			}
		}
		#endregion //File Menu
		
		#region Movie Menu
		#region Slider
		private void tbSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(mGraph == null)
			{
				return;
			}
			// Remembers whether the movie was running, then pauses it so that dragging shows still
			// frames.
			mPlaying = mGraph.State == GraphState.RUNNING;
			if(mPlaying)
			{
				mGraph.Pause();
			}
			mGraph.Seek(tbSlider.Value);
		}

		private void tbSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(mGraph == null)
			{
				return;
			}
			// Seeks to the final slider position. Playback restarts only if it was running when
			// the drag began.
			mGraph.Seek(tbSlider.Value);
			if(mPlaying)
			{
				mGraph.Run();
			}
		}

		private void tbSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(mGraph == null)
			{
				return;
			}
			// Seeks only while the left button is held, so moving the mouse over the slider
			// without dragging does nothing.
			if(e.Button == MouseButtons.Left)
			{
				mGraph.Seek(tbSlider.Value);
			}

		}
		#endregion 
		
		#endregion

		#region Thumbnails
		private void thumbnailCtrl1_CountChanged(object sender, System.EventArgs e)
		{
			// The flag tracks whether any frames exist, so clearing the strip also clears it. Both
			// save menus are enabled only while frames exist.
			mThumbsChanged = thumbnailCtrl1.Count >0;
			lblCount.Text = "Count: "+thumbnailCtrl1.Count;
			if(thumbnailCtrl1.Count >0)
			{
				mnuSave.Enabled = true;
				mnuSaveAll.Enabled = true;
			}
			else
			{
				mnuSave.Enabled = false;
				mnuSaveAll.Enabled = false;
			}
		}
		/// <summary>
		/// Jumps playback to the time stored with the clicked thumbnail.
		/// </summary>
		private void thumbnailCtrl1_GotoClicked(long Time)
		{
			if(mGraph!=null)
			{
				mGraph.Seek(Time);
			}
		}
		#endregion
		#region ToolBar
		private void barMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Without an open movie, every toolbar button is ignored.
			if(mGraph == null)
			{
				return;
			}
			if(e.Button == btnPlay)
			{
				mGraph.Run();
			}
			else if (e.Button == btnPause)
			{
				mGraph.Pause();
			}
			else if (e.Button == btnStop)
			{
				mGraph.Stop();
			}
			else if (e.Button == btnBackward)
			{
				// The single-step buttons move one frame, and the fast buttons below move ten.
				mGraph.StepFrame(-1);
			}
			else if (e.Button == btnForward)
			{
				mGraph.StepFrame(1);
			}
			else if (e.Button == btnFBackward)
			{
				mGraph.StepFrame(-10);
			}
			else if (e.Button == btnFForward)
			{
				mGraph.StepFrame(10);
			}
			else if (e.Button == btnGrabOne)
			{
				GrabCurrent();
			}
			else if (e.Button == btnGrabAll)
			{
				// The prompt is pre-filled with the last count used. The new count is stored and
				// grabbed only when the user confirms with OK.
				int Count = GeneralSettings.TileCount;
				if(frmInput.Input(out Count,"Number of Frames to Extract:","Info",Count) == DialogResult.OK)
				{
					GeneralSettings.TileCount = Count;
					GrabScreenshots(Count);
				}
			}
		}
		/// <summary>
		/// Event Handler for Volume changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void volumeCtrl1_PosChanged(object sender, System.EventArgs e)
		{
			// The volume is saved even when no movie is open, so the next movie opened uses it.
			GeneralSettings.Volume = volumeCtrl1.Pos;
			if(mGraph == null)
			{
				return;
			}
			mGraph.Volume = 2*volumeCtrl1.Pos;
		}
		private void toolMute_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The toggle-style button has already changed its Pushed state when this handler runs.
			GeneralSettings.Mute = btnMute.Pushed;
			if(btnMute.Pushed)
			{
				btnMute.ImageIndex = 1;
			}
			else
			{
				btnMute.ImageIndex = 0;
			}
			if(mGraph == null)
			{
				return;
			}
			mGraph.Mute = btnMute.Pushed;
		}
		#endregion
		#region Playback

		private void vidMain_PositionChanged(object sender, System.EventArgs e)
		{
			if(mGraph == null)
			{
				return;
			}
			// The slider follows playback, and the time label is built from the slider's value.
			tbSlider.Value = mGraph.CurrentPosition;
			lblTime.Text = GetTimeString(tbSlider.Value);
		}
		#endregion
		#region Drag'n'Drop
		
		private void vidMain_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Starts with no drop allowed. A copy effect is allowed if any dropped file matches
			// FileTypes, or if a dropped folder directly contains a match (subfolders are not
			// searched).
			e.Effect = DragDropEffects.None;
			
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				Regex Checker = new Regex(FileTypes);
				string[] Files = (string[])e.Data.GetData(DataFormats.FileDrop);
				for(int n=0; n<Files.GetLength(0);n++)
				{
					if(Checker.IsMatch(Files[n]))
					{
						e.Effect = DragDropEffects.Copy;
						break;
					}
					else if(Directory.Exists(Files[n]))
					{
						string[] subFiles = Directory.GetFiles(Files[n]);
						for(int k =0; k< subFiles.GetLength(0);k++)
						{
							if(Checker.IsMatch(subFiles[k]))
							{
								e.Effect = DragDropEffects.Copy;
								break;
							}
						}
					}
				}
			}
		}
		

		private void vidMain_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			ArrayList MovieFiles = new ArrayList();
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				Regex Checker = new Regex(FileTypes);
				string[] Files = (string[])e.Data.GetData(DataFormats.FileDrop);
				for(int n=0; n<Files.GetLength(0);n++)
				{
					if(Checker.IsMatch(Files[n]))
					{
						MovieFiles.Add(Files[n]);
					}
					else if(Directory.Exists(Files[n]))
					{
						string[] subFiles = Directory.GetFiles(Files[n]);
						for(int k =0; k< subFiles.GetLength(0);k++)
						{
							if(Checker.IsMatch(subFiles[k]))
							{
								MovieFiles.Add(subFiles[k]);
							}
						}
					}
				}
				// Exactly one matching file is opened here. Zero or several files are passed to
				// the batch dialog.
				if(MovieFiles.Count == 1)
				{
					CloseMovie();
					// As with File > Open, a movie the user kept open on the prompt stays.
					if(mGraph == null)
					{
						OpenMovie((string)MovieFiles[0]);
					}
				}
				else
				{
					string[] NFiles = new string[MovieFiles.Count];
					MovieFiles.CopyTo(NFiles);
					OpenBatch(NFiles);
				}
			}
		}
		#endregion
		
		#region Menus
		private void mnuOpen_Click(object sender, System.EventArgs e)
		{
			// The dialog starts in the folder used last time, and the newly chosen folder is
			// stored before the current movie is closed.
			dlgOpen.InitialDirectory = GeneralSettings.OpenFile;

			dlgOpen.FileName = "";
			if(dlgOpen.ShowDialog(this) == DialogResult.OK)
			{
				FileInfo fInfo = new FileInfo(dlgOpen.FileName);
				GeneralSettings.OpenFile = fInfo.DirectoryName;
				CloseMovie();
				// A movie the user kept open on the prompt stays, with its frames.
				if(mGraph == null)
				{
					OpenMovie(dlgOpen.FileName);
				}
			}
		}

		private void mnuClose_Click(object sender, System.EventArgs e)
		{
			CloseMovie();
		}

		private void mnuAbout_Click(object sender, System.EventArgs e)
		{
			new About().ShowDialog();
		}

		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void mnuSave_Click(object sender, System.EventArgs e)
		{
			if(thumbnailCtrl1.Screenshots.Count == 0)
			{
				return;
			}
			
			// The preview dialog performs the save. The unsaved flag is cleared only when it
			// returns OK.
			frmPreview Pv = new frmPreview(mGraph.Info,thumbnailCtrl1.Screenshots,thumbnailCtrl1.Labels);
			
			if(Pv.ShowDialog(this) == DialogResult.OK)
			{
				mThumbsChanged = false;
			}
		}

		private void mnuSaveAll_Click(object sender, System.EventArgs e)
		{
			dlgFolder.SelectedPath = GeneralSettings.SaveFile;
			// Any dialog result other than Cancel continues the save, and the chosen folder is
			// stored for next time.
			if(thumbnailCtrl1.Count > 0 && dlgFolder.ShowDialog() != DialogResult.Cancel)
			{
				GeneralSettings.SaveFile = dlgFolder.SelectedPath;
				this.SaveAll(dlgFolder.SelectedPath);
			}
		}

		private void mnuOptions_Click(object sender, System.EventArgs e)
		{
			frmSettings Settings = new frmSettings();
			Settings.ShowDialog();
		}

		private void mnuInfo_Click(object sender, System.EventArgs e)
		{
			// Reads mGraph.Info. The Media Info menu is enabled only between OpenMovie and
			// CloseMovie.
			frmInfo Info = new frmInfo(mGraph.Info);
			Info.ShowDialog();
		}

		private void mnuBatch_Click(object sender, System.EventArgs e)
		{
			// Opens the batch dialog with no files, unlike OpenBatch, which passes dropped files
			// to it.
			frmBatch Batch = new frmBatch();
			Batch.ShowDialog(this);
		}
        private void mnuOpenDVD_Click(object sender, System.EventArgs e)
        {
            // The result is not used, because OpenDVD shows its own message when no title is
            // found.
            OpenDVD();
        }
		#endregion
	}
	#endregion

}

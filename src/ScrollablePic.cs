using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ImageGrabberII
{
	internal class ScrollablePic : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.PictureBox picScroll;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ScrollablePic()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal, not from the finalizer.
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Wrapped property
		/// <summary>
		/// Get or set the image in the ScrollablePic
		/// </summary>
		public Image Image
		{
			get{ return picScroll.Image;}
			// AutoSize resizes the inner box to the picture; this control's AutoScroll then adds
			// scroll bars once that exceeds the visible area.
			set{ picScroll.Image = value;}
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.picScroll = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picScroll)).BeginInit();
			this.SuspendLayout();
			// 
			// picScroll
			// 
			this.picScroll.Cursor = System.Windows.Forms.Cursors.Default;
			this.picScroll.Location = new System.Drawing.Point(0, 0);
			this.picScroll.Name = "picScroll";
			this.picScroll.Size = new System.Drawing.Size(296, 208);
			this.picScroll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picScroll.TabIndex = 0;
			this.picScroll.TabStop = false;
			// 
			// ScrollablePic
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.picScroll);
			this.Name = "ScrollablePic";
			this.Size = new System.Drawing.Size(352, 272);
			((System.ComponentModel.ISupportInitialize)(this.picScroll)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}

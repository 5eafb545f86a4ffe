using System;
using System.Windows.Forms;
using System.Drawing;

namespace ImageGrabberII
{
    /// <summary>
    /// Presents a control that offers video render window functionality for a Graph
    /// </summary>
    internal class VideoCtrl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Timer timer1;
        private Graph mGraph = null;
        private long mCurrentPos = 0;

        //
        // Properties & events to expose
        //
        #region GraphPropertiesAndEvents
        /// <summary>
        /// Make sure to safely tear down the graph when disposing
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The graph is torn down before the timer and components are disposed, so any native
            // rendering stops before the window goes away.
            if (mGraph != null)
            {
                mGraph.TearDownGraph();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public Graph Graph
        {
            get { return mGraph; }
            set
            {
                // The old graph must be released before the field is overwritten, or its resources
                // would lose their only reference here.
                if (mGraph != null)
                {
                    //Always tear down first
                    mGraph.TearDownGraph();
                }

                mGraph = value;

                if (mGraph != null)
                {
                    // The order matters: the event window is set before building so graph
                    // notifications reach this handle, and resizing comes after building once a
                    // renderer exists.
                    mGraph.SetEventWindow(this.Handle);
                    mGraph.BuildGraph();
                    mGraph.Resize(this.Width, this.Height);
                }

                //Redraw
                this.Invalidate();
            }
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// Respond to graph events
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // WM_APP is 0x8000, so this is WM_USER + 13. It must match the message id the graph
            // posts to the window given in SetEventWindow.
            const int WM_GRAPHNOTIFY = 0x400 + 13;
            switch (m.Msg)
            {
                case WM_GRAPHNOTIFY:
                    if (mGraph != null)
                    {
                        mGraph.HandleEvent();
                    }
                    break;

                default:
                    break;
            }
            // Every message, including graph notifications, still goes to the base so normal
            // control behaviour keeps working.
            base.WndProc(ref m); //Don't miss!
        }

        /// <summary>
        /// Graph needs to be resized whenever its drawing window is resized
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (mGraph != null)
            {
                mGraph.Resize(this.Width, this.Height);
                this.Invalidate();
            }
        }
        #endregion

        /// <summary>
        /// Repaint using graph if present
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {

            //If no graph just paint the background normally
            if (mGraph == null)
            {
                base.OnPaintBackground(e);
                return;
            }

            //Otherwise handle if no video frame to draw
            if (mGraph.State == GraphState.UNBUILT)
            {
                base.OnPaintBackground(e);
                return;
            }

            //Otherwise, let the graph handle the drawing
            IntPtr hdc = e.Graphics.GetHdc();
            mGraph.Redraw(this.Handle, hdc);
            e.Graphics.ReleaseHdc();
        }

        //
        // Events
        //
        #region Events
        public event EventHandler PositionChanged;
        #endregion
        #region EventCallers
        protected void OnPositionChanged()
        {
            if (PositionChanged != null)
            {
                PositionChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        //
        // Operation Code
        //

        public VideoCtrl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // VideoCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "VideoCtrl";
            this.MouseDown += new MouseEventHandler(this.VideoCtrl_MouseDown);
            this.MouseEnter += new EventHandler(this.VideoCtrl_MouseEnter);
            this.ResumeLayout(false);
        }

        #region Timer

        /// <summary>
        /// Every tick, check for updated video position.  Raise this event if it changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (mGraph == null)
            {
                return;
            }

            // Position is not polled while unbuilt. It is while paused, so steps and seeks move the
            // slider and the time label.
            if (mGraph.State == GraphState.UNBUILT)
            {
                return;
            }

            // The event fires only on a change. For example, reading 5000000 twice in a row raises
            // it once.
            if (mGraph.CurrentPosition != mCurrentPos)
            {
                OnPositionChanged();
            }
            mCurrentPos = mGraph.CurrentPosition;
        }
        #endregion

        #region MouseEvents
        /// <summary>
        /// Adjusts mouse cursor to whether it's hovering over a drawable video
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VideoCtrl_MouseEnter(object sender, EventArgs e)
        {
            if (mGraph == null)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            // The hand cursor signals that a click toggles playback, so it only appears when a
            // built graph exists.
            if (mGraph.State == GraphState.UNBUILT)
            {
                this.Cursor = Cursors.Default;
                return;
            }
            
            this.Cursor = Cursors.Hand;
            return;
        }

        private void VideoCtrl_MouseDown(object sender, MouseEventArgs e)
        {
            if (mGraph == null)
            {
                return;
            }

            // A click toggles playback. Stopped and paused both resume running, and any other
            // state, such as unbuilt, is ignored.
            switch (mGraph.State)
            {
                case GraphState.STOPPED:
                case GraphState.PAUSED:
                    mGraph.Run();
                    break;

                case GraphState.RUNNING:
                    mGraph.Pause();
                    break;

                default:
                    break;
            }
        }
        #endregion
    }
}

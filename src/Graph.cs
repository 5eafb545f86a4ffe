using System;
using System.Drawing;
using DirectShowLib;

namespace ImageGrabberII
{
    /// <summary>
    /// Plays one movie through a DirectShow filter graph built around the video renderer that a
    /// subclass adds: runs, pauses, stops, seeks and steps it, and handles its events. Times are in
    /// 100-ns units.
    /// </summary>
    internal abstract class Graph
    {
        /// <summary>
        /// The message the graph sends to the event window; VideoCtrl.WndProc expects this id.
        /// </summary>
        private const int WM_GRAPHNOTIFY = 0x400 + 13;

        private string mFilename;
        private MediaInfo mInfo;
        private IntPtr mEventWindow = IntPtr.Zero;
        private GraphState mState = GraphState.UNBUILT;
        /// <summary>
        /// The state PrepareForGrabbing found, which FinishGrabbing returns to.
        /// </summary>
        private GraphState mGrabState;
        private int mVolume = 0;
        private bool mMute = false;

        private IMediaControl mMediaControl = null;
        private IMediaSeeking mMediaSeeking = null;
        private IMediaEventEx mMediaEvent = null;
        private IBasicAudio mBasicAudio = null;
        private IBasicVideo mBasicVideo = null;

        protected Graph(string Filename)
        {
            mFilename = Filename;
            mInfo = new MediaInfo(Filename);
        }

        #region Renderer
        /// <summary>
        /// Adds the video renderer to the graph, drawing into Window, before the file is rendered.
        /// </summary>
        protected abstract void AddRenderer(IGraphBuilder GraphBuilder, IntPtr Window);

        /// <summary>
        /// Fits the picture into a window of this size.
        /// </summary>
        public abstract void Resize(int Width, int Height);

        /// <summary>
        /// Paints the picture into the window's device context.
        /// </summary>
        public abstract void Redraw(IntPtr hwnd, IntPtr hdc);

        /// <summary>
        /// The movie's native size.
        /// </summary>
        public abstract Point GetSize();

        /// <summary>
        /// A copy, at native size, of the frame now shown.
        /// </summary>
        public abstract Bitmap GetCurrentBitmap();
        #endregion

        #region Properties
        public GraphState State
        {
            get { return mState; }
        }

        public MediaInfo Info
        {
            get { return mInfo; }
        }

        public long Duration
        {
            get
            {
                long Time;
                DsError.ThrowExceptionForHR(mMediaSeeking.GetDuration(out Time));
                return Time;
            }
        }

        public long CurrentPosition
        {
            get
            {
                long Time;
                DsError.ThrowExceptionForHR(mMediaSeeking.GetCurrentPosition(out Time));
                return Time;
            }
        }

        /// <summary>
        /// 0 (silent) to 200 (full volume).
        /// </summary>
        public int Volume
        {
            set
            {
                mVolume = value;
                SetAudio();
            }
        }

        /// <summary>
        /// Silences the movie; the volume is kept for when it is unmuted.
        /// </summary>
        public bool Mute
        {
            set
            {
                mMute = value;
                SetAudio();
            }
        }
        #endregion

        #region Building
        /// <summary>
        /// The window that receives WM_GRAPHNOTIFY and that the renderer draws into; set before BuildGraph.
        /// </summary>
        public void SetEventWindow(IntPtr hwnd)
        {
            mEventWindow = hwnd;
        }

        /// <summary>
        /// Builds the graph for the file and pauses it on the first frame. Throws when the file cannot
        /// be rendered.
        /// </summary>
        public void BuildGraph()
        {
            IGraphBuilder GraphBuilder = (IGraphBuilder)new FilterGraph();
            AddRenderer(GraphBuilder, mEventWindow);
            DsError.ThrowExceptionForHR(GraphBuilder.RenderFile(mFilename, null));
            mMediaControl = (IMediaControl)GraphBuilder;
            mMediaSeeking = (IMediaSeeking)GraphBuilder;
            mMediaEvent = (IMediaEventEx)GraphBuilder;
            mBasicAudio = (IBasicAudio)GraphBuilder;
            mBasicVideo = (IBasicVideo)GraphBuilder;
            DsError.ThrowExceptionForHR(mMediaEvent.SetNotifyWindow(mEventWindow, WM_GRAPHNOTIFY, IntPtr.Zero));
            Pause();
        }

        /// <summary>
        /// Stops the graph and lets it go; also after a BuildGraph that failed.
        /// </summary>
        public void TearDownGraph()
        {
            if (mMediaControl != null)
            {
                mMediaControl.Stop();
                mMediaEvent.SetNotifyWindow(IntPtr.Zero, 0, IntPtr.Zero);
            }
            mMediaControl = null;
            mMediaSeeking = null;
            mMediaEvent = null;
            mBasicAudio = null;
            mBasicVideo = null;
            mState = GraphState.UNBUILT;
        }

        /// <summary>
        /// Reads the pending events; at the end of the movie it stops and goes back to the start.
        /// </summary>
        public void HandleEvent()
        {
            // A notification sent before the graph was torn down can still arrive.
            if (mMediaEvent == null)
            {
                return;
            }
            EventCode Code;
            IntPtr Param1, Param2;
            while (mMediaEvent.GetEvent(out Code, out Param1, out Param2, 0) == 0)
            {
                mMediaEvent.FreeEventParams(Code, Param1, Param2);
                if (Code == EventCode.Complete)
                {
                    Stop();
                }
            }
        }
        #endregion

        #region Playback
        public void Run()
        {
            DsError.ThrowExceptionForHR(mMediaControl.Run());
            mState = GraphState.RUNNING;
        }

        public void Pause()
        {
            DsError.ThrowExceptionForHR(mMediaControl.Pause());
            mState = GraphState.PAUSED;
        }

        /// <summary>
        /// Stops and goes back to the start.
        /// </summary>
        public void Stop()
        {
            DsError.ThrowExceptionForHR(mMediaControl.Stop());
            mState = GraphState.STOPPED;
            Seek(0);
        }

        public void Seek(long Time)
        {
            DsError.ThrowExceptionForHR(mMediaSeeking.SetPositions(new DsLong(Time), AMSeekingSeekingFlags.AbsolutePositioning, null, AMSeekingSeekingFlags.NoPositioning));
        }

        /// <summary>
        /// Moves n frames forward (or back when n is negative), within the movie, and stays paused there.
        /// </summary>
        public void StepFrame(int n)
        {
            double FrameTime;
            DsError.ThrowExceptionForHR(mBasicVideo.get_AvgTimePerFrame(out FrameTime));
            Pause();
            Seek(Math.Max(0, Math.Min(Duration, CurrentPosition + (long)Math.Round(n * FrameTime * 10000000))));
        }

        /// <summary>
        /// Sets the graph's attenuation: 200 is full volume (0 dB), each halving takes about 6 dB off,
        /// and 0 or mute is silence (-100 dB).
        /// </summary>
        private void SetAudio()
        {
            int Attenuation = -10000;
            if (!mMute && mVolume > 0)
            {
                Attenuation = Math.Max(-10000, (int)(2000 * Math.Log10(mVolume / 200.0)));
            }
            // A movie without sound refuses the volume, which is no error here.
            mBasicAudio.put_Volume(Attenuation);
        }
        #endregion

        #region Grabbing
        /// <summary>
        /// Pauses the movie for grabbing, remembering its state.
        /// </summary>
        public void PrepareForGrabbing()
        {
            mGrabState = mState;
            Pause();
        }

        /// <summary>
        /// Waits until the frame at the position last sought is shown.
        /// </summary>
        public void WaitForUpdate()
        {
            FilterState State;
            DsError.ThrowExceptionForHR(mMediaControl.GetState(5000, out State));
        }

        /// <summary>
        /// Returns to the state the movie was in before grabbing.
        /// </summary>
        public void FinishGrabbing()
        {
            switch (mGrabState)
            {
                case GraphState.RUNNING:
                    Run();
                    break;

                case GraphState.STOPPED:
                    Stop();
                    break;

                default:
                    break;
            }
        }
        #endregion
    }
}

// Stand-in for DirectShow's filter graph manager and Video Mixing Renderers (see DsInterfaces.cs).
// ffprobe reads a movie's duration, native size and frame rate; ffmpeg decodes the frame at the
// current position whenever the renderer needs a picture. The clock is a stopwatch that runs while
// the graph runs. No sound is played, the source rectangle and the VMR's other modes are ignored.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DirectShowLib
{
    /// <summary>
    /// A movie's first video stream as ffprobe describes it; ffmpeg decodes its frames.
    /// </summary>
    internal class MovieFile
    {
        public string FileName;
        public int Width;
        public int Height;
        /// <summary>
        /// Seconds per frame.
        /// </summary>
        public double FrameTime;
        /// <summary>
        /// Length in 100-ns units.
        /// </summary>
        public long Duration;
        /// <summary>
        /// The ffmpeg that decodes frames in order while the movie plays, and the index of its next frame.
        /// </summary>
        private Process mStream;
        public int StreamIndex;

        public int FrameCount
        {
            get { return Math.Max(1, (int)Math.Round(Duration / 10000000.0 / FrameTime)); }
        }

        /// <summary>
        /// Reads the file with ffprobe; null when ffprobe cannot read it or it has no video.
        /// </summary>
        public static MovieFile Probe(string FileName)
        {
            int ExitCode;
            byte[] Output = Tool("ffprobe", "-v error -select_streams v:0 -show_entries stream=width,height,avg_frame_rate,r_frame_rate:format=duration -of default=nw=1 \"" + FileName + "\"", out ExitCode);
            Dictionary<string, string> Values = new Dictionary<string, string>();
            foreach (string Line in System.Text.Encoding.UTF8.GetString(Output).Split('\n'))
            {
                string[] Pair = Line.Trim().Split('=');
                if (Pair.Length == 2)
                {
                    Values[Pair[0]] = Pair[1];
                }
            }
            double Seconds;
            if (ExitCode != 0 || !Values.ContainsKey("width") || !double.TryParse(Values["duration"], NumberStyles.Float, CultureInfo.InvariantCulture, out Seconds))
            {
                return null;
            }
            MovieFile Movie = new MovieFile();
            Movie.FileName = FileName;
            Movie.Width = int.Parse(Values["width"]);
            Movie.Height = int.Parse(Values["height"]);
            Movie.Duration = (long)(Seconds * 10000000);
            // The average rate is "0/0" when the container does not know it; the stream's base rate is used then.
            Movie.FrameTime = FrameTimeOf(Values["avg_frame_rate"]);
            if (Movie.FrameTime <= 0)
            {
                Movie.FrameTime = FrameTimeOf(Values["r_frame_rate"]);
            }
            return Movie.FrameTime > 0 ? Movie : null;
        }

        /// <summary>
        /// Seconds per frame of a rate such as "25/1"; 0 when the rate is unknown.
        /// </summary>
        private static double FrameTimeOf(string Rate)
        {
            string[] Parts = Rate.Split('/');
            double Num = double.Parse(Parts[0], CultureInfo.InvariantCulture);
            return Num > 0 ? double.Parse(Parts[1], CultureInfo.InvariantCulture) / Num : 0;
        }

        /// <summary>
        /// The arguments that make ffmpeg write BGRA frames from frame Index on. An input seek starts at
        /// the first frame at or after the time, so asking a quarter frame early hits frame Index despite
        /// rounding.
        /// </summary>
        private string DecodeArguments(int Index, string Count)
        {
            double Seconds = Math.Max(0, (Index - 0.25) * FrameTime);
            return "-v error -ss " + Seconds.ToString("0.######", CultureInfo.InvariantCulture) + " -i \"" + FileName + "\" -an -sn " + Count + "-f rawvideo -pix_fmt bgra -";
        }

        /// <summary>
        /// Decodes frame Index as top-down BGRA rows; null when ffmpeg finds no frame there.
        /// </summary>
        public byte[] DecodeFrame(int Index)
        {
            int ExitCode;
            byte[] Pixels = Tool("ffmpeg", DecodeArguments(Index, "-frames:v 1 "), out ExitCode);
            return Pixels.Length == Width * Height * 4 ? Pixels : null;
        }

        /// <summary>
        /// Starts one ffmpeg that decodes the frames from Index on, in order, for playing.
        /// </summary>
        public void StartStream(int Index)
        {
            EndStream();
            mStream = Start("ffmpeg", DecodeArguments(Index, ""));
            StreamIndex = Index;
        }

        /// <summary>
        /// The stream's next frame (StreamIndex, which then moves on); null at its end.
        /// </summary>
        public byte[] NextFrame()
        {
            byte[] Pixels = new byte[Width * Height * 4];
            int Read = 0;
            int Count = 1;
            while (Read < Pixels.Length && Count > 0)
            {
                Count = mStream.StandardOutput.BaseStream.Read(Pixels, Read, Pixels.Length - Read);
                Read += Count;
            }
            StreamIndex++;
            return Read == Pixels.Length ? Pixels : null;
        }

        public void EndStream()
        {
            if (mStream != null)
            {
                if (!mStream.HasExited)
                {
                    mStream.Kill();
                }
                mStream.Dispose();
                mStream = null;
            }
        }

        public bool Streaming
        {
            get { return mStream != null; }
        }

        /// <summary>
        /// Starts ffprobe or ffmpeg with its standard output to read.
        /// </summary>
        private static Process Start(string Name, string Arguments)
        {
            ProcessStartInfo Info = new ProcessStartInfo(Name, Arguments);
            Info.UseShellExecute = false;
            Info.RedirectStandardOutput = true;
            return Process.Start(Info);
        }

        /// <summary>
        /// Runs ffprobe or ffmpeg and returns what it wrote to standard output.
        /// </summary>
        private static byte[] Tool(string Name, string Arguments, out int ExitCode)
        {
            using (Process p = Start(Name, Arguments))
            {
                MemoryStream Output = new MemoryStream();
                p.StandardOutput.BaseStream.CopyTo(Output);
                p.WaitForExit();
                ExitCode = p.ExitCode;
                return Output.ToArray();
            }
        }
    }

    /// <summary>
    /// The filter graph manager: plays the file given to RenderFile through the renderer added to it.
    /// </summary>
    public class FilterGraph : IGraphBuilder, IMediaControl, IMediaSeeking, IMediaEventEx, IBasicAudio, IBasicVideo
    {
        private const int E_ABORT = unchecked((int)0x80004004);
        private WindowlessRenderer mRenderer;
        private MovieFile mMovie;
        private FilterState mState = FilterState.Stopped;
        /// <summary>
        /// Position when the clock was last started or stopped.
        /// </summary>
        private long mPosition = 0;
        private Stopwatch mClock = new Stopwatch();
        /// <summary>
        /// Ticks while running: moves the picture and finds the end of the movie.
        /// </summary>
        private Timer mTimer = new Timer();
        private Queue<EventCode> mEvents = new Queue<EventCode>();
        private IntPtr mNotifyWindow = IntPtr.Zero;
        private int mNotifyMessage;
        private IntPtr mNotifyData;

        public FilterGraph()
        {
            mTimer.Interval = 40;
            mTimer.Tick += new EventHandler(mTimer_Tick);
        }

        /// <summary>
        /// Current position in 100-ns units; it stops at the end of the movie.
        /// </summary>
        internal bool Running
        {
            get { return mState == FilterState.Running; }
        }

        internal long Position
        {
            get { return Math.Min(mMovie.Duration, mPosition + mClock.Elapsed.Ticks); }
        }

        private void mTimer_Tick(object sender, EventArgs e)
        {
            if (Position >= mMovie.Duration)
            {
                // The graph stays running, as DirectShow's does, and tells the window that the stream is complete.
                mPosition = mMovie.Duration;
                mClock.Reset();
                mTimer.Stop();
                mEvents.Enqueue(EventCode.Complete);
                Control Window = Control.FromHandle(mNotifyWindow);
                if (Window != null)
                {
                    // Posted like DirectShow's window message: it reaches the control's WndProc on the UI thread
                    // after this tick.
                    Message m = Message.Create(mNotifyWindow, mNotifyMessage, IntPtr.Zero, mNotifyData);
                    Window.BeginInvoke(new MethodInvoker(delegate { Window.WindowTarget.OnMessage(ref m); }));
                }
            }
            mRenderer.Invalidate();
        }

        #region IGraphBuilder
        public int AddFilter(IBaseFilter pFilter, string pName)
        {
            mRenderer = (WindowlessRenderer)pFilter;
            return 0;
        }

        public int RenderFile(string lpcwstrFile, string lpcwstrPlayList)
        {
            mMovie = MovieFile.Probe(lpcwstrFile);
            if (mMovie == null)
            {
                return DsError.VFW_E_UNSUPPORTED_STREAM;
            }
            mRenderer.Connect(this, mMovie);
            return 0;
        }
        #endregion

        #region IMediaControl
        public int Run()
        {
            if (mState != FilterState.Running)
            {
                mState = FilterState.Running;
                mClock.Restart();
                mTimer.Start();
            }
            return 0;
        }

        public int Pause()
        {
            return Halt(FilterState.Paused);
        }

        public int Stop()
        {
            return Halt(FilterState.Stopped);
        }

        private int Halt(FilterState State)
        {
            mMovie.EndStream();
            mPosition = Position;
            mClock.Reset();
            mTimer.Stop();
            mState = State;
            return 0;
        }

        /// <summary>
        /// State changes and seeks finish at once here, so there is nothing to wait for.
        /// </summary>
        public int GetState(int msTimeout, out FilterState pfs)
        {
            pfs = mState;
            return 0;
        }
        #endregion

        #region IMediaSeeking
        public int GetDuration(out long pDuration)
        {
            pDuration = mMovie.Duration;
            return 0;
        }

        public int GetCurrentPosition(out long pCurrent)
        {
            pCurrent = Position;
            return 0;
        }

        public int SetPositions(DsLong pCurrent, AMSeekingSeekingFlags dwCurrentFlags, DsLong pStop, AMSeekingSeekingFlags dwStopFlags)
        {
            if ((dwCurrentFlags & AMSeekingSeekingFlags.AbsolutePositioning) != 0)
            {
                mPosition = Math.Max(0, Math.Min(mMovie.Duration, pCurrent.ToInt64()));
                if (mState == FilterState.Running)
                {
                    mClock.Restart();
                    mTimer.Start();
                }
                // The new frame is shown at once, as the VMR presents it in every state.
                mRenderer.Invalidate();
            }
            return 0;
        }
        #endregion

        #region IMediaEventEx
        /// <summary>
        /// Events are queued on the UI thread, so the timeout is not waited for.
        /// </summary>
        public int GetEvent(out EventCode lEventCode, out IntPtr lParam1, out IntPtr lParam2, int msTimeout)
        {
            lParam1 = IntPtr.Zero;
            lParam2 = IntPtr.Zero;
            if (mEvents.Count == 0)
            {
                lEventCode = 0;
                return E_ABORT;
            }
            lEventCode = mEvents.Dequeue();
            return 0;
        }

        public int FreeEventParams(EventCode lEvCode, IntPtr lParam1, IntPtr lParam2)
        {
            return 0;
        }

        public int SetNotifyWindow(IntPtr hwnd, int lMsg, IntPtr lInstanceData)
        {
            mNotifyWindow = hwnd;
            mNotifyMessage = lMsg;
            mNotifyData = lInstanceData;
            return 0;
        }
        #endregion

        /// <summary>
        /// No sound is played, so the volume has nothing to change.
        /// </summary>
        public int put_Volume(int lVolume)
        {
            return 0;
        }

        public int get_AvgTimePerFrame(out double pAvgTimePerFrame)
        {
            pAvgTimePerFrame = mMovie.FrameTime;
            return 0;
        }
    }

    /// <summary>
    /// What both Video Mixing Renderers do here: windowless rendering of the frame at the graph's
    /// position into the clipping window.
    /// </summary>
    public abstract class WindowlessRenderer : IBaseFilter
    {
        private FilterGraph mGraph;
        private MovieFile mMovie;
        private IntPtr mWindow = IntPtr.Zero;
        private Rectangle mDestination;
        internal bool mLetterBox = false;
        /// <summary>
        /// The decoded frame: its index, its BGRA rows and the same as a bitmap.
        /// </summary>
        private int mFrameIndex = -1;
        private byte[] mPixels;
        private Bitmap mFrame;

        internal WindowlessRenderer()
        {
        }

        internal void Connect(FilterGraph Graph, MovieFile Movie)
        {
            mGraph = Graph;
            mMovie = Movie;
        }

        /// <summary>
        /// Repaints the clipping window, as the VMR does when it presents a frame.
        /// </summary>
        internal void Invalidate()
        {
            Control Window = Control.FromHandle(mWindow);
            if (Window != null)
            {
                Window.Invalidate();
            }
        }

        /// <summary>
        /// Decodes the frame at the graph's position unless it is the one decoded last. Past the last
        /// frame that ffmpeg finds, the previous picture stays.
        /// </summary>
        private void UpdateFrame()
        {
            // Frame times are rounded to whole units, so a seek to a frame's start time shows that frame.
            int Index = Math.Min(mMovie.FrameCount - 1, (int)(mGraph.Position / (long)Math.Round(mMovie.FrameTime * 10000000)));
            if (Index == mFrameIndex)
            {
                return;
            }
            mFrameIndex = Index;
            byte[] Pixels;
            if (mGraph.Running)
            {
                // While playing, one ffmpeg goes on decoding frames in order; a jump back or far ahead
                // starts it anew.
                if (!mMovie.Streaming || Index < mMovie.StreamIndex || Index > mMovie.StreamIndex + 50)
                {
                    mMovie.StartStream(Index);
                }
                do
                {
                    Pixels = mMovie.NextFrame();
                }
                while (Pixels != null && mMovie.StreamIndex <= Index);
            }
            else
            {
                Pixels = mMovie.DecodeFrame(Index);
            }
            if (Pixels == null && mPixels != null)
            {
                return;
            }
            int Width = mMovie.Width;
            int Height = mMovie.Height;
            mPixels = Pixels != null ? Pixels : new byte[Width * Height * 4];
            if (mFrame != null)
            {
                mFrame.Dispose();
            }
            mFrame = new Bitmap(Width, Height, PixelFormat.Format32bppRgb);
            BitmapData Data = mFrame.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            for (int y = 0; y < Height; y++)
            {
                Marshal.Copy(mPixels, y * Width * 4, Data.Scan0 + y * Data.Stride, Width * 4);
            }
            mFrame.UnlockBits(Data);
        }

        public int GetNativeVideoSize(out int lpWidth, out int lpHeight, out int lpARWidth, out int lpARHeight)
        {
            lpWidth = lpARWidth = mMovie.Width;
            lpHeight = lpARHeight = mMovie.Height;
            return 0;
        }

        public int SetVideoPosition(DsRect lpSRCRect, DsRect lpDSTRect)
        {
            mDestination = Rectangle.FromLTRB(lpDSTRect.left, lpDSTRect.top, lpDSTRect.right, lpDSTRect.bottom);
            return 0;
        }

        public int SetVideoClippingWindow(IntPtr hwnd)
        {
            mWindow = hwnd;
            return 0;
        }

        /// <summary>
        /// Draws the frame into the destination rectangle, letterboxed in black when asked.
        /// </summary>
        public int RepaintVideo(IntPtr hwnd, IntPtr hdc)
        {
            UpdateFrame();
            Rectangle Picture = mDestination;
            if (mLetterBox)
            {
                double Scale = Math.Min((double)mDestination.Width / mMovie.Width, (double)mDestination.Height / mMovie.Height);
                Picture.Width = (int)(mMovie.Width * Scale);
                Picture.Height = (int)(mMovie.Height * Scale);
                Picture.X += (mDestination.Width - Picture.Width) / 2;
                Picture.Y += (mDestination.Height - Picture.Height) / 2;
            }
            using (Graphics g = Graphics.FromHdc(hdc))
            {
                g.FillRectangle(Brushes.Black, mDestination);
                g.DrawImage(mFrame, Picture);
            }
            return 0;
        }

        /// <summary>
        /// The frame as a packed DIB: a BITMAPINFOHEADER, then 32-bit rows bottom-up. The caller frees
        /// it with Marshal.FreeCoTaskMem.
        /// </summary>
        public int GetCurrentImage(out IntPtr lpDib)
        {
            UpdateFrame();
            int Width = mMovie.Width;
            int Height = mMovie.Height;
            lpDib = Marshal.AllocCoTaskMem(40 + mPixels.Length);
            Marshal.Copy(new byte[40], 0, lpDib, 40);
            Marshal.WriteInt32(lpDib, 0, 40);
            Marshal.WriteInt32(lpDib, 4, Width);
            Marshal.WriteInt32(lpDib, 8, Height);
            Marshal.WriteInt16(lpDib, 12, 1);
            Marshal.WriteInt16(lpDib, 14, 32);
            Marshal.WriteInt32(lpDib, 20, mPixels.Length);
            for (int y = 0; y < Height; y++)
            {
                Marshal.Copy(mPixels, y * Width * 4, lpDib + 40 + (Height - 1 - y) * Width * 4, Width * 4);
            }
            return 0;
        }
    }

    /// <summary>
    /// The VMR-7; windowless is the only mode rendered here.
    /// </summary>
    public class VideoMixingRenderer : WindowlessRenderer, IVMRFilterConfig, IVMRWindowlessControl
    {
        public int SetRenderingMode(VMRMode Mode)
        {
            return 0;
        }

        public int SetAspectRatioMode(VMRAspectRatioMode AspectRatioMode)
        {
            mLetterBox = AspectRatioMode == VMRAspectRatioMode.LetterBox;
            return 0;
        }
    }

    /// <summary>
    /// The VMR-9; windowless is the only mode rendered here.
    /// </summary>
    public class VideoMixingRenderer9 : WindowlessRenderer, IVMRFilterConfig9, IVMRWindowlessControl9
    {
        public int SetRenderingMode(VMR9Mode Mode)
        {
            return 0;
        }

        public int SetAspectRatioMode(VMR9AspectRatioMode mode)
        {
            mLetterBox = mode == VMR9AspectRatioMode.LetterBox;
            return 0;
        }
    }
}

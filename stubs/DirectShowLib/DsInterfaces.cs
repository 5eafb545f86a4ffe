// Stand-in for the DirectShowLib interop library (Windows DirectShow), which this machine does not
// have. It holds only the types and members that ImageGrabberII's Graph and VMRGraph call, under the
// library's names and signatures, so that on Windows the real library can take its place.
// The interfaces here are plain .NET interfaces, not COM ones; the classes in DsFilters.cs do the
// work with ffprobe and ffmpeg. Everything else of DirectShow (other filters, pins, clocks, sound) is
// left out.
using System;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    #region Enums
    /// <summary>
    /// State of a filter graph.
    /// </summary>
    public enum FilterState
    {
        Stopped = 0,
        Paused = 1,
        Running = 2
    }

    /// <summary>
    /// Event codes a graph queues; only the end of the stream is raised here.
    /// </summary>
    public enum EventCode
    {
        Complete = 0x01
    }

    /// <summary>
    /// How IMediaSeeking.SetPositions treats each position.
    /// </summary>
    [Flags]
    public enum AMSeekingSeekingFlags
    {
        NoPositioning = 0x00,
        AbsolutePositioning = 0x01
    }

    /// <summary>
    /// Rendering modes of the VMR-7.
    /// </summary>
    public enum VMRMode
    {
        Windowed = 0x01,
        Windowless = 0x02
    }

    /// <summary>
    /// Rendering modes of the VMR-9.
    /// </summary>
    public enum VMR9Mode
    {
        Windowed = 0x01,
        Windowless = 0x02
    }

    /// <summary>
    /// Whether the VMR-7 keeps the picture's aspect ratio inside the destination rectangle.
    /// </summary>
    public enum VMRAspectRatioMode
    {
        None = 0,
        LetterBox = 1
    }

    /// <summary>
    /// Whether the VMR-9 keeps the picture's aspect ratio inside the destination rectangle.
    /// </summary>
    public enum VMR9AspectRatioMode
    {
        None = 0,
        LetterBox = 1
    }
    #endregion

    #region Structures
    /// <summary>
    /// A 64-bit position passed by reference, as IMediaSeeking wants it.
    /// </summary>
    public class DsLong
    {
        private long mValue;

        public DsLong(long Value)
        {
            mValue = Value;
        }

        public long ToInt64()
        {
            return mValue;
        }
    }

    /// <summary>
    /// A Win32 RECT.
    /// </summary>
    public class DsRect
    {
        public int left;
        public int top;
        public int right;
        public int bottom;

        public DsRect(int left, int top, int right, int bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }
    }

    /// <summary>
    /// Turns failed HRESULTs into exceptions.
    /// </summary>
    public static class DsError
    {
        /// <summary>
        /// RenderFile's failure for a file that cannot be played.
        /// </summary>
        internal const int VFW_E_UNSUPPORTED_STREAM = unchecked((int)0x80040265);

        /// <summary>
        /// Throws a COMException for a failure code (negative HRESULT); success codes pass.
        /// </summary>
        public static void ThrowExceptionForHR(int hr)
        {
            if (hr < 0)
            {
                string Text = hr == VFW_E_UNSUPPORTED_STREAM ? "Cannot play back the file. The format is not supported." : "DirectShow error 0x" + hr.ToString("X8") + ".";
                throw new COMException(Text, hr);
            }
        }
    }
    #endregion

    #region Interfaces
    /// <summary>
    /// A filter that can be added to a graph.
    /// </summary>
    public interface IBaseFilter
    {
    }

    public interface IGraphBuilder
    {
        int AddFilter(IBaseFilter pFilter, string pName);
        int RenderFile(string lpcwstrFile, string lpcwstrPlayList);
    }

    public interface IMediaControl
    {
        int Run();
        int Pause();
        int Stop();
        int GetState(int msTimeout, out FilterState pfs);
    }

    public interface IMediaSeeking
    {
        int GetDuration(out long pDuration);
        int GetCurrentPosition(out long pCurrent);
        int SetPositions(DsLong pCurrent, AMSeekingSeekingFlags dwCurrentFlags, DsLong pStop, AMSeekingSeekingFlags dwStopFlags);
    }

    public interface IMediaEventEx
    {
        int GetEvent(out EventCode lEventCode, out IntPtr lParam1, out IntPtr lParam2, int msTimeout);
        int FreeEventParams(EventCode lEvCode, IntPtr lParam1, IntPtr lParam2);
        int SetNotifyWindow(IntPtr hwnd, int lMsg, IntPtr lInstanceData);
    }

    public interface IBasicAudio
    {
        int put_Volume(int lVolume);
    }

    public interface IBasicVideo
    {
        int get_AvgTimePerFrame(out double pAvgTimePerFrame);
    }

    public interface IVMRFilterConfig
    {
        int SetRenderingMode(VMRMode Mode);
    }

    public interface IVMRFilterConfig9
    {
        int SetRenderingMode(VMR9Mode Mode);
    }

    public interface IVMRWindowlessControl
    {
        int GetNativeVideoSize(out int lpWidth, out int lpHeight, out int lpARWidth, out int lpARHeight);
        int SetVideoPosition(DsRect lpSRCRect, DsRect lpDSTRect);
        int SetVideoClippingWindow(IntPtr hwnd);
        int RepaintVideo(IntPtr hwnd, IntPtr hdc);
        int GetCurrentImage(out IntPtr lpDib);
        int SetAspectRatioMode(VMRAspectRatioMode AspectRatioMode);
    }

    public interface IVMRWindowlessControl9
    {
        int GetNativeVideoSize(out int lpWidth, out int lpHeight, out int lpARWidth, out int lpARHeight);
        int SetVideoPosition(DsRect lpSRCRect, DsRect lpDSTRect);
        int SetVideoClippingWindow(IntPtr hwnd);
        int RepaintVideo(IntPtr hwnd, IntPtr hdc);
        int GetCurrentImage(out IntPtr lpDib);
        int SetAspectRatioMode(VMR9AspectRatioMode mode);
    }
    #endregion
}

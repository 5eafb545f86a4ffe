using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using DirectShowLib;

namespace ImageGrabberII
{
    /// <summary>
    /// A Graph that renders through the Video Mixing Renderer, the VMR-7 or the VMR-9 as
    /// GeneralSettings.UseVMR7 chooses, windowless in the event window.
    /// </summary>
    internal class VMRGraph : Graph
    {
        /// <summary>
        /// The renderer's windowless control: one of the two is set.
        /// </summary>
        private IVMRWindowlessControl mWindowless7 = null;
        private IVMRWindowlessControl9 mWindowless9 = null;

        public VMRGraph(string Filename) : base(Filename)
        {
        }

        /// <summary>
        /// Order matters: the rendering mode must be set before the renderer's pins are connected,
        /// and the windowless control works only once the mode is windowless. Exactly one of the
        /// two fields ends up set.
        /// </summary>
        protected override void AddRenderer(IGraphBuilder GraphBuilder, IntPtr Window)
        {
            if (GeneralSettings.UseVMR7)
            {
                IBaseFilter Renderer = (IBaseFilter)new VideoMixingRenderer();
                DsError.ThrowExceptionForHR(GraphBuilder.AddFilter(Renderer, "Video Mixing Renderer"));
                DsError.ThrowExceptionForHR(((IVMRFilterConfig)Renderer).SetRenderingMode(VMRMode.Windowless));
                mWindowless7 = (IVMRWindowlessControl)Renderer;
                DsError.ThrowExceptionForHR(mWindowless7.SetVideoClippingWindow(Window));
                DsError.ThrowExceptionForHR(mWindowless7.SetAspectRatioMode(VMRAspectRatioMode.LetterBox));
            }
            else
            {
                IBaseFilter Renderer = (IBaseFilter)new VideoMixingRenderer9();
                DsError.ThrowExceptionForHR(GraphBuilder.AddFilter(Renderer, "Video Mixing Renderer 9"));
                DsError.ThrowExceptionForHR(((IVMRFilterConfig9)Renderer).SetRenderingMode(VMR9Mode.Windowless));
                mWindowless9 = (IVMRWindowlessControl9)Renderer;
                DsError.ThrowExceptionForHR(mWindowless9.SetVideoClippingWindow(Window));
                DsError.ThrowExceptionForHR(mWindowless9.SetAspectRatioMode(VMR9AspectRatioMode.LetterBox));
            }
        }

        public override void Resize(int Width, int Height)
        {
            DsRect Destination = new DsRect(0, 0, Width, Height);
            // Every method below requires AddRenderer to have run first; otherwise the else branch
            // calls through a null mWindowless9.
            if (mWindowless7 != null)
            {
                // A null source rectangle takes the whole frame, and LetterBox then fits it inside
                // Destination.
                DsError.ThrowExceptionForHR(mWindowless7.SetVideoPosition(null, Destination));
            }
            else
            {
                DsError.ThrowExceptionForHR(mWindowless9.SetVideoPosition(null, Destination));
            }
        }

        public override void Redraw(IntPtr hwnd, IntPtr hdc)
        {
            if (mWindowless7 != null)
            {
                DsError.ThrowExceptionForHR(mWindowless7.RepaintVideo(hwnd, hdc));
            }
            else
            {
                DsError.ThrowExceptionForHR(mWindowless9.RepaintVideo(hwnd, hdc));
            }
        }

        public override Point GetSize()
        {
            int Width, Height, ARWidth, ARHeight;
            if (mWindowless7 != null)
            {
                DsError.ThrowExceptionForHR(mWindowless7.GetNativeVideoSize(out Width, out Height, out ARWidth, out ARHeight));
            }
            else
            {
                DsError.ThrowExceptionForHR(mWindowless9.GetNativeVideoSize(out Width, out Height, out ARWidth, out ARHeight));
            }
            // This is the native pixel size only; the aspect-ratio values are dropped.
            return new Point(Width, Height);
        }

        public override Bitmap GetCurrentBitmap()
        {
            IntPtr Dib;
            if (mWindowless7 != null)
            {
                DsError.ThrowExceptionForHR(mWindowless7.GetCurrentImage(out Dib));
            }
            else
            {
                DsError.ThrowExceptionForHR(mWindowless9.GetCurrentImage(out Dib));
            }
            try
            {
                // A packed DIB: a BITMAPINFOHEADER (biSize, biWidth, biHeight, ...), then 32-bit rows
                // from the bottom up, read here from the last one with a negative stride.
                int HeaderSize = Marshal.ReadInt32(Dib, 0);
                int Width = Marshal.ReadInt32(Dib, 4);
                int Height = Marshal.ReadInt32(Dib, 8);
                // With Width 640 and Height 480, the stride is -2560 and the first row read starts
                // 479 * 2560 bytes past the header.
                using (Bitmap Rows = new Bitmap(Width, Height, -Width * 4, PixelFormat.Format32bppRgb, Dib + HeaderSize + (Height - 1) * Width * 4))
                {
                    // Rows only wraps Dib, which the finally block frees, so the pixels are copied
                    // into a Bitmap that owns its memory.
                    return new Bitmap(Rows);
                }
            }
            finally
            {
                // The caller owns the buffer that GetCurrentImage returns.
                Marshal.FreeCoTaskMem(Dib);
            }
        }
    }
}

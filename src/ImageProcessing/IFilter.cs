/*
 * Declares a contract for filters that take a source bitmap and return a bitmap.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace ImageGrabberII.ImageProcessing
{
    interface IFilter
    {
        Bitmap Apply(Bitmap Src);
    }
}

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace ImageGrabberII
{
    /// <summary>
    /// Draws a contact sheet of grabbed frames, or one labelled frame, and saves it as a JPEG.
    /// </summary>
    internal class Thumbnailer : IDisposable
    {
        private Bitmap mImage;

        #region Constructors

        /// <summary>
        /// The sheet: ColumnCount tiles a row in as many rows as needed, with the details in a
        /// band above or below the tiles.
        /// </summary>
        public Thumbnailer(MediaInfo pInfo, Options pOptions, ArrayList pScreenshots, ArrayList pLabels, InterpolationMode pMode)
        {
            Bitmap lvFirst = (Bitmap)pScreenshots[0];
            int lvTileWidth = pOptions.TileWidth;
            int lvTileHeight = pOptions.TileHeight;
            if (pOptions.AutoFitTiles)
            {
                // Frames of one movie share a size, so the first one gives every tile's height.
                lvTileHeight = lvTileWidth * lvFirst.Height / lvFirst.Width;
            }
            int lvRows = (pScreenshots.Count + pOptions.ColumnCount - 1) / pOptions.ColumnCount;
            int lvWidth = pOptions.ColumnCount * lvTileWidth + (pOptions.ColumnCount + 1) * pOptions.GapWidth;
            int lvHeight = lvRows * lvTileHeight + (lvRows + 1) * pOptions.GapHeight;

            string lvDetails = DetailText(pOptions.DetailText, pInfo);
            Size lvDetailSize = Size.Empty;
            int lvBand = 0;
            if (pOptions.Details)
            {
                using (Bitmap lvMeasure = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(lvMeasure))
                {
                    lvDetailSize = Size.Ceiling(g.MeasureString(lvDetails, pOptions.DetailFont));
                }
                // The band holds the text and one more gap between it and the tiles.
                lvBand = lvDetailSize.Height + pOptions.GapHeight;
            }
            bool lvTop = pOptions.DetailPosition < 2;

            mImage = new Bitmap(lvWidth, lvHeight + lvBand);
            using (Graphics g = Graphics.FromImage(mImage))
            {
                g.Clear(pOptions.BackColor);
                if (pOptions.BackgroundImage != "")
                {
                    using (System.Drawing.Image lvBack = System.Drawing.Image.FromFile(pOptions.BackgroundImage))
                    {
                        g.DrawImage(lvBack, 0, 0, mImage.Width, mImage.Height);
                    }
                }

                if (pOptions.Details)
                {
                    // Left corners (0, 2) put the text at the left gap, right ones (1, 3) at the right.
                    int x = pOptions.DetailPosition % 2 == 0 ? pOptions.GapWidth : lvWidth - pOptions.GapWidth - lvDetailSize.Width;
                    int y = lvTop ? pOptions.GapHeight : lvHeight;
                    using (Brush lvBrush = new SolidBrush(pOptions.DetailFontColor))
                    {
                        g.DrawString(lvDetails, pOptions.DetailFont, lvBrush, x, y);
                    }
                }

                int lvTilesTop = lvTop ? lvBand : 0;
                g.InterpolationMode = pMode;
                using (Brush lvShadow = new SolidBrush(Color.FromArgb(pOptions.ShadowIntensity * 255 / 100, Color.Black)))
                {
                    for (int n = 0; n < pScreenshots.Count; n++)
                    {
                        Rectangle lvTile = new Rectangle(
                            pOptions.GapWidth + (n % pOptions.ColumnCount) * (lvTileWidth + pOptions.GapWidth),
                            lvTilesTop + pOptions.GapHeight + (n / pOptions.ColumnCount) * (lvTileHeight + pOptions.GapHeight),
                            lvTileWidth, lvTileHeight);
                        if (pOptions.DropShadow)
                        {
                            Rectangle lvShadowRect = lvTile;
                            lvShadowRect.Offset(pOptions.OffsetX, pOptions.OffsetY);
                            g.FillRectangle(lvShadow, lvShadowRect);
                        }
                        g.DrawImage((Bitmap)pScreenshots[n], lvTile);
                        DrawLabel(g, (string)pLabels[n], lvTile, pOptions);
                    }
                }
            }
        }

        /// <summary>
        /// One frame at its own size, labelled as the sheet labels its tiles, by the saved options.
        /// </summary>
        public Thumbnailer(MediaInfo pInfo, Bitmap pScreenshot, string pLabel)
        {
            Options lvOptions = new Options();
            lvOptions.LoadOptions();
            mImage = new Bitmap(pScreenshot);
            using (Graphics g = Graphics.FromImage(mImage))
            {
                DrawLabel(g, pLabel, new Rectangle(0, 0, mImage.Width, mImage.Height), lvOptions);
            }
        }

        #endregion

        /// <summary>
        /// The sheet or frame as drawn, for the preview.
        /// </summary>
        public Bitmap Image
        {
            get { return mImage; }
        }

        #region Methods

        /// <summary>
        /// Writes the image as a JPEG at GeneralSettings.JpegQuality. The file is opened here
        /// rather than by libgdiplus, so MONO_IOMAP also maps the "\" in SaveAll's paths.
        /// </summary>
        public void Save(string pFile)
        {
            ImageCodecInfo lvJpeg = null;
            foreach (ImageCodecInfo lvCodec in ImageCodecInfo.GetImageEncoders())
            {
                if (lvCodec.FormatID == ImageFormat.Jpeg.Guid)
                {
                    lvJpeg = lvCodec;
                }
            }
            EncoderParameters lvParams = new EncoderParameters(1);
            lvParams.Param[0] = new EncoderParameter(Encoder.Quality, GeneralSettings.JpegQuality);
            using (FileStream lvStream = new FileStream(pFile, FileMode.Create))
            {
                mImage.Save(lvStream, lvJpeg, lvParams);
            }
        }

        public void Dispose()
        {
            mImage.Dispose();
        }

        /// <summary>
        /// Replaces the placeholders of frmOptions' legend with the movie's values.
        /// </summary>
        internal static string DetailText(string pText, MediaInfo pInfo)
        {
            return pText
                .Replace("[FILE_NAME]", pInfo.FileName)
                .Replace("[FILE_SIZE]", pInfo.FileSize)
                .Replace("[DURATION]", pInfo.Duration)
                .Replace("[WIDTH]", pInfo.Width)
                .Replace("[HEIGHT]", pInfo.Height)
                .Replace("[ASPECT_RATIO]", pInfo.AspectRatio)
                .Replace("[FPS]", pInfo.FPS)
                .Replace("[VIDEO_BITRATE]", pInfo.VideoBitrate)
                .Replace("[VIDEO_CODEC]", pInfo.VideoCodec)
                .Replace("[AUDIO_CHANNELS]", pInfo.AudioChannels)
                .Replace("[AUDIO_BITRATE]", pInfo.AudioBitrate)
                .Replace("[AUDIO_SAMPLERATE]", pInfo.SampleRate)
                .Replace("[AUDIO_CODEC]", pInfo.AudioCodec);
        }

        /// <summary>
        /// Draws pLabel in the InfoPositions corner of pTile, when labels are on.
        /// </summary>
        private static void DrawLabel(Graphics g, string pLabel, Rectangle pTile, Options pOptions)
        {
            if (!pOptions.Labels) return;

            SizeF lvSize = g.MeasureString(pLabel, pOptions.InfoFont);
            // Corners 0 and 2 are at the left, 0 and 1 at the top.
            float x = pOptions.InfoPositions % 2 == 0 ? pTile.Left : pTile.Right - lvSize.Width;
            float y = pOptions.InfoPositions < 2 ? pTile.Top : pTile.Bottom - lvSize.Height;
            using (Brush lvBrush = new SolidBrush(pOptions.InfoFontColor))
            {
                g.DrawString(pLabel, pOptions.InfoFont, lvBrush, x, y);
            }
        }

        #endregion
    }
}

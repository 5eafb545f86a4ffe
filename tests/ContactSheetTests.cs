/*
 * Checks contact sheets from end to end: how Thumbnailer lays out tiles and the detail band from
 * Options, how detail placeholders take a movie's values, how Options come back from the registry,
 * and how frmMain saves the previewed sheet, each grabbed frame, and a batch of sheets. Modal
 * forms are answered by Dialogs.WhenShown handlers armed before the call that opens them, and
 * private members are reached through Priv. Options persist between tests, so several tests save a
 * fresh Options before or after their work to put the defaults back for the rest.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ImageGrabberII.Tests
{
    public class ContactSheetTests
    {
        /// <summary>
        /// Sets 3 columns, autofit and details at the bottom right, then clicks OK.
        /// </summary>
        private static void AnswerOptions()
        {
            // This only arms a handler; the caller must then click the button that opens the modal
            // frmOptions, and the handler answers that dialog once it is shown.
            Dialogs.WhenShown("frmOptions", f =>
            {
                Priv.Get<NumericUpDown>(f, "numColumns").Value = 3;
                Priv.Get<CheckBox>(f, "chkKeepRatio").Checked = true;
                Priv.Get<ComboBox>(f, "lstDetailPosition").SelectedIndex = 3;
                Priv.Click(f, "btnOK_Click");
            });
        }

        [Fact]
        public void SheetLayoutFollowsOptions()
        {
            string folder = TestMovie.NewFolder();
            // The 2 s, 160 x 120 movie only supplies the details; the tiles come from the six 160
            // x 90 red frames built below.
            MediaInfo info = new MediaInfo(TestMovie.Make(Path.Combine(folder, "a.avi"), 2, 160, 120));
            ArrayList frames = new ArrayList();
            ArrayList labels = new ArrayList();
            // Six frames give two rows at either column count: 5 + 1 with the default 5 columns, 3
            // + 3 with 3 columns.
            for (int i = 0; i < 6; i++)
            {
                Bitmap frame = new Bitmap(160, 90);
                using (Graphics g = Graphics.FromImage(frame))
                {
                    g.Clear(Color.Red);
                }
                frames.Add(frame);
                labels.Add("00:00:01");
            }
            Options options = new Options();
            // The band height measured on the first sheet is reused on the second, which checks
            // that the band keeps its height when it moves below the tiles.
            int band;
            using (Thumbnailer t = new Thumbnailer(info, options, frames, labels, InterpolationMode.Bilinear))
            {
                // Details at the top: a band above 2 rows of 5 tiles, each shadowed.
                band = t.Image.Height - (2 * 111 + 3 * 10);
                // Five 148 px tiles with a 10 px gap at each outer side and between each pair: 740
                // + 60 = 800.
                Assert.Equal(5 * 148 + 6 * 10, t.Image.Width);
                // A band taller than one gap shows the details really take room above the tiles.
                Assert.True(band > 10);
                // The first tile starts 10 px right of the left edge and 10 px below the band, so
                // (15, band + 15) lies 5 px inside it and shows the frame's red.
                Assert.Equal(Color.Red.ToArgb(), t.Image.GetPixel(15, band + 15).ToArgb());
                // x = 159 is the first pixel right of the first tile; a red channel under 200
                // shows shadow there, not the tile's full red.
                Assert.True(t.Image.GetPixel(10 + 148 + 1, band + 15).R < 200);
            }
            // Fitting keeps the frames' own shape: 148 × 90 / 160 = 83.25, which gives tiles 83 px
            // high.
            options.ColumnCount = 3;
            options.AutoFitTiles = true;
            options.DetailPosition = 3;
            using (Thumbnailer t = new Thumbnailer(info, options, frames, labels, InterpolationMode.Bilinear))
            {
                // Tiles 148 x 83 from the top, the band below them.
                Assert.Equal(new Size(3 * 148 + 4 * 10, 2 * 83 + 3 * 10 + band), t.Image.Size);
                // With the band below, the first tile starts at the top margin, so (15, 15) falls
                // inside it.
                Assert.Equal(Color.Red.ToArgb(), t.Image.GetPixel(15, 15).ToArgb());
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void DetailPlaceholdersTakeTheMoviesValues()
        {
            string folder = TestMovie.NewFolder();
            MediaInfo info = new MediaInfo(TestMovie.Make(Path.Combine(folder, "a.avi"), 2, 160, 120));
            // Each placeholder is replaced in place, and text around it, here the x, stays as it
            // is.
            Assert.Equal("160x120", Thumbnailer.DetailText("[WIDTH]x[HEIGHT]", info));
            // All eleven placeholders in this string are replaced, since no opening bracket is
            // left; the values themselves are not checked.
            Assert.DoesNotContain("[", Thumbnailer.DetailText("[FILE_NAME][FILE_SIZE][DURATION][ASPECT_RATIO][FPS][VIDEO_BITRATE][VIDEO_CODEC][AUDIO_CHANNELS][AUDIO_BITRATE][AUDIO_SAMPLERATE][AUDIO_CODEC]", info));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void OptionsAreSavedAndLoadedBack()
        {
            Options options = new Options();
            options.ColumnCount = 3;
            options.AutoFitTiles = true;
            options.BackColor = Color.FromArgb(1, 2, 3);
            options.InfoFont = new Font(FontFamily.GenericSerif, 12, FontStyle.Bold);
            options.DetailText = "[FPS]";
            // The values go to the current user's registry key, the same key the test writes to
            // directly below.
            options.SaveOptions();
            // A second, fresh Options shows the values come back from storage and not from the
            // first object.
            Options loaded = new Options();
            loaded.LoadOptions();
            Assert.Equal(3, loaded.ColumnCount);
            Assert.True(loaded.AutoFitTiles);
            // Colours are compared by ARGB value, because Color equality also compares how the
            // colour was made, not just its value.
            Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), loaded.BackColor.ToArgb());
            // Only name and style of the font are checked; its size is not.
            Assert.Equal(options.InfoFont.Name, loaded.InfoFont.Name);
            Assert.Equal(FontStyle.Bold, loaded.InfoFont.Style);
            Assert.Equal("[FPS]", loaded.DetailText);

            // A value of the wrong kind reads as its default.
            Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\FENVORA\IMAGE GRABBER II.NET\OPTIONS", "Columns", "three");
            // Loading over an object that already holds 3 columns gives the default 5, so a value
            // that cannot be read replaces the old one rather than being skipped.
            loaded.LoadOptions();
            Assert.Equal(5, loaded.ColumnCount);
            // Saving a fresh Options puts the defaults back for the other tests.
            new Options().SaveOptions();
        }

        [Fact]
        public void SaveFileWritesThePreviewedSheet()
        {
            // Starts from the defaults, so the first preview has 5 columns.
            new Options().SaveOptions();
            string folder = TestMovie.NewFolder();
            string file = Path.Combine(folder, "sheet.jpg");
            // With no folder saved Mono's save dialog starts on the Desktop, and where that is missing
            // it shows a message that nothing answers here.
            GeneralSettings.SaveFile = Path.GetTempPath();
            frmMain main = new frmMain();
            main.Show();
            main.OpenMovie(TestMovie.Make(Path.Combine(folder, "a.avi"), 4, 160, 120), true);
            // Six frames, as in the layout test, so widths can be checked against the same
            // numbers.
            main.GrabScreenshots(6);
            Size shown = Size.Empty;
            Size changed = Size.Empty;
            // mnuSave_Click opens frmPreview modally, so everything in this handler runs before
            // that click returns and the assertions below see its results.
            Dialogs.WhenShown("frmPreview", f =>
            {
                shown = Priv.Get<ScrollablePic>(f, "picPreview").Image.Size;
                // Armed first, then the Options button opens the dialog it answers and the preview
                // is rebuilt from the new options.
                AnswerOptions();
                Priv.Click(f, "btnOptions_Click");
                // Read after the Options dialog has closed, so this is the sheet rebuilt with 3
                // columns.
                changed = Priv.Get<ScrollablePic>(f, "picPreview").Image.Size;
                // Defaults, then Cancel and Yes to discarding, keeps the options as they were.
                Timer discard = null;
                Dialogs.WhenShown("frmOptions", o =>
                {
                    // Armed inside the options dialog so it catches only the discard question that
                    // Cancel asks after Defaults has changed the values.
                    discard = Dialogs.WhenShown("MessageBoxForm", m => m.DialogResult = DialogResult.Yes);
                    Priv.Click(o, "btnDefaults_Click");
                    Priv.Click(o, "btnCancel_Click");
                });
                Priv.Click(f, "btnOptions_Click");
                // Stops the message-box watcher after the options dialog has gone, so it stops
                // watching for message boxes.
                discard.Dispose();
                // Armed before Save opens the file dialog, which then receives the sheet's path.
                Dialogs.AnswerFileDialog(file);
                Priv.Click(f, "btnSave_Click");
            });
            Priv.Click(main, "mnuSave_Click");

            // The sheet as first shown has the default 5 columns: 5 × 148 + 6 × 10 = 800.
            Assert.Equal(5 * 148 + 6 * 10, shown.Width);
            // After the options change: 3 × 148 + 4 × 10 = 484.
            Assert.Equal(3 * 148 + 4 * 10, changed.Width);
            using (Image saved = Image.FromFile(file))
            {
                // The saved file matches the sheet after Options, so the cancelled Defaults left
                // the 3-column layout in place.
                Assert.Equal(changed, saved.Size);
            }
            // The remembered save folder becomes the folder of the chosen file, replacing the
            // temporary folder set above.
            Assert.Equal(folder, GeneralSettings.SaveFile);
            // Saving the sheet clears the flag for unsaved frames.
            Assert.False(Priv.Get<bool>(main, "mThumbsChanged"));
            main.CloseMovie();
            main.Close();
            main.Dispose();
            new Options().SaveOptions();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SaveIndividualFilesNamesEachFrameAfterItsLabel()
        {
            string folder = TestMovie.NewFolder();
            // A separate subfolder, so the listing below holds only the saved frames and not the
            // movie.
            string output = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
            frmMain main = new frmMain();
            main.Show();
            main.OpenMovie(TestMovie.Make(Path.Combine(folder, "a.avi"), 2, 160, 120), true);
            // Frames near 0.5, 1 and 1.5 s: labels 00:00:00, 00:00:01 and 00:00:01.
            main.GrabScreenshots(3);
            Priv.Call(main, "SaveAll", output);

            // Sorting the names makes the check independent of the order GetFiles returns.
            string[] names = Array.ConvertAll(Directory.GetFiles(output), Path.GetFileName);
            Array.Sort(names);
            // Colons become underscores, the extension is .JPG, and the second frame labelled
            // 00:00:01 gets _0 added so it does not overwrite the first.
            Assert.Equal(new[] { "00_00_00.JPG", "00_00_01.JPG", "00_00_01_0.JPG" }, names);
            using (Image saved = Image.FromFile(Path.Combine(output, "00_00_01_0.JPG")))
            {
                // Single frames keep the movie's 160 x 120 size instead of the 148 px width of a
                // sheet tile.
                Assert.Equal(new Size(160, 120), saved.Size);
            }
            main.CloseMovie();
            main.Close();
            main.Dispose();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void BatchWritesOneSheetPerMovie()
        {
            // Starts from the defaults, so movie a gets the default 5 columns.
            new Options().SaveOptions();
            string folder = TestMovie.NewFolder();
            string output = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
            string[] movies = { TestMovie.Make(Path.Combine(folder, "a.avi"), 2, 160, 120), TestMovie.Make(Path.Combine(folder, "b.avi"), 2, 160, 120) };
            frmMain main = new frmMain();
            main.Show();
            Dialogs.WhenShown("frmBatch", f =>
            {
                // Setting the label text directly chooses the output folder without a folder
                // dialog.
                Priv.Get<Label>(f, "lblDirectory").Text = output;
                // Answers the number-of-tiles input with 4; it must be armed before btnTiles opens
                // it, and both movies end up with 4 tiles, as the sizes below show.
                Dialogs.WhenShown("frmInput", input =>
                {
                    Priv.Get<TextBox>(input, "txtValue").Text = "4";
                    Priv.Click(input, "btnOK_Click");
                });
                Priv.Click(f, "btnTiles_Click");
                // Only b is selected when Options is clicked, so b gets its own 3 columns while a
                // keeps the 5 of the saved defaults.
                Priv.Get<ListView>(f, "lstFiles").Items[1].Selected = true;
                AnswerOptions();
                Priv.Click(f, "btnOptions_Click");
                Priv.Click(f, "btnStart_Click");
            });
            // The cast to object hands the string array over as OpenBatch's single argument rather
            // than as the argument list itself.
            Priv.Call(main, "OpenBatch", (object)movies);

            // a: 4 tiles in one row of 5 columns; b: its own 3 columns, 2 rows.
            using (Image a = Image.FromFile(Path.Combine(output, "a.jpg")))
            using (Image b = Image.FromFile(Path.Combine(output, "b.jpg")))
            {
                // a's 4 tiles fit in one row of 5 columns, so the sheet is as wide as a full row.
                Assert.Equal(5 * 148 + 6 * 10, a.Width);
                Assert.Equal(3 * 148 + 4 * 10, b.Width);
                // Both sheets have the same detail band, so the height difference is b's second
                // row: a tile 148 × 120 / 160 = 111 px high plus one 10 px gap.
                Assert.Equal(111 + 10, b.Height - a.Height);
            }
            main.Close();
            main.Dispose();
            new Options().SaveOptions();
            Directory.Delete(folder, true);
        }
    }
}

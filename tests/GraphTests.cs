/*
 * Works a generated movie through frmMain the way a user would, calling toolbar and menu handlers
 * through Priv, and checks the graph's position and state, the grabbed frames and the picture
 * VideoCtrl paints. Positions are in 100 ns units, so 10,000,000 is one second. The helpers open a
 * movie with playing on or off, compare painted pictures by sampling, and arm handlers for modal
 * dialogs before the action that raises them. Close clears the grabbed frames first so that
 * closing does not stop on the question about unsaved frames.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ImageGrabberII.Tests
{
    /// <summary>
    /// Opening, playing, stepping and grabbing a movie through frmMain.
    /// </summary>
    public class GraphTests
    {
        private static frmMain Open(string movie, bool play)
        {
            // PlayMoviesWhenOpened decides whether OpenMovie starts playback, so it is changed
            // only around the open and then restored.
            bool setting = GeneralSettings.PlayMoviesWhenOpened;
            GeneralSettings.PlayMoviesWhenOpened = play;
            frmMain main = new frmMain();
            main.Show();
            Assert.True(main.OpenMovie(movie, false));
            GeneralSettings.PlayMoviesWhenOpened = setting;
            return main;
        }

        private static void Button(frmMain main, string button)
        {
            // Calls the toolbar's click handler with the named button, as if that button were
            // pressed.
            Priv.Call(main, "barMain_ButtonClick", null, new ToolBarButtonClickEventArgs(Priv.Get<ToolBarButton>(main, button)));
        }

        private static void Wait(int ms)
        {
            // Pumps the message loop while waiting, so timers and queued events are handled; a
            // plain Sleep would hold them back.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// What the video control paints.
        /// </summary>
        private static Bitmap Shown(frmMain main)
        {
            VideoCtrl video = Priv.Get<VideoCtrl>(main, "vidMain");
            Bitmap shot = new Bitmap(video.Width, video.Height);
            // DrawToBitmap captures what the control paints at its current size.
            video.DrawToBitmap(shot, new Rectangle(0, 0, video.Width, video.Height));
            return shot;
        }

        private static bool Same(Bitmap a, Bitmap b)
        {
            // Samples every third pixel in each direction to keep GetPixel calls down, so a
            // difference that falls between samples goes unseen.
            for (int y = 0; y < a.Height; y += 3)
            {
                for (int x = 0; x < a.Width; x += 3)
                {
                    if (a.GetPixel(x, y).ToArgb() != b.GetPixel(x, y).ToArgb())
                    {
                        return false;
                    }
                }
            }
            return a.Size == b.Size;
        }

        /// <summary>
        /// Answers the next message box, keeping its text.
        /// </summary>
        private static string[] AnswerMessage()
        {
            // A one-element array lets the handler fill in the text after this method has
            // returned; it stays null if no message box appears.
            string[] text = { null };
            Dialogs.WhenShown("MessageBoxForm", f =>
            {
                // The box's text is read from a private field of the message box form before it is
                // closed with OK.
                text[0] = Priv.Get<string>(f, "msgbox_text");
                f.DialogResult = DialogResult.OK;
            });
            return text;
        }

        private static void Close(frmMain main)
        {
            Priv.Get<ThumbnailCtrl>(main, "thumbnailCtrl1").Clear();
            main.Close();
            main.Dispose();
        }

        [Fact]
        public void OpenShowsPictureAtMovieSizeAndPlays()
        {
            // A 6 s, 320 x 240 movie opened with playing on.
            frmMain main = Open(TestMovie.Make(Path.Combine(TestMovie.NewFolder(), "a.mp4"), 6, 320, 240), true);
            Graph graph = Priv.Get<Graph>(main, "mGraph");
            // The video control takes the movie's native size.
            Assert.Equal(new Size(320, 240), Priv.Get<VideoCtrl>(main, "vidMain").Size);
            // The test pattern's colour bars are painted.
            Bitmap shown = Shown(main);
            // Samples the middle of eight 40 px strips along y = 60; more than five distinct
            // colours shows a real picture is painted, not a blank area.
            Assert.True(Enumerable.Range(0, 8).Select(i => shown.GetPixel(i * 40 + 20, 60).ToArgb()).Distinct().Count() > 5);
            Assert.Equal(GraphState.RUNNING, graph.State);
            Wait(1500);
            // After waiting 1.5 s of play, the position lies between 1.5 s and 6 s.
            Assert.InRange(graph.CurrentPosition, 15000000, 60000000);
            Assert.NotEqual("00:00:00", Priv.Get<ToolStripStatusLabel>(main, "lblTime").Text);
            Close(main);
        }

        [Fact]
        public void StepButtonsMoveByFramesAndStayPaused()
        {
            // At 25 fps one frame lasts 40 ms, which is 400,000 units.
            frmMain main = Open(TestMovie.Make(Path.Combine(TestMovie.NewFolder(), "a.mp4"), 2, 320, 240, 25), false);
            Graph graph = Priv.Get<Graph>(main, "mGraph");
            Bitmap first = Shown(main);
            Button(main, "btnFForward");
            // btnFForward moves 4,000,000 units: 0.4 s, ten frames at 25 fps.
            Assert.Equal(4000000, graph.CurrentPosition);
            Assert.False(Same(first, Shown(main)));
            Button(main, "btnForward");
            // btnForward adds one frame: 4,000,000 + 400,000.
            Assert.Equal(4400000, graph.CurrentPosition);
            Button(main, "btnBackward");
            Button(main, "btnFBackward");
            // The two backward buttons undo both steps and reach the start again.
            Assert.Equal(0, graph.CurrentPosition);
            // Back at the start, the painted picture matches the first one at every sampled pixel.
            Assert.True(Same(first, Shown(main)));
            // Stepping leaves a paused graph paused.
            Assert.Equal(GraphState.PAUSED, graph.State);
            Close(main);
        }

        [Fact]
        public void GrabOneAddsTheFrameShown()
        {
            frmMain main = Open(TestMovie.Make(Path.Combine(TestMovie.NewFolder(), "a.mp4"), 2, 320, 240), false);
            // Steps off the first frame before grabbing, so the grab comes from a later frame.
            Button(main, "btnFForward");
            Button(main, "btnGrabOne");
            ThumbnailCtrl thumbs = Priv.Get<ThumbnailCtrl>(main, "thumbnailCtrl1");
            Assert.Equal(1, thumbs.Count);
            // The grabbed frame matches the painted picture at the sampled pixels.
            Assert.True(Same(thumbs.Screenshot(0), Shown(main)));
            Close(main);
        }

        [Fact]
        public void GrabAllTakesFramesAcrossTheMovieAndGotoSeeksBack()
        {
            frmMain main = Open(TestMovie.Make(Path.Combine(TestMovie.NewFolder(), "a.mp4"), 4, 320, 240), false);
            Graph graph = Priv.Get<Graph>(main, "mGraph");
            Dialogs.WhenShown("frmInput", f =>
            {
                Priv.Get<TextBox>(f, "txtValue").Text = "4";
                Priv.Get<Button>(f, "btnOK").PerformClick();
            });
            Button(main, "btnGrabAll");

            ThumbnailCtrl thumbs = Priv.Get<ThumbnailCtrl>(main, "thumbnailCtrl1");
            // Four tiles of a 4 s movie come from 1/5 to 4/5 of the duration, as the positions
            // below show: 0.8, 1.6, 2.4 and 3.2 s, labelled in whole seconds.
            Assert.Equal(new[] { "00:00:00", "00:00:01", "00:00:02", "00:00:03" }, thumbs.Labels.ToArray());
            // The grab ends on its last frame, at 4/5 of the duration.
            Assert.Equal((long)(graph.Duration / 5.0 * 4), graph.CurrentPosition);
            Assert.True(Same(thumbs.Screenshot(3), Shown(main)));
            Assert.Equal(GraphState.PAUSED, graph.State);

            // Selects the second tile by setting the private selection index, with no click on the
            // control.
            typeof(ThumbnailCtrl).GetField("mSelection", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(thumbs, 1);
            Priv.Click(thumbs, "mnuGotoFrame_Click");
            // Going to a frame seeks to that frame's own time, here 2/5 of the duration.
            Assert.Equal((long)(graph.Duration / 5.0 * 2), graph.CurrentPosition);
            Assert.True(Same(thumbs.Screenshot(1), Shown(main)));

            // Close between two frames ends the grab.
            Dialogs.WhenShown("frmMain", f =>
            {
                // Yes answers the question about the grabbed frames, so the close goes ahead.
                Dialogs.WhenShown("MessageBoxForm", m => m.DialogResult = DialogResult.Yes);
                Priv.Click(f, "mnuClose_Click");
            });
            // With the close armed, this grab of 3 is cut short.
            main.GrabScreenshots(3);
            Assert.Null(Priv.Get<Graph>(main, "mGraph"));
            // The close dropped the graph and all the frames, and the cut-short grab added none
            // after it.
            Assert.Equal(0, thumbs.Count);
            Close(main);
        }

        [Fact]
        public void OpeningAFileThatIsNoMovieShowsTheErrorAndOpensNothing()
        {
            string file = Path.Combine(TestMovie.NewFolder(), "text.avi");
            // A text file with a movie's extension, so only its content can reveal that it is no
            // movie.
            File.WriteAllText(file, "This is no movie.");
            using (frmMain main = new frmMain())
            {
                main.Show();
                Dialogs.AnswerFileDialog(file);
                string[] message = AnswerMessage();
                // mnuOpen_Click takes the path from the answered file dialog and reports the
                // failure in a message box.
                Priv.Click(main, "mnuOpen_Click");
                Assert.NotNull(message[0]);
                Assert.Null(Priv.Get<Graph>(main, "mGraph"));
                // Nothing of the failed open is left: no graph in the form or in the video
                // control, and Play stays disabled.
                Assert.Null(Priv.Get<VideoCtrl>(main, "vidMain").Graph);
                Assert.False(Priv.Get<ToolBarButton>(main, "btnPlay").Enabled);
                // Opening the file directly also fails and returns false.
                Assert.False(main.OpenMovie(file, true));
                main.Close();
            }
        }

        [Fact]
        public void OpenDVDOpensTheLargestTitleOrTellsThereIsNone()
        {
            string disc = TestMovie.NewFolder();
            string videoTs = Directory.CreateDirectory(Path.Combine(disc, "VIDEO_TS")).FullName;
            // A VIDEO_TS folder holding a 1 s and a 3 s VOB, so the larger title can be told apart
            // by its duration.
            TestMovie.Make(Path.Combine(videoTs, "VIDEO_TS.VOB"), 1, 160, 120, 25, "-f vob");
            TestMovie.Make(Path.Combine(videoTs, "VTS_01_1.VOB"), 3, 160, 120, 25, "-f vob");
            using (frmMain main = new frmMain())
            {
                main.Show();
                // The folder dialog's SelectedPath is set before each OpenDVD call, and accepting
                // the dialog keeps it.
                FolderBrowserDialog folder = Priv.Get<FolderBrowserDialog>(main, "dlgFolder");

                folder.SelectedPath = TestMovie.NewFolder();
                // The folder dialog shows up as DialogForm; its accept button confirms the path
                // set above.
                Dialogs.WhenShown("DialogForm", f => ((IButtonControl)f.AcceptButton).PerformClick());
                string[] message = AnswerMessage();
                // An empty folder has no VIDEO_TS, so OpenDVD reports that there is no title and
                // returns false.
                Assert.False(main.OpenDVD());
                Assert.NotNull(message[0]);
                Assert.Null(Priv.Get<Graph>(main, "mGraph"));

                folder.SelectedPath = disc;
                Dialogs.WhenShown("DialogForm", f => ((IButtonControl)f.AcceptButton).PerformClick());
                Assert.True(main.OpenDVD());
                Graph graph = Priv.Get<Graph>(main, "mGraph");
                // A duration of 2.5 to 3.5 s shows the 3 s file was chosen over the 1 s one.
                Assert.InRange(graph.Duration, 25000000, 35000000);
                Button(main, "btnGrabOne");
                // A frame grabbed from the title has the VOB's 160 x 120 size.
                Assert.Equal(new Size(160, 120), Priv.Get<ThumbnailCtrl>(main, "thumbnailCtrl1").Screenshot(0).Size);

                // OK with no folder chosen tells there is no title and keeps the movie and its frame.
                folder.SelectedPath = "";
                Dialogs.WhenShown("DialogForm", f => ((IButtonControl)f.AcceptButton).PerformClick());
                message = AnswerMessage();
                Assert.False(main.OpenDVD());
                Assert.NotNull(message[0]);
                Assert.Same(graph, Priv.Get<Graph>(main, "mGraph"));
                Assert.Equal(1, Priv.Get<ThumbnailCtrl>(main, "thumbnailCtrl1").Count);
                Close(main);
            }
        }
    }
}

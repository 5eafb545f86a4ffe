/*
 * Tests for the main form and its thumbnail strip. Each test makes small ffmpeg movies in a
 * temporary folder, or adds bitmaps directly, and shows a frmMain. It then calls the form's
 * private handlers through Priv, passing mouse, key and drag event arguments it builds itself, and
 * checks labels, menu states and the Graph field. A modal dialog is answered by a Dialogs timer,
 * which has to be started before the call that blocks inside the dialog's message loop.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ImageGrabberII.Tests
{
    /// <summary>
    /// The jobs of the first commit's own code: the thumbnail strip, drag and drop, and closing with unsaved frames.
    /// </summary>
    public class ThumbnailStripTests
    {
        /// <summary>
        /// Turns a strip row into a click point: 20 pixels in from the left, and either 50 pixels
        /// into the thumbnail or 118 pixels into the caption. For example, row 1 with the scroll
        /// bar at 0 gives top 147, so a caption click lands at y 265.
        /// </summary>
        private static void Mouse(ThumbnailCtrl thumbs, string handler, MouseButtons button, int row, bool caption)
        {
            // Rows are 137 pixels apart (thumbnail 112, caption 15, gap 10) from the scroll bar's row.
            int top = (row - Priv.Get<VScrollBar>(thumbs, "vScrollBar1").Value) * 137 + 10;
            Priv.Call(thumbs, handler, thumbs, new MouseEventArgs(button, 1, 20, top + (caption ? 118 : 50), 0));
        }

        /// <summary>
        /// Builds a file drop with no effect set yet and passes it straight to the video panel's
        /// DragDrop handler, skipping DragEnter.
        /// </summary>
        private static void Drop(frmMain main, params string[] files)
        {
            DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            Priv.Call(main, "vidMain_DragDrop", main, e);
        }

        [Fact]
        public void StripEditsGoesToAndDeletesFrames()
        {
            string folder = TestMovie.NewFolder();
            string movie = TestMovie.Make(Path.Combine(folder, "a.avi"), 4, 160, 120);
            using (frmMain main = new frmMain())
            {
                main.Show();
                main.OpenMovie(movie, true);
                ThumbnailCtrl thumbs = Priv.Get<ThumbnailCtrl>(main, "thumbnailCtrl1");
                // A 4 second movie grabbed three times, so the frames sit at quarters of the
                // duration.
                main.GrabScreenshots(3);
                Assert.Equal("Count: 3", Priv.Get<ToolStripStatusLabel>(main, "lblCount").Text);
                Assert.True(Priv.Get<MenuItem>(main, "mnuSave").Enabled);
                // Kept so the test can check that this bitmap is disposed once the caption edit
                // rebuilds the strip.
                Bitmap strip = Priv.Get<Bitmap>(thumbs, "mThumbs");

                // A click on a caption edits it; Return keeps the text.
                Mouse(thumbs, "ThumbnailCtrl_MouseDown", MouseButtons.Left, 1, true);
                TextBox edit = Priv.Get<TextBox>(thumbs, "txtEdit");
                Assert.True(edit.Visible);
                edit.Text = "Intro";
                Priv.Call(thumbs, "txtEdit_KeyDown", edit, new KeyEventArgs(Keys.Return));
                Assert.Equal("Intro", thumbs.Label(1));
                // Rebuilding the strip lets the old one go.
                Assert.Throws<ArgumentException>(() => strip.Width);

                // A double-click on a frame goes to it.
                Priv.Call(main, "barMain_ButtonClick", null, new ToolBarButtonClickEventArgs(Priv.Get<ToolBarButton>(main, "btnPause")));
                Mouse(thumbs, "ThumbnailCtrl_MouseDown", MouseButtons.Left, 2, false);
                Mouse(thumbs, "ThumbnailCtrl_MouseDoubleClick", MouseButtons.Left, 2, false);
                Graph graph = Priv.Get<Graph>(main, "mGraph");
                // The third frame is at three quarters of the duration, for example 3 s of 4, cast
                // to long the same way as the expected value.
                Assert.Equal((long)(3 * ((double)graph.Duration / 4)), graph.CurrentPosition);

                // The Delete key removes the selected frame, Delete All the rest.
                Priv.Call(thumbs, "ThumbnailCtrl_KeyUp", thumbs, new KeyEventArgs(Keys.Delete));
                // Row 2 was selected by the double-click, so its frame is the one deleted.
                Assert.Equal(new object[] { "00:00:01", "Intro" }, thumbs.Labels.ToArray());
                Priv.Click(thumbs, "mnuDeleteAll_Click");
                Assert.Equal("Count: 0", Priv.Get<ToolStripStatusLabel>(main, "lblCount").Text);
                // Delete All empties the strip, and the status count and Save All menu follow it.
                Assert.False(Priv.Get<MenuItem>(main, "mnuSaveAll").Enabled);
                main.Close();
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void PasteMovesTheCutFrameInFrontOfTheSelectedOneAndSortRestoresTime()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                ThumbnailCtrl thumbs = Priv.Get<ThumbnailCtrl>(main, "thumbnailCtrl1");
                for (int n = 0; n < 4; n++)
                {
                    // Labels A to D carry times 0 to 3, and Sort uses those times to put the
                    // frames back in order.
                    thumbs.AddBitmap(new Bitmap(32, 24), "ABCD".Substring(n, 1), n);
                }
                Mouse(thumbs, "ThumbnailCtrl_MouseDown", MouseButtons.Left, 0, false);
                Priv.Click(thumbs, "mnuCut_Click");
                Mouse(thumbs, "ThumbnailCtrl_MouseDown", MouseButtons.Left, 3, false);
                Priv.Click(thumbs, "mnuPaste_Click");
                // A at row 0 was cut and pasted with D selected, so A now sits in front of D.
                Assert.Equal(new object[] { "B", "C", "A", "D" }, thumbs.Labels.ToArray());

                Priv.Click(thumbs, "mnuSort_Click");
                Assert.Equal(new object[] { "A", "B", "C", "D" }, thumbs.Labels.ToArray());

                // A frame added in front of the cut one leaves the cut on it.
                Mouse(thumbs, "ThumbnailCtrl_MouseDown", MouseButtons.Left, 1, false);
                Priv.Click(thumbs, "mnuCut_Click");
                Mouse(thumbs, "ThumbnailCtrl_MouseDown", MouseButtons.Left, 1, false);
                // E is added with B (row 1) selected and lands at row 1, giving A, E, B, C, D, and
                // the cut mark stays on B.
                thumbs.AddBitmap(new Bitmap(32, 24), "E", 4);
                Mouse(thumbs, "ThumbnailCtrl_MouseDown", MouseButtons.Left, 4, false);
                // Pasting with D (row 4) selected moves B in front of it.
                Priv.Click(thumbs, "mnuPaste_Click");
                Assert.Equal(new object[] { "A", "E", "C", "B", "D" }, thumbs.Labels.ToArray());
                thumbs.Clear();
                main.Close();
            }
        }

        [Fact]
        public void DropOpensOneMovieAndSendsSeveralToTheBatch()
        {
            string folder = TestMovie.NewFolder();
            string one = Path.Combine(folder, "one");
            Directory.CreateDirectory(one);
            string a = TestMovie.Make(Path.Combine(one, "a.avi"), 2, 160, 120);
            string b = TestMovie.Make(Path.Combine(folder, "b.mp4"), 2, 160, 120);
            string text = Path.Combine(folder, "c.txt");
            File.WriteAllText(text, "no movie");
            using (frmMain main = new frmMain())
            {
                main.Show();
                // The only file is text, so DragEnter sets the effect to None.
                DragEventArgs refused = new DragEventArgs(new DataObject(DataFormats.FileDrop, new string[] { text }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                Priv.Call(main, "vidMain_DragEnter", main, refused);
                Assert.Equal(DragDropEffects.None, refused.Effect);

                // A folder holding one movie opens it.
                Drop(main, one);
                Assert.NotNull(Priv.Get<Graph>(main, "mGraph"));

                int listed = 0;
                // Registered before the drop, because the batch form opens from inside the drop
                // handler.
                Dialogs.WhenShown("frmBatch", f =>
                {
                    listed = Priv.Get<ListView>(f, "lstFiles").Items.Count;
                    f.Close();
                });
                Drop(main, a, b, text);
                // Of the three dropped files only the two movies are listed, and the text file is
                // left out.
                Assert.Equal(2, listed);
                main.Close();
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ClosingAsksWhileFramesAreUnsavedAndKeepsThemOnNo()
        {
            string folder = TestMovie.NewFolder();
            string movie = TestMovie.Make(Path.Combine(folder, "a.avi"), 2, 160, 120);
            string other = TestMovie.Make(Path.Combine(folder, "b.avi"), 2, 160, 120);
            using (frmMain main = new frmMain())
            {
                main.Show();
                main.OpenMovie(movie, true);
                Graph graph = Priv.Get<Graph>(main, "mGraph");
                ThumbnailCtrl thumbs = Priv.Get<ThumbnailCtrl>(main, "thumbnailCtrl1");
                main.GrabScreenshots(2);

                int asked = 0;
                // Setting the result to No closes the message box and keeps the grabbed frames.
                Action<Form> no = f => { asked++; f.DialogResult = DialogResult.No; };
                Dialogs.WhenShown("MessageBoxForm", no);
                Priv.Click(main, "mnuClose_Click");
                // Both timers are armed before Open: one picks the other movie in the file dialog,
                // the other answers the unsaved-frames question.
                Dialogs.AnswerFileDialog(other);
                Dialogs.WhenShown("MessageBoxForm", no);
                Priv.Click(main, "mnuOpen_Click");
                Dialogs.WhenShown("MessageBoxForm", no);
                Drop(main, other);
                Dialogs.WhenShown("MessageBoxForm", no);
                main.Close();
                // Closing from the menu, opening, dropping and closing the form each asked once.
                // Every answer was No, so the form, its graph and both frames are all still there.
                Assert.Equal(4, asked);
                Assert.True(main.Visible);
                Assert.Same(graph, Priv.Get<Graph>(main, "mGraph"));
                Assert.Equal(2, thumbs.Count);

                // After a save nothing is asked.
                main.Save(Path.Combine(folder, "sheet.jpg"), new Options());
                Timer watch = Dialogs.WhenShown("MessageBoxForm", no);
                Priv.Click(main, "mnuClose_Click");
                // The timer never fired, and it is disposed so it cannot answer a later dialog.
                watch.Dispose();
                Assert.Equal(4, asked);
                // After the save, Close went ahead without asking and released the graph.
                Assert.Null(Priv.Get<Graph>(main, "mGraph"));
                main.Close();
            }
            Directory.Delete(folder, true);
        }
    }
}

/*
 * Checks frmInput and frmSettings as frmMain uses them: the tile-count input refuses text that is
 * no whole number and stays open, Cancel returns the caller's default, and OK in the settings
 * dialog writes its choices into GeneralSettings. Each modal dialog is answered by a
 * Dialogs.WhenShown handler armed before the action that opens it. SettingsOkWritesValues puts its
 * changes back in a finally block, since GeneralSettings is shared by all tests.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ImageGrabberII.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Types text into the input dialog and clicks OK.
        /// </summary>
        private static void Enter(Form f, string text)
        {
            Priv.Get<TextBox>(f, "txtValue").Text = text;
            // PerformClick runs the button's own click handling, so the dialog's checks and
            // closing happen as they would for a real click.
            Priv.Get<Button>(f, "btnOK").PerformClick();
        }

        [Fact]
        public void GrabAllTakesOnlyAWholeNumber()
        {
            string folder = TestMovie.NewFolder();
            string movie = TestMovie.Make(Path.Combine(folder, "a.avi"), 3, 160, 120);
            using (frmMain main = new frmMain())
            {
                main.Show();
                main.OpenMovie(movie, true);
                bool openAfterAbc = false;
                Dialogs.WhenShown("frmInput", f =>
                {
                    Enter(f, "abc");
                    // Read after "abc" was entered, so true means the dialog refused it and stayed
                    // open.
                    openAfterAbc = f.Visible;
                    // Both entries run in the same handler, so the dialog that refused "abc" is
                    // the one that takes 3.
                    Enter(f, "3");
                });
                // Calling the toolbar handler with the btnGrabAll button acts as a click on it,
                // which opens the input dialog answered above.
                Priv.Call(main, "barMain_ButtonClick", null, new ToolBarButtonClickEventArgs(Priv.Get<ToolBarButton>(main, "btnGrabAll")));

                ThumbnailCtrl thumbs = Priv.Get<ThumbnailCtrl>(main, "thumbnailCtrl1");
                Assert.True(openAfterAbc);
                Assert.Equal(3, thumbs.Count);
                // The accepted count is also kept as the tile count for later grabs.
                Assert.Equal(3, GeneralSettings.TileCount);
                // No unsaved frames, so closing does not ask.
                thumbs.Clear();
                main.Close();
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void InputCancelKeepsDefault()
        {
            Dialogs.WhenShown("frmInput", f =>
            {
                Priv.Get<TextBox>(f, "txtValue").Text = "5";
                Priv.Get<Button>(f, "btnCancel").PerformClick();
            });
            int value;
            // 12 is the default passed in; typing 5 and cancelling still hands back 12 along with
            // Cancel.
            Assert.Equal(DialogResult.Cancel, frmInput.Input(out value, "Number of Tiles:", "Input", 12));
            Assert.Equal(12, value);
        }

        [Fact]
        public void SettingsOkWritesValues()
        {
            string folder = TestMovie.NewFolder();
            string movie = TestMovie.Make(Path.Combine(folder, "a.avi"), 2, 160, 120);
            using (frmMain main = new frmMain())
            {
                main.Show();
                Dialogs.WhenShown("frmSettings", f =>
                {
                    Priv.Get<CheckBox>(f, "chkPlayMovies").Checked = false;
                    // Choosing VMR9 is what turns UseVMR7 off.
                    Priv.Get<RadioButton>(f, "rbVMR9").Checked = true;
                    Priv.Get<NumericUpDown>(f, "numJpegQuality").Value = 40;
                    Priv.Get<Button>(f, "btnOK").PerformClick();
                });
                // mnuOptions_Click opens frmSettings, which the handler above answers.
                Priv.Click(main, "mnuOptions_Click");
                try
                {
                    Assert.False(GeneralSettings.PlayMoviesWhenOpened);
                    Assert.False(GeneralSettings.UseVMR7);
                    Assert.Equal(40, GeneralSettings.JpegQuality);
                    // With playing off, the next movie opens stopped.
                    main.OpenMovie(movie, true);
                    // Only "not running" is checked, not which other state the graph is in.
                    Assert.NotEqual(GraphState.RUNNING, Priv.Get<Graph>(main, "mGraph").State);
                }
                finally
                {
                    // Restores the shared settings even when an assertion fails, so the other
                    // tests still play on open, use VMR7 and save at quality 90.
                    GeneralSettings.PlayMoviesWhenOpened = true;
                    GeneralSettings.UseVMR7 = true;
                    GeneralSettings.JpegQuality = 90;
                    main.Close();
                }
            }
            Directory.Delete(folder, true);
        }
    }
}

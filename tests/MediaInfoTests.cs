using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ImageGrabberII.Tests
{
    public class MediaInfoTests
    {
        /// <summary>
        /// File > Media Info shows what MediaInfo.dll (under Mono the UTF-16 stand-in over libmediainfo)
        /// reads from the open movie; the name is not plain ASCII, so it has to cross that boundary intact.
        /// </summary>
        [Fact]
        public void MediaInfoShowsTheMoviesDetails()
        {
            string folder = TestMovie.NewFolder();
            frmMain main = new frmMain();
            main.Show();
            main.OpenMovie(TestMovie.Make(Path.Combine(folder, "Film ü.avi"), 2, 320, 240, 25), true);
            string shown = null;
            Dialogs.WhenShown("frmInfo", f =>
            {
                foreach (string name in new[] { "txtFileName", "txtSize", "txtFPS", "txtVideoCodec", "txtAudioCodec", "txtDuration" })
                {
                    shown += Priv.Get<TextBox>(f, name).Text + "|";
                }
                Priv.Get<Button>(f, "btnClose").PerformClick();
            });
            Priv.Click(main, "mnuInfo_Click");

            Assert.StartsWith("Film ü|320 x 240|25.000|MPEG-4 Visual|MPEG-1 Audio layer 3|00:00:02", shown);
            main.CloseMovie();
            main.Close();
            main.Dispose();
            Directory.Delete(folder, true);
        }
    }
}

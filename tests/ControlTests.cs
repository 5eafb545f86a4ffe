/*
 * Checks that frmMain's seek slider and volume control follow the mouse: a press, drag or release
 * at some x sets the value in proportion to where x lies on the control, and a pointer outside the
 * control clamps the value to the nearer end. The mouse handlers are called directly through Priv
 * with events built by Left, and each test first opens a generated movie so the controls act on an
 * open movie.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ImageGrabberII.Tests
{
    public class ControlTests
    {
        private static MouseEventArgs Left(int x)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0);
        }

        [Fact]
        public void SliderSeeksToMousePosition()
        {
            string folder = TestMovie.NewFolder();
            string movie = TestMovie.Make(Path.Combine(folder, "a.avi"), 4, 160, 120);
            using (frmMain main = new frmMain())
            {
                main.Show();
                main.OpenMovie(movie, true);
                SliderCtrl slider = Priv.Get<SliderCtrl>(main, "tbSlider");
                Graph graph = Priv.Get<Graph>(main, "mGraph");

                // The track runs from 4 px to Width - 4 px, so the middle is half the movie.
                Priv.Call(slider, "OnMouseDown", Left(slider.Width / 2));
                // MaxValue / 50 allows a 2% tolerance on either side of the midpoint for rounding.
                Assert.InRange(slider.Value, slider.MaxValue / 2 - slider.MaxValue / 50, slider.MaxValue / 2 + slider.MaxValue / 50);
                // Positions are in 100 ns units, so 10,000,000 lets the graph land up to one
                // second from the slider's value.
                Assert.InRange(graph.CurrentPosition, slider.Value - 10000000, slider.Value + 10000000);

                // Dragging 50 px past the right edge stops at MaxValue instead of running past the
                // end.
                Priv.Call(slider, "OnMouseMove", Left(slider.Width + 50));
                Assert.Equal(slider.MaxValue, slider.Value);
                // Releasing left of the control clamps the value to 0.
                Priv.Call(slider, "OnMouseUp", Left(-50));
                Assert.Equal(0, slider.Value);
                main.Close();
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void VolumeFollowsMousePosition()
        {
            string folder = TestMovie.NewFolder();
            string movie = TestMovie.Make(Path.Combine(folder, "a.avi"), 2, 160, 120);
            using (frmMain main = new frmMain())
            {
                main.Show();
                main.OpenMovie(movie, true);
                VolumeCtrl volume = Priv.Get<VolumeCtrl>(main, "volumeCtrl1");

                Priv.Call(volume, "OnMouseDown", Left(volume.Width / 2));
                // The volume runs from 0 to 100 across the control's width, so the middle gives
                // about 50.
                Assert.InRange(volume.Pos, 48, 52);
                Priv.Call(volume, "OnMouseMove", Left(volume.Width + 50));
                Assert.Equal(100, volume.Pos);
                // Each change is written at once to GeneralSettings.Volume, which outlives the
                // form.
                Assert.Equal(100, GeneralSettings.Volume);
                Priv.Call(volume, "OnMouseMove", Left(-50));
                Assert.Equal(0, volume.Pos);
                Assert.Equal(0, GeneralSettings.Volume);
                // Puts the shared setting back to 50, since every test sees the same
                // GeneralSettings.
                GeneralSettings.Volume = 50;
                main.Close();
            }
            Directory.Delete(folder, true);
        }
    }
}

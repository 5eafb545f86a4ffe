using System;
using System.Drawing;
using ImageGrabberII.AdvMath;

namespace ImageGrabberII.ImageProcessing {
	[Serializable]
	sealed class Brightness : Filter {

		public Brightness() : this(.05) {}

		private HSLLinear baseFilter = new HSLLinear();

		public Brightness(double adjustValue) {
			//We keep this so that GUI automation is possible easily
			Properties["Adjust"] = adjustValue;
			// Up to ±1000 is accepted here, but SetAdjust clamps to [-1, 1].
			PropertyRange["Adjust"] = new RangeD(-1000,1000);
			SetAdjust();
		}

		void SetAdjust() {
			// A new filter each time, so a clone, which starts out sharing the original's, leaves
			// the original's ranges alone.
			baseFilter = new HSLLinear();
			double Adjust = (double)Properties["Adjust"];
			Adjust = Math.Max(-1, Math.Min(1, Adjust));
			// The clamped value is written back, so getProperty returns it.
			Properties["Adjust"] = Adjust;

			// 0.2 gives In 0..0.8 and Out 0.2..1; -0.3 gives In 0.3..1 and Out 0..0.7; 0 gives
			// 0..1 for both.
			if(Adjust > 0) {
				baseFilter.InLuminance  = new RangeD(0,        1 - Adjust);
				baseFilter.OutLuminance = new RangeD(    Adjust,        1);
			} else {
				baseFilter.InLuminance  = new RangeD(-Adjust,         1);
				baseFilter.OutLuminance = new RangeD(0,    1 + Adjust);
			}
		}

		public override Bitmap Apply(Bitmap srcImg) {
			return baseFilter.Apply(srcImg);
		}
		/// <summary>
		/// Any property change recomputes the ranges.
		/// </summary>
		protected override void OnPropertyChange(string PropertyName) {
			SetAdjust();
		}
		public override String ToString() {return "Brightness";}
	}
}

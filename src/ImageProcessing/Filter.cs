/*
 * Base for image filters whose settings are named double values, each with a range kept in a
 * second table; setProperty stores a value and then calls the OnPropertyChange hook, so a subclass
 * can rebuild its state before the next Apply.
 */
using System;
using System.Drawing;
using System.Collections;
using ImageGrabberII.AdvMath;


namespace ImageGrabberII.ImageProcessing {
	[Serializable]
	abstract class Filter : ICloneable  {
		protected Hashtable  Properties     = new Hashtable();
		protected Hashtable  PropertyRange  = new Hashtable();

		public string[] PropertyList {
			get {
				string[] Props = new string[Properties.Count];
				Properties.Keys.CopyTo(Props,0);
				return Props;
			}
		}
		public void setProperty(string PropertyName, double val) {
			Properties[PropertyName] = val;
			OnPropertyChange(PropertyName);
		}
		public double getProperty(string PropertyName) {
			return (double)Properties[PropertyName];
		}
		public RangeD getPropertyRange(string PropertyName) {
			return (RangeD)PropertyRange[PropertyName];
		}
		protected virtual void OnPropertyChange(string PropertyName) {}

		public abstract Bitmap Apply(Bitmap Src);

		public object Clone() {
			Filter c = (Filter)MemberwiseClone();
			// MemberwiseClone leaves both tables shared, so Properties is copied to keep a clone's
			// setProperty from changing the original; PropertyRange stays shared.
			c.Properties = (Hashtable)c.Properties.Clone();
			return c;
		}
	}
}

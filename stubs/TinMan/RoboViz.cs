// Replacement for the TinMan library (not served by any registry): RoboViz drawing types. They draw nothing; the agent
// uses them only while visualising, which it keeps switched off.
using System.Collections;
using System.Drawing;

namespace TinMan.RoboViz {
	public abstract class Shape {
		public bool IsVisible;
		public Color Color;
	}

	public sealed class Dot : Shape {
		public double PixelSize;
		public Vector3 Position;
	}

	public sealed class Line : Shape {
		public double PixelThickness;
		public Vector3 End1, End2;
	}

	public sealed class Polygon : Shape {
	}

	public sealed class Circle : Shape {
		public double PixelThickness, RadiusMetres, CenterX, CenterY;
	}

	public sealed class FieldAnnotation : Shape {
		public Vector3 Position;
		public string Text;
	}

	public sealed class ShapeSet : IEnumerable {
		public ShapeSet(string name) {
		}

		public void Add(Shape shape) {
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new Shape[0].GetEnumerator();
		}
	}

	public sealed class RoboVizRemote {
		public RoboVizRemote(IAgent agent) {
		}

		public void Add(ShapeSet set) {
		}
	}
}

// Replacement for the TinMan library (not served by any registry): the geometry value types the agent uses.
using System;

namespace TinMan {
	public struct Vector3 {
		private const double Epsilon = 0.0001;

		public Vector3(double x, double y, double z) {
			X = x;
			Y = y;
			Z = z;
		}

		public readonly double X, Y, Z;

		public static bool operator ==(Vector3 a, Vector3 b) {
			return Math.Abs(a.X - b.X) < Epsilon && Math.Abs(a.Y - b.Y) < Epsilon && Math.Abs(a.Z - b.Z) < Epsilon;
		}

		public static bool operator !=(Vector3 a, Vector3 b) {
			return !(a == b);
		}
	}

	public struct Angle {
		private Angle(double radians) {
			Radians = radians;
		}

		public double Radians { get; }
		public double Degrees => Radians * 180 / Math.PI;
		public double Cos => Math.Cos(Radians);
		public double Sin => Math.Sin(Radians);

		public static Angle FromRadians(double radians) {
			return new Angle(radians);
		}

		public static Angle FromDegrees(double degrees) {
			return new Angle(DegreesToRadians(degrees));
		}

		public static double DegreesToRadians(double degrees) {
			return degrees * Math.PI / 180;
		}
	}

	/// <summary>An angular speed in radians per second; NaN means not set.</summary>
	public struct AngularSpeed {
		internal static readonly AngularSpeed NaN = new AngularSpeed(double.NaN);

		private AngularSpeed(double radiansPerSecond) {
			RadiansPerSecond = radiansPerSecond;
		}

		internal double RadiansPerSecond { get; }

		public static AngularSpeed FromRadiansPerSecond(double radiansPerSecond) {
			return new AngularSpeed(radiansPerSecond);
		}

		internal static AngularSpeed FromDegreesPerSecond(double degreesPerSecond) {
			return new AngularSpeed(Angle.DegreesToRadians(degreesPerSecond));
		}
	}

	public struct Polar {
		public Polar(double distance, Angle theta, Angle phi) {
			Distance = distance;
			Theta = theta;
			Phi = phi;
		}

		public double Distance { get; }
		public Angle Theta { get; }
		public Angle Phi { get; }
	}
}

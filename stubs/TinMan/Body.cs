// Replacement for the TinMan library (not served by any registry): the Nao body, its hinges and hinge control.
using System;
using System.Collections.Generic;

namespace TinMan {
	public interface IBody {
		string RsgPath { get; }
		IEnumerable<Hinge> AllHinges { get; }
	}

	public sealed class Hinge {
		internal readonly string PerceptorLabel;
		internal readonly string EffectorLabel;
		internal AngularSpeed Speed = AngularSpeed.NaN;
		internal AngularSpeed SentSpeed = AngularSpeed.NaN;
		internal Func<Hinge, AngularSpeed> Control;

		internal Hinge(string perceptorLabel, string effectorLabel) {
			PerceptorLabel = perceptorLabel;
			EffectorLabel = effectorLabel;
		}

		/// <summary>The angle last reported by the server.</summary>
		public Angle Angle { get; internal set; }

		/// <summary>Sets the speed directly and ends any control function.</summary>
		public AngularSpeed DesiredSpeed {
			set {
				Speed = value;
				Control = null;
			}
		}
	}

	public static class HingeControlFunctions {
		/// <summary>
		/// Drives the hinge towards the target in every cycle until replaced: the speed is the error in degrees
		/// times the gain, in degrees per second, and zero below one degree.
		/// </summary>
		public static void MoveToWithGain(this Hinge part, Angle target, double peakMotorSpeed) {
			part.Control = hinge => {
				double error = target.Degrees - hinge.Angle.Degrees;
				return AngularSpeed.FromDegreesPerSecond(Math.Abs(error) < 1 ? 0 : error * peakMotorSpeed);
			};
		}
	}

	public sealed class NaoBody : IBody {
		public readonly Hinge HJ1 = new Hinge("hj1", "he1");
		public readonly Hinge HJ2 = new Hinge("hj2", "he2");
		public readonly Hinge LAJ1 = new Hinge("laj1", "lae1");
		public readonly Hinge LAJ2 = new Hinge("laj2", "lae2");
		public readonly Hinge LAJ3 = new Hinge("laj3", "lae3");
		public readonly Hinge LAJ4 = new Hinge("laj4", "lae4");
		public readonly Hinge RAJ1 = new Hinge("raj1", "rae1");
		public readonly Hinge RAJ2 = new Hinge("raj2", "rae2");
		public readonly Hinge RAJ3 = new Hinge("raj3", "rae3");
		public readonly Hinge RAJ4 = new Hinge("raj4", "rae4");
		public readonly Hinge LLJ1 = new Hinge("llj1", "lle1");
		public readonly Hinge LLJ2 = new Hinge("llj2", "lle2");
		public readonly Hinge LLJ3 = new Hinge("llj3", "lle3");
		public readonly Hinge LLJ4 = new Hinge("llj4", "lle4");
		public readonly Hinge LLJ5 = new Hinge("llj5", "lle5");
		public readonly Hinge LLJ6 = new Hinge("llj6", "lle6");
		public readonly Hinge RLJ1 = new Hinge("rlj1", "rle1");
		public readonly Hinge RLJ2 = new Hinge("rlj2", "rle2");
		public readonly Hinge RLJ3 = new Hinge("rlj3", "rle3");
		public readonly Hinge RLJ4 = new Hinge("rlj4", "rle4");
		public readonly Hinge RLJ5 = new Hinge("rlj5", "rle5");
		public readonly Hinge RLJ6 = new Hinge("rlj6", "rle6");

		public NaoBody() {
			AllHinges = new[] {
				HJ1, HJ2, LAJ1, LAJ2, LAJ3, LAJ4, RAJ1, RAJ2, RAJ3, RAJ4,
				LLJ1, LLJ2, LLJ3, LLJ4, LLJ5, LLJ6, RLJ1, RLJ2, RLJ3, RLJ4, RLJ5, RLJ6
			};
		}

		public string RsgPath => "rsg/agent/nao/nao.rsg";
		public IEnumerable<Hinge> AllHinges { get; }
	}
}

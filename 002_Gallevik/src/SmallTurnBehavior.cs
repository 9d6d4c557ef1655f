/*
 * Wraps the PlayerMotion.SmallTurnBP motion with two gains and an enabled flag, defaulting to 2.8,
 * 0.35 and false, which can be overridden from strings or typed values.
 */
using System;

internal sealed class SmallTurnBehavior : ValueWrapper {
	private double primaryGain;

	private double secondaryGain;

	private bool enabled;

	public SmallTurnBehavior() {
		Initialize();
	}

	/// <summary>
	/// Arguments are read in order and missing ones keep their defaults, e.g. "3.0" alone gives
	/// 3.0, 0.35 and false; parse errors throw.
	/// </summary>
	public SmallTurnBehavior(params string[] args) {
		Initialize();

		if (args.Length > 0) {
			primaryGain = Convert.ToDouble(args[0]);

			if (args.Length > 1) {
				secondaryGain = Convert.ToDouble(args[1]);

				if (args.Length > 2) {
					enabled = Convert.ToBoolean(args[2]);
				}
			}
		}
	}

	/// <summary>
	/// Initialize runs first so Value is set before the given values replace the defaults.
	/// </summary>
	public SmallTurnBehavior(double primary, double secondary, bool isEnabled) {
		Initialize();
		primaryGain = primary;
		secondaryGain = secondary;
		enabled = isEnabled;
	}

	public double PrimaryGain() {
		return primaryGain;
	}

	public void PrimaryGain(double value) {
		primaryGain = value;
	}

	public double SecondaryGain() {
		return secondaryGain;
	}

	public void SecondaryGain(double value) {
		secondaryGain = value;
	}

	public bool IsEnabled() {
		return enabled;
	}

	public void IsEnabled(bool value) {
		enabled = value;
	}

	private void Initialize() {
		Value = PlayerMotion.SmallTurnBP;
		primaryGain = 2.8;
		secondaryGain = 0.35;
		enabled = false;
	}
}

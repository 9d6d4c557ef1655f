/*
 * Packages a walk-to motion with its tuning values: enabled, speed, tolerance, range, reversed and
 * priority. Every constructor first runs Initialize, which sets the motion to WalkTo with the
 * action enabled, speed 2.0, tolerance 0.35, range 8.0, not reversed and priority 0. The string
 * and typed constructors then overwrite those defaults, and overloaded methods read or set each
 * value.
 */
using System;
using TinMan;

/// <summary>
/// 让球员走到指定位置
/// </summary>
sealed class WalkToAction : ValueWrapper
{
	private bool enabled;

	private double speed;

	private double tolerance;

	private double range;

	private bool reversed;

	private int priority;

	public WalkToAction()
	{
		this.Initialize();
	}

	/// <summary>
	/// Strings map by position to speed, tolerance, range, enabled, reversed and priority, and
	/// omitted trailing ones keep their defaults. For example, ("1.5", "0.2") sets speed 1.5 and
	/// tolerance 0.2 while range stays 8.0; a string Convert cannot parse throws.
	/// </summary>
	public WalkToAction(params string[] args)
	{
		this.Initialize();
		if (args.Length > 0)
		{
			this.speed = Convert.ToDouble(args[0]);
			if (args.Length > 1)
			{
				this.tolerance = Convert.ToDouble(args[1]);
				if (args.Length > 2)
				{
					this.range = Convert.ToDouble(args[2]);
					if (args.Length > 3)
					{
						this.enabled = Convert.ToBoolean(args[3]);
						if (args.Length > 4)
						{
							this.reversed = Convert.ToBoolean(args[4]);
							if (args.Length > 5)
							{
								this.priority = Convert.ToInt32(args[5]);
							}
						}
					}
				}
			}
		}
	}

	public WalkToAction(double speed, double tolerance, double range, bool enabled, bool reversed, int priority)
	{
		this.Initialize();
		this.speed = speed;
		this.tolerance = tolerance;
		this.range = range;
		this.enabled = enabled;
		this.reversed = reversed;
		this.priority = priority;
	}

	public bool Enabled()
	{
		return this.enabled;
	}

	public void Enabled(bool value)
	{
		this.enabled = value;
	}

	public double Speed()
	{
		return this.speed;
	}

	public void Speed(double value)
	{
		this.speed = value;
	}

	public double Tolerance()
	{
		return this.tolerance;
	}

	public void Tolerance(double value)
	{
		this.tolerance = value;
	}

	public double Range()
	{
		return this.range;
	}

	public void Range(double value)
	{
		this.range = value;
	}

	public bool Reversed()
	{
		return this.reversed;
	}

	public void Reversed(bool value)
	{
		this.reversed = value;
	}

	public int Priority()
	{
		return this.priority;
	}

	public void Priority(int value)
	{
		this.priority = value;
	}

	private void Initialize()
	{
		this.Value = PlayerMotion.WalkTo;
		this.enabled = true;
		this.speed = 2.0;
		this.tolerance = 0.35;
		this.range = 8.0;
		this.reversed = false;
		this.priority = 0;
	}
} // WalkToAction

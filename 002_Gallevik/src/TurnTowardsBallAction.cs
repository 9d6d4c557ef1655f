/*
 * Describes a TurnTowardsBall motion with an angle (default 10.5), an offset (default 0) and an
 * integer priority (default 0), each with an overloaded getter and setter.
 */
using System;
using TinMan;

/// <summary>
/// 指定球员在球的位置作旋转
/// </summary>
sealed class TurnTowardsBallAction : ValueWrapper
{
	private double angle;

	private double offset;

	private int priority;

	public TurnTowardsBallAction()
	{
		this.Initialize();
	}

	/// <summary>
	/// String arguments override angle, offset and priority by position. Priority goes through
	/// Convert.ToInt32, so a value such as "2.5" throws FormatException.
	/// </summary>
	public TurnTowardsBallAction(params string[] args)
	{
		this.Initialize();
		if (args.Length > 0)
		{
			this.angle = Convert.ToDouble(args[0]);
			if (args.Length > 1)
			{
				this.offset = Convert.ToDouble(args[1]);
				if (args.Length > 2)
				{
					this.priority = Convert.ToInt32(args[2]);
				}
			}
		}
	}

	public TurnTowardsBallAction(double angle, double offset, int priority)
	{
		this.Initialize();
		this.angle = angle;
		this.offset = offset;
		this.priority = priority;
	}

	public double Angle()
	{
		return this.angle;
	}

	public void Angle(double value)
	{
		this.angle = value;
	}

	public double Offset()
	{
		return this.offset;
	}

	public void Offset(double value)
	{
		this.offset = value;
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
		this.Value = PlayerMotion.TurnTowardsBall;
		this.angle = 10.5;
		this.offset = 0.0;
		this.priority = 0;
	}
} // TurnTowardsBallAction

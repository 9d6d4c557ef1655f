/*
 * Wraps a backward-walk motion with a distance, tolerance and enabled flag. Every constructor
 * first calls Initialize, which sets the motion to BackWalk with distance 8.0, tolerance 0.32 and
 * the action disabled. The string and typed constructors then overwrite those values, and paired
 * overloaded methods read or set each one.
 */
using System;
using TinMan;

/// <summary>
/// 向后走动作
/// </summary>
sealed class BackWalkAction : ValueWrapper
{
    private bool enabled;

    private double distance;

    private double tolerance;

    public BackWalkAction()
    {
        this.Initialize();
    }

    /// <summary>
    /// Arguments apply by position as distance, tolerance, enabled, and omitted trailing ones keep
    /// their defaults. For example, a single "5" gives distance 5.0, tolerance 0.32, disabled; a
    /// string Convert cannot parse throws.
    /// </summary>
    public BackWalkAction(params string[] args)
    {
        this.Initialize();
        if (args.Length > 0)
        {
            this.distance = Convert.ToDouble(args[0]);
            if (args.Length > 1)
            {
                this.tolerance = Convert.ToDouble(args[1]);
                if (args.Length > 2)
                {
                    this.enabled = Convert.ToBoolean(args[2]);
                }
            }
        }
    }

    public BackWalkAction(double distance, double tolerance, bool enabled)
    {
        this.Initialize();
        this.distance = distance;
        this.tolerance = tolerance;
        this.enabled = enabled;
    }

    public double Distance()
    {
        return this.distance;
    }

    public void Distance(double value)
    {
        this.distance = value;
    }

    public double Tolerance()
    {
        return this.tolerance;
    }

    public void Tolerance(double value)
    {
        this.tolerance = value;
    }

    public bool Enabled()
    {
        return this.enabled;
    }

    public void Enabled(bool value)
    {
        this.enabled = value;
    }

    private void Initialize()
    {
        this.Value = PlayerMotion.BackWalk;
        this.distance = 8.0;
        this.tolerance = 0.32;
        this.enabled = false;
    }
}

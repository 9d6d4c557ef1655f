/*
 * A ValueWrapper set to the right side-walk motion that also carries an X and Y position,
 * defaulting to 8.0 and 0.45.
 */
using System;

class SideWalkRightAction : ValueWrapper
{
    double positionX;
    double positionY;

    public SideWalkRightAction() : base()
    {
        SetDefaults();
    }

    public SideWalkRightAction(params string[] args) : base()
    {
        SetDefaults();
        if (args.Length > 0)
        {
            positionX = Convert.ToDouble(args[0]);
            if (args.Length > 1)
            {
                positionY = Convert.ToDouble(args[1]);
            }
        }
    }

    public SideWalkRightAction(double x, double y):base()
    {
        SetDefaults();
        positionX = x;
        positionY = y;
    }

    public double GetX()
    {
        return positionX;
    }

    public void SetX(double value)
    {
        positionX = value;
    }

    public double GetY()
    {
        return positionY;
    }

    public void SetY(double value)
    {
        positionY = value;
    }

    private void SetDefaults()
    {
        Value = PlayerMotion.SideWalkRight;
        positionX = 8.0f;
        positionY = 0.45;
    }//SetDefaults
}

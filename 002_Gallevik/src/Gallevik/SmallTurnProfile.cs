/*
 * Holds the settings of a small turn motion: step length, step width and whether balance is on,
 * tagged with the SmallTurn motion value through the base class. All three constructors call
 * Initialize first, so any setting not supplied keeps its default of 2.8, 0.35 and false.
 */
using System;

namespace Gallevik
{
  internal sealed class SmallTurnProfile:ValueWrapper
  {
    private double stepLength;
    private double stepWidth;
    private bool balanceEnabled;
    /// <summary>
    /// @пустой конструктор.
    /// </summary>
    public SmallTurnProfile()
    {
      Initialize();
    }//SmallTurnProfile
    /// <summary>
    /// @конструктор настроек.
    /// </summary>
    /// <param name="args">масив аргументів.</param>
    public SmallTurnProfile(params string[] args)
    {
      Initialize();
      // Arguments are read by position, and each is used only if every argument before it exists,
      // so {"3.0"} sets step length 3.0 and leaves width 0.35 and balance false; Convert throws on
      // text it cannot parse.
      if (args.Length > 0)
      {
        stepLength = Convert.ToDouble(args[0]);
        if (args.Length > 1)
        {
          stepWidth = Convert.ToDouble(args[1]);
          if (args.Length > 2)
            balanceEnabled = Convert.ToBoolean(args[2]);
        }//if
      }//if
    }//SmallTurnProfile
    /// <summary>
    /// @конструктор настроек.
    /// </summary>
    public SmallTurnProfile(double stepLength, double stepWidth, bool balanceEnabled)
    {
      Initialize();
      this.stepLength = stepLength;
      this.stepWidth = stepWidth;
      this.balanceEnabled = balanceEnabled;
    }//SmallTurnProfile
    #region ПОЛЯ
    public double GetStepLength() { return stepLength; }
    public void SetStepLength(double value) { stepLength = value; }
    public double GetStepWidth() { return stepWidth; }
    public void SetStepWidth(double value) { stepWidth = value; }
    public bool GetBalanceEnabled() { return balanceEnabled; }
    public void SetBalanceEnabled(bool value) { balanceEnabled = value; }
    #endregion
    /// <summary>
    /// @устанавливаем начальные значения.
    /// </summary>
    private void Initialize()
    {
      Value = PlayerMotion.SmallTurn;
      stepLength = 2.8;
      stepWidth = 0.35;
      balanceEnabled = false;
    }//Initialize
  }//SmallTurnProfile
}

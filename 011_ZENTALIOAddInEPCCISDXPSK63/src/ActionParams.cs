/*
 * Holds the per-QSO point values for this contest's scoring, each starting from its public default
 * and raising a change notification when set through its property. Assign copies them between
 * instances, and the referee reads them once before it scores a log.
 */
using System;
using ZENTALIO.Core.Action;
#pragma warning disable 1591

namespace ZENTALIO.AddIn.EPCCISDXPSK63
{
  [Serializable]
  public class ActionParams : DefaultActionParams
  {
    #region CTor
    public ActionParams()
    {
    }
    #endregion

    #region Power

    #region Points
    public static readonly int Default_POINTS = 1;
    int points = Default_POINTS;
    public int Points
    {
      get { return points; }
      set
      {
        points = value;
        RaiseChanged();
      }
    }
    #endregion // Points

    #region PointsDX
    public static readonly int Default_POINTS_DX = 1;
    int pointsDX = Default_POINTS_DX;
    public int PointsDX
    {
      get { return pointsDX; }
      set
      {
        pointsDX = value;
        RaiseChanged();
      }
    }
    #endregion // PointsDX

    #region PointsDX2
    /// <summary>
    /// The default of 3 applies when a log outside Area.SNG works a station inside it; other QSOs
    /// use 1 by default.
    /// </summary>
    public static readonly int Default_POINTS_DX_CIS = 3;
    int pointsDX_CIS = Default_POINTS_DX_CIS;
    public int PointsDX_CIS
    {
      get { return pointsDX_CIS; }
      set
      {
        pointsDX_CIS = value;
        RaiseChanged();
      }
    }
    #endregion // PointsDX2
    #endregion //Power


    #region IActionParams
    /// <summary>
    /// Assign
    /// </summary>
    public override void Assign(IActionParams actionParams)
    {
      base.Assign(actionParams);
      // When the source is another parameter type, only the base fields are copied. These fields
      // are assigned directly, so they skip RaiseChanged.
      if (actionParams is ActionParams)
      {
        points = (actionParams as ActionParams).Points;
        pointsDX = (actionParams as ActionParams).PointsDX;
        pointsDX_CIS = (actionParams as ActionParams).PointsDX_CIS;
      }
    }
    #endregion // IActionParams
  }
}

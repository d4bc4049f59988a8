/*
 * Holds the two per-contact point values: one for contacts whose received exchange starts with
 * MIDEVIO (default 5) and one for every other contact (default 1). The Referee copies both values
 * in BeforeFight.
 */
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.SelmeRio
{

  public class ActionParams : DefaultActionParams
  {

    #region public members

    public static readonly int Default_POINTS_MIDEVIO = 5;
    public static readonly int Default_POINTS = 1; // for all 'alien' stations

    /// <summary>
    /// Points for a contact whose received exchange starts with MIDEVIO.
    /// </summary>
    public int PointsMIDEVIO
    {
      get { return pointsMIDEVIO; }
      set { pointsMIDEVIO = value; RaiseChanged(); }
    }

    public int Points
    {
      get { return points; }
      set { points = value; RaiseChanged(); }
    }

    /// <summary>
    /// Copies the base settings first. The two point values are taken only when the source is this
    /// same ActionParams type; any other source leaves them unchanged.
    /// </summary>
    public override void Assign(IActionParams actionParams)
    {
      base.Assign(actionParams);

      var src = actionParams as ActionParams;
      if (src != null)
      {
        // Writes the fields directly, so RaiseChanged is not called for these copies.
        pointsMIDEVIO = src.PointsMIDEVIO;
        points = src.Points;
      }
    }

    #endregion // public members

    #region private members

    private int pointsMIDEVIO = Default_POINTS_MIDEVIO;
    private int points = Default_POINTS;

    #endregion // private members

  } // ActionParams

}

/*
 * Holds the four configurable per-QSO point values used by both referees. Each value starts from
 * its public default. Each setter raises a change notification through the base class. Assign
 * copies the base settings and copies the four point values only when the source is also this
 * type.
 */
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.ArcticCupDigital 
{
  public class ActionParams : DefaultActionParams 
  {
    #region Defaults
    /// <summary>
    /// These defaults also seed the referees' own fields, so scoring uses them whenever the site's
    /// parameters are of another type.
    /// </summary>
    public static readonly int Default_PointsArctic = 10;
    public static readonly int Default_PointsContinent = 5;
    public static readonly int Default_PointsDiffCountry = 3;
    public static readonly int Default_PointsSameCountry = 2;
    #endregion

    private int pointsArctic = ActionParams.Default_PointsArctic;
    private int pointsContinent = ActionParams.Default_PointsContinent;
    private int pointsDiffCountry = ActionParams.Default_PointsDiffCountry;
    private int pointsSameCountry = ActionParams.Default_PointsSameCountry;

    #region Properties

    public int PointsArctic
    {
      get { return pointsArctic; }
      set { pointsArctic = value; RaiseChanged(); }
    }
    public int PointsContinent
    {
      get { return pointsContinent; }
      set { pointsContinent = value; RaiseChanged(); }
    }
    public int PointsDiffCountry
    {
      get { return pointsDiffCountry; }
      set { pointsDiffCountry = value; RaiseChanged(); }
    }
    public int PointsSameCountry
    {
      get { return pointsSameCountry; }
      set { pointsSameCountry = value; RaiseChanged(); }
    }
    #endregion
    public override void Assign(IActionParams actionParams)
    {
      base.Assign(actionParams);
      // Writing the fields directly skips the setters, so no RaiseChanged call is made here for
      // the point values.
      if (actionParams is ActionParams)
      {
        this.pointsArctic = ((ActionParams)actionParams).PointsArctic;
        this.pointsContinent = ((ActionParams)actionParams).PointsContinent;
        this.pointsDiffCountry = ((ActionParams)actionParams).PointsDiffCountry;
        this.pointsSameCountry = ((ActionParams)actionParams).PointsSameCountry;
      }
    }
  }
}

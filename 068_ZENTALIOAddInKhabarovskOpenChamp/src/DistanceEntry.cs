using System;

namespace ZENTALIO.AddIn.KhabarovskOpenChamp
{
  /// <summary>
  /// One directed pair of callsigns with a rounded distance in kilometres; the value -1 means the
  /// distance is unknown.
  /// </summary>
  internal class DistanceEntry
  {
    #region Core
    private string callsignLeft = string.Empty, callsignRight = string.Empty;
    /// <summary>
    /// New entries default to the unknown marker, so an entry stays N/A until a distance is set.
    /// </summary>
    private int distanceKm = DistanceEntry.NA_DISTANCE;
    /// <summary>
    /// The referee and report never produce a real distance below 1, so -1 cannot collide with a
    /// computed value.
    /// </summary>
    private static readonly int NA_DISTANCE = -1;

    /// <summary>
    /// The private constructor forces creation through Create, so the fields are always set
    /// together.
    /// </summary>
    private DistanceEntry() { }
    /// <summary>
    /// Создает новый экземпляр.
    /// </summary>
    /// <param name="callsignLeft">Левый позывной.</param>
    /// <param name="callsignRight">Правый позывной.</param>
    /// <param name="distanceKm">Дистанция в километрах.</param>
    public static DistanceEntry Create(string callsignLeft, string callsignRight, int distanceKm)
    {
      DistanceEntry entry = new DistanceEntry();
      entry.callsignLeft = callsignLeft;
      entry.callsignRight = callsignRight;
      entry.distanceKm = distanceKm;
      return entry;
    }
    /// <summary>
    /// Создает новый экземпляр.
    /// </summary>
    /// <param name="callsignLeft">Левый позывной.</param>
    /// <param name="callsignRight">Правый позывной.</param>
    public static DistanceEntry Create(string callsignLeft, string callsignRight)
    { return DistanceEntry.Create(callsignLeft, callsignRight, DistanceEntry.NA_DISTANCE); }
    #endregion
    /******************************/
    /// <summary>
    /// Левый позывной.
    /// </summary>
    public string CallsignLeft { get { return this.callsignLeft; } }
    /// <summary>
    /// Правый позывной.
    /// </summary>
    public string CallsignRight { get { return this.callsignRight; } }
    /// <summary>
    /// Дистанция в километрах.
    /// </summary>
    public int DistanceKm { get { return this.distanceKm; } }
    /// <summary>
    /// Дистанция не определена.
    /// </summary>
    public bool IsNA { get { return this.distanceKm.Equals(DistanceEntry.NA_DISTANCE); } }
  }
}

using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.KhabarovskOpenChamp
{
  /// <summary>
  /// Открытый чемпионат Хабаровского края 2012.
  /// Движок.
  /// </summary>
  public class ActionEngine : DefaultActionEngine
  {
    /// <summary>
    /// Выполняет инициализацию.
    /// </summary>
    protected override void DoInitialize()
    {
      // Coordinates must be loaded before base initialization, since referees may read Positions
      // as soon as the engine starts. Each initialization clears data left by the previous run.
      Positions.Initialize(this.Site);
      base.DoInitialize();
    }
  }
}

/*
 * Command of kind GoToQSO carrying a QSO index that is fixed at construction and exposed
 * read-only.
 */
namespace ZENTALIO.Commands {
  public class CommandGoToQSO : Command {
    public CommandGoToQSO(int qsoIndex)
      : base(CommandKind.GoToQSO) {
      this.qsoIndex = qsoIndex;
    }

    int qsoIndex;
    public int QSOIndex {
      get {
        return qsoIndex;
      }
    }
  }
}

/*
 * Open command carrying a report descriptor that is created lazily.
 */
using ZENTALIO.Core.Action.Reporting;

namespace ZENTALIO.Commands {
  public class CommandOpenReport : Command {
    public CommandOpenReport()
      : base(CommandKind.Open) {
    }

    ReportDescriptor descriptor;
    public ReportDescriptor Descriptor {
      // A new descriptor is created whenever the field is null, even after null was assigned, so
      // the getter never returns null.
      get {
        if(descriptor == null) {
          descriptor = new ReportDescriptor();
        }
        return descriptor;
      }
      set {
        descriptor = value;
      }
    }
  }
}

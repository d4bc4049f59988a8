/*
 * Extends the process environment with two settable references, an action engine and a
 * missing-files object. Both stay null until assigned.
 */
using ZENTALIO.Core.Action;

namespace ZENTALIO.TournamentTree {
    internal class MissingFileSelectorEnvironment : ZENTALIO.Forms.ProcessEnvironment{

        IActionEngine engine = null;
        public IActionEngine Engine {
            get {
                return engine;
            }
            set {
                engine = value;
            }
        }

        IMissingFiles missingFiles = null;
        public IMissingFiles MissingFiles {
            get {
                 return missingFiles;
           }
            set {
                missingFiles = value;
            }
        }

  }
}

/*
 * Carries a callsign, a member array and a missing-file creator for a process environment.
 */
namespace ZENTALIO.TournamentTree
{
    using Core.Action.MissingFileUtils;
    using Core.Project;
    using Forms;

    internal class CreateMissingFileEnvironment : ProcessEnvironment
    {
        private string callsign;
        private CustomMember[] members;
        private IMissingFileCreator fileCreator;

        public string Callsign
        {
            // The getter never returns null: an unset or null callsign reads as an empty string.
            get { return callsign ?? string.Empty; }
            set { this.callsign = value; }
        }

        public CustomMember[] Members
        {
            get { return members; }
            set { this.members = value; }
        }

        public IMissingFileCreator FileCreator
        {
            get { return this.fileCreator; }
            set { this.fileCreator = value; }
        }
    }
}

namespace ZENTALIO.TournamentTree
{
    using ZENTALIO.Core.Project;

}

/*
 * Adds nothing to CustomProperties; only the inherited, non-browsable Target remains.
 */
using ZENTALIO.Props;

namespace ZENTALIO.TournamentTree
{
    public class SetupGroupProperties : CustomProperties
    {

    }
}

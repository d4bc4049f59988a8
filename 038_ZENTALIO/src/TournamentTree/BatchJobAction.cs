/*
 * Writes per-member report files into a folder: UBN, protocol and claim texts, selected by
 * BatchJobPart flags. Create validates its arguments and calls Initialize, which resolves the
 * action site, factory and engine once. Process then builds an action box for a member, runs the
 * engine over it, applies license restrictions and writes each requested file, named after the box
 * callsign. SWL items use the site's SWL factory.
 */
namespace ZENTALIO.TournamentTree
{
    using System;
    using System.IO;

    using Common;
    using ZENTALIO.Classes;
    using ZENTALIO.Core.Action;
    using ZENTALIO.Core.Project;

    /// <summary>
    /// Values are powers of two so parts can be combined; UBN | Claim is 5.
    /// </summary>
    [Flags]
    internal enum BatchJobPart
    {
        Empty = 0,
        UBN = 1,
        Protocol = 2,
        Claim = 4,
    }

    internal class BatchJobAction
    {
        private Tournament tournament;
        private ITournamentItem tournamentItem;
        private BatchJobPart parts;
        private bool initialized;

        private IActionSite actionSite;
        private ICustomActionFactory actionFactory;
        private ICustomActionEngine actionEngine;

        private string destinationFolder = string.Empty;

        private BatchJobAction()
        {
        }

        public static BatchJobAction Create(Tournament tournament, ITournamentItem tournamentItem, BatchJobPart parts, string destinationFolder)
        {
            if ( tournament == null )
            {
                throw new ArgumentNullException();
            }

            if ( tournamentItem == null )
            {
                throw new ArgumentNullException();
            }

            if ( string.IsNullOrEmpty( destinationFolder ) )
            {
                // A null or empty folder is rejected as out of range.
                throw new ArgumentOutOfRangeException( "destinationFolder" );
            }

            var job = new BatchJobAction();

            job.tournament = tournament;
            job.tournamentItem = tournamentItem;
            job.parts = parts;
            job.destinationFolder = destinationFolder;

            // Initializing here makes a missing site, factory or engine fail at creation, before
            // any member is processed.
            job.Initialize();

            return job;
        }

        private bool isSWL(ITournamentItem tournamentItem)
        {
            return tournamentItem is SWLMembers || tournamentItem is SWLGroup;
        }

        private bool hasPart(BatchJobPart part)
        {
            // True when the bit for part is set; with parts = 5, Protocol gives 5 & 2 = 0, so the
            // result is false.
            return ( parts & part ) != 0;
        }

        public void Initialize()
        {
            if ( initialized )
            {
                return;
            }

            actionSite = tournament.GetActionSite();
            if ( actionSite == null )
            {
                throw new ArgumentNullException( "IActionSite" );
            }

            // The factory is chosen from the item passed to Create, not from each member processed
            // later.
            actionFactory = isSWL( tournamentItem ) ? actionSite.SWLActionFactory : actionSite.ActionFactory;
            if ( actionFactory == null )
            {
                throw new ArgumentNullException( "IActionFactory" );
            }

            actionEngine = actionFactory.CreateActionEngine();
            if ( actionEngine == null )
            {
                throw new ArgumentNullException( "ICustomActionEngine" );
            }

            // Set only after all three lookups succeed, so a failed call resolves everything again
            // on the next call.
            initialized = true;
        }

        private string prepareFileName(string fileName)
        {
            return Utils.IsValidFileName( fileName ) ? fileName : Utils.GetValidFileName( fileName, "_" );
        }

        public void Process(CustomMember member)
        {
            Initialize();

            IActionBox box = actionFactory.CreateActionBox( member );
            if ( box == null )
            {
                // A member for which the factory returns no box is skipped, and no file is written
                // for it.
                return;
            }

            // member is cast to TournamentItem to reach its Parent, which the category filter is
            // built from.
            ICategoryFilter filter = actionFactory.CreateCategoryFilter( ((TournamentItem)member).Parent );
            DefaultActionContext context = DefaultActionContext.Create( ActionPrecisionEnum.Exact, filter );

            actionEngine.Fight( box, context );
            // License restrictions act on the box after the engine has run and before any text is
            // built.
            LicenseEngine.ApplyRestrictions( box, actionSite );

            if ( !Directory.Exists( destinationFolder ) )
            {
                Directory.CreateDirectory( destinationFolder );
            }

            // The callsign is sanitized once: an invalid one is passed to Utils.GetValidFileName
            // with "_" as the replacement, and the result names all three files.
            string callsign = prepareFileName( box.Callsign );
            IActionBoxTextBuilder builder;

            if ( hasPart( BatchJobPart.UBN ) )
            {
                builder = actionEngine.GetUbn( box );

                // For example, callsign X1Y gives "X1Y UBN.txt" in destinationFolder; StreamWriter
                // overwrites an existing file.
                string ubnFile = Path.Combine( destinationFolder, string.Format( "{0} UBN.txt", callsign ) );
                using ( var writer = new StreamWriter( ubnFile ) )
                {
                    writer.Write( builder.GetText() );
                }
            }

            // Parts are independent; with Empty the engine still runs, but nothing is written.
            if ( hasPart( BatchJobPart.Protocol ) )
            {
                builder = actionEngine.GetProtocol( box );

                string protocolFile = Path.Combine( destinationFolder, string.Format( "{0} Protocol.txt", callsign ) );
                using ( var writer = new StreamWriter( protocolFile ) )
                {
                    writer.Write( builder.GetText() );
                }
            }

            if ( hasPart( BatchJobPart.Claim ) )
            {
                builder = actionEngine.GetClaim( box );

                string claimFile = Path.Combine( destinationFolder, string.Format( "{0} Claim.txt", callsign ) );
                using ( var writer = new StreamWriter( claimFile ) )
                {
                    writer.Write( builder.GetText() );
                }
            }
        }
    }
}

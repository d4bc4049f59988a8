/*
 * Cross-checks contest logs. InternalFight walks one log's QSOs and, for each one, searches the
 * logs that sent its received callsign for the partner QSO with the smallest referee difference.
 * It approves and scores exact matches and partner mistakes, and otherwise records not-in-log,
 * missing-log or miscopied-callsign diagnoses. InternalClaim skips matching and approves and
 * scores every QSO that passes the category filter. The missing-file methods scan all loaded logs
 * for received callsigns that have no log of their own; the pure variant leaves out calls that
 * look miscopied. Every judgment comes from the referee that ActionFactory creates for each call.
 */
using System;
using System.Collections;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Properties;
using ZENTALIO.Core.Refbook.DXCC;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.Core.Action
{
    /// <summary>
    /// exact engine
    /// </summary>
    public class DefaultActionEngine : CustomActionEngine, IActionEngine
    {
         #region claim & fight

        /// <summary>
        /// Returns true only when missing-log approval is on and the callsign has a missing-file
        /// entry whose count reaches RefCount. For example, with RefCount 3, a count of 3 gives !(3
        /// &lt; 3), which is true, and a count of 2 gives false.
        /// </summary>
        protected virtual bool IsApproveMissing( string callsign )
        {
            if( Site.Settings.ApproveMissing.Approve ){
                IMissingFile missingFile = MissingFiles.GetMissingFile( callsign );
                if( missingFile != null )
                    return !( missingFile.Count < Site.Settings.ApproveMissing.RefCount );
            }

            return false;
        }

        private IMissingFiles missingFiles;
        /// <summary>
        /// Built once, on first read, from all loaded logs with no progress reporting, and then
        /// reused. Logs loaded after that first read are not reflected.
        /// </summary>
        protected IMissingFiles MissingFiles{
            get { return missingFiles == null 
                             ? missingFiles = GetMissingFiles( null )
                             : missingFiles; }
        }

        protected override void InternalFight( IActionBox actionBox, IActionContext context )
        {
            IReferee referee = ActionFactory.CreateReferee( this, context ) as IReferee;
            // Without a referee, no QSO in the box is judged. The box gets only an engine
            // diagnosis.
            if( referee == null )
            {
                actionBox.Diagnosis.Add( ActionDiagnose.Create( ActionDiagnoseKind.Engine,
                                                                 Resources.ActionDiagnose_UndefinedReferee ) );
                return;
            }

            referee.BeforeFight( actionBox );

            // bank - хранит уже распознанные свою запись и запись корреспондента,
            // для того чтобы не рассматривать уже распознанную запись второй раз
            Hashtable knownResponses = new Hashtable();

            foreach( IQSO fighter in actionBox.QSO )
            {
                referee.BeforeProcessingQSO( fighter );

                // A filtered-out QSO is marked excluded, but AfterProcessingQSO still runs, so
                // every BeforeProcessingQSO call is paired with an after call.
                if( !context.CategoryFilter.Approve( fighter ) )
                {
                    fighter.ActionArgs.Excluded = true;
                    fighter.Diagnosis.Add( ActionDiagnose.Create( ActionDiagnoseKind.Excluded,
                                                                  String.Format( "Excluded (filter: {0})", context.CategoryFilter.Caption ) ) );
                    referee.AfterProcessingQSO( fighter );
                    continue;
                }

                // дополняем СВОЙ позывной в параметры действия
                referee.BeforeProcessingFighter( fighter );

                // проверяем наличие позывного корреспондента в нашем логе
                if( String.IsNullOrEmpty( fighter.Fields.RcvdCall ) )
                {
                    // With no partner callsign there is nothing to look up. This path continues
                    // after calling AfterProcessingQSO.
                    fighter.Diagnosis.Add( ActionDiagnose.Create( ActionDiagnoseKind.Engine,
                                                                  Resources.
                                                                      ActionDiagnose_UndefinedPartnerCallsign ) );
                    referee.AfterProcessingQSO( fighter );
                    continue;
                }

                // get as Fighter.SendedCallsign (COLLECTION of registered outgoing callsigns)
                IActionBox[] responseBoxes = Fighters.GetActionBoxes( fighter.Fields.RcvdCall );

                // The search needs at least one log that registered the received callsign.
                // Otherwise the missing-log, mishear and no-log checks below apply.
                if( responseBoxes.Length > 0 )
                {
                    // если позывной корреспондента зарегистрирован в нашем логе
                    IQSO response = null;
                    // difference stays null until the first unclaimed candidate is scored. That
                    // null is what lets the first candidate always be taken.
                    IQSODifference difference = null;
                    IQSODifference newDifference = null;

                    // ищем запись корреспондента, наиболее соответствующую заданной спортивной идее
                    foreach( IActionBox actionBox1 in responseBoxes )
                    {
                        foreach( IQSO qso in actionBox1.QSO )
                            if( !knownResponses.ContainsKey( qso ) )
                            {
                                // Only a strictly smaller difference replaces the current best, so
                                // ties keep the earlier QSO. An empty difference is a perfect
                                // match: it stops the inner loop, and the check after the inner
                                // loop stops the outer one.
                                newDifference = referee.GetDifference( fighter, qso );
                                if( difference == null || newDifference.IsLessThan( difference ) )
                                {
                                    response = qso;
                                    difference = newDifference;
                                    if( difference.IsEmpty )
                                        break;
                                }
                            }
                        // Leaves the remaining partner logs unscanned once a perfect match is
                        // found.
                        if( QSODifference.IsNotNullAndEmpty( difference ) ) break;
                    }

                    // response stays null when every candidate QSO has already been claimed by an
                    // earlier fighter or the partner logs hold no QSOs. That case is reported as
                    // not-in-log.
                    if( response != null )
                    {
                        // если есть потенциально верный ответ
                        if( QSODifference.IsNotNullAndEmpty( difference ) )
                        {
                            // отличия соответствуют корректному ответу

                            // выносим Preliminary - решение о приемлемости
                            fighter.ActionArgs.Approved = true;
                            // Evaluate may clear the preliminary approval. Only a QSO that stays
                            // approved claims its partner QSO. The Add cannot collide, because
                            // claimed QSOs were skipped while choosing the response.
                            referee.Evaluate( fighter, response );

                            // если принято - запоминаем, чтобы больше не трогать в будущем
                            if( fighter.ActionArgs.Approved )
                                knownResponses.Add( response, null );
                        }
                        // отличия не соответствуют корректному ответу
                        else
                        {
                            // For a non-exact match, the not-in-log diagnosis is added only if the
                            // referee says so. The response text and the referee's own diagnosis
                            // are always added.
                            if( referee.IsNotInLog( difference, fighter, response ) )
                                fighter.Diagnosis.Add( ActionDiagnose.Create( ActionDiagnoseKind.NotInLog,
                                                                              referee.GetDiagnoseText_NotInLog( fighter ) ) );

                            fighter.Diagnosis.Add( ActionDiagnose.Create( referee.GetDiagnoseText_Response( response ) ) );
                            referee.Diagnose( fighter, response );

                            // A second chance: when partner-mistake approval is on and the referee
                            // blames the partner, the QSO is approved and claims the response just
                            // as an exact match would.
                            if( Site.Settings.ApprovePartnerMistakes.Value &&
                                referee.IsPartnerMistake( difference, fighter, response ) )
                            {
                                // выносим Preliminary - решение о приемлемости
                                fighter.ActionArgs.Approved = true;
                                referee.Evaluate( fighter, response );

                                // если принято - запоминаем, чтобы больше не трогать в будущем
                                if( fighter.ActionArgs.Approved )
                                    knownResponses.Add( response, null );
                            }
                        }
                    }
                    else
                        fighter.Diagnosis.Add( ActionDiagnose.Create( ActionDiagnoseKind.NotInLog,
                                                                      referee.GetDiagnoseText_NotInLog( fighter ) ) );
                }
                else
                {
                    // если позывной НЕ писали в наш лог
                    bool isProcessed = false;

                    // With missing-log approval on, a call that enough logs name is approved
                    // without a partner. For example, with RefCount 2 and a count of 2, the QSO is
                    // evaluated with no response.
                    if( Site.Settings.ApproveMissing.Approve )
                    {
                        IMissingFile missingFile = MissingFiles.GetMissingFile( fighter.Fields.RcvdCall );
                        if( missingFile != null )
                            if( missingFile.Count >= Site.Settings.ApproveMissing.RefCount )
                            {
                                fighter.Diagnosis.Add( ActionDiagnose.Create( ActionDiagnoseKind.ApproveMissing,
                                                                              referee.
                                                                                  GetDiagnoseText_ApproveMissing(
                                                                                  fighter, missingFile ) ) );

                                fighter.ActionArgs.Approved = true;
                                referee.Evaluate( fighter );

                                isProcessed = true;
                            }
                    }

                    // The search for a miscopied partner runs only at Exact precision with
                    // callsign-error detection enabled, and only if the missing-log rule did not
                    // already settle the QSO.
                    if( !isProcessed && 
                        context.Precision == ActionPrecisionEnum.Exact && 
                        Site.Settings.DetectCallsignError.Value )
                    {
                        // попробуем найти хоть слегка индентичного корреспондента среди свободных
                        IQSO possiblePartner = getIndistinctPartner( knownResponses, fighter, referee, true );

                        // нашли корреспондента, в котором опечатались
                        if( possiblePartner != null &&
                            referee.IsPossibleMishear( fighter.Fields.RcvdCall, possiblePartner.Fields.SentCall ) )
                        {
                            // The likely partner is only diagnosed. The QSO is not approved, and
                            // the partner QSO is not claimed.
                            fighter.Diagnosis.Add( ActionDiagnose.Create( referee.GetDiagnoseText_Response( possiblePartner ) ) );
                            referee.Diagnose( fighter, possiblePartner );
                            isProcessed = true;
                        }
                    }

                    // A NoLog diagnosis is added when neither the missing-log rule nor the mishear
                    // search handled the QSO.
                    if( !isProcessed )
                        fighter.Diagnosis.Add( ActionDiagnose.Create( ActionDiagnoseKind.NoLog,
                                                                      referee.GetDiagnoseText_NoLog( fighter ) ) );
                }

                // Runs for every QSO that reached this point, whichever branch handled it.
                referee.AfterProcessingQSO( fighter );
            }
        }

        protected override void InternalClaim( IActionBox actionBox, IActionContext context )
        {
            // Claim mode does no partner lookup. It needs only the referee for filtering hooks and
            // scoring.
            IReferee referee = ActionFactory.CreateReferee( this, context ) as IReferee;
            if( referee == null )
            {
                actionBox.Diagnosis.Add( ActionDiagnose.Create( ActionDiagnoseKind.Engine,
                                                                Resources.ActionDiagnose_UndefinedReferee ) );
                return;
            }

            referee.BeforeFight( actionBox );

            foreach( IQSO fighter in actionBox.QSO )
            {
                referee.BeforeProcessingQSO( fighter );

                if( !context.CategoryFilter.Approve( fighter ) )
                {
                    fighter.ActionArgs.Excluded = true;
                    fighter.Diagnosis.Add( ActionDiagnose.Create( ActionDiagnoseKind.Excluded,
                                                                  String.Format( "Excluded (filter: {0})", context.CategoryFilter.Caption ) ) );
                    referee.AfterProcessingQSO( fighter );
                    continue;
                }

                // дополняем СВОЙ позывной в параметры действия
                referee.BeforeProcessingFighter( fighter );

                // выносим Preliminary - решение о приемлемости
                fighter.ActionArgs.Approved = true;
                // Every filtered-in QSO starts approved. Evaluate, called with no partner, decides
                // the final value and the score.
                referee.Evaluate( fighter );

                referee.AfterProcessingQSO( fighter );
            }
        }

        /// <summary>
        /// отыскивает среди всех реально отправленных позывной, наиболее подходящий к указанной схеме
        /// </summary>
        /// <param name="fighter"></param>
        /// <returns></returns>
        private IQSO getIndistinctPartner( Hashtable knownResponses, IQSO fighter, IReferee referee, bool exactExch )
        {
            // Scans every loaded log for QSOs whose received call equals the fighter's sent call
            // (ignoring case) and that the referee accepts. It keeps the one whose sent call is
            // closest, by Levenshtein distance, to the fighter's received call. A null
            // knownResponses excludes nothing. An empty sent call gives null.
            IQSO result = null;

            int mindist = int.MaxValue;
            bool mindistIsEmpty = true;
            int dist;

            if( !String.IsNullOrEmpty( fighter.Fields.SentCall ) )
            {
                for( int a = 0; a < Fighters.Count; a++ )
                {
                    for( int b = 0; b < Fighters[a].QSO.Count; b++ )
                    {
                        IQSO qso = Fighters[a].QSO[b];
                        if( knownResponses == null || !knownResponses.ContainsKey( qso ) )
                        {
                            if( fighter.Fields.SentCall.Equals( qso.Fields.RcvdCall, StringComparison.OrdinalIgnoreCase ) &&
                                referee.IsIndistinctPartner( fighter, qso, exactExch ) )
                            {
                                if( result != null )
                                {
                                    // The first candidate's distance is computed only once a
                                    // second candidate appears, so a single candidate is returned
                                    // with no distance computed at all.
                                    if( mindistIsEmpty )
                                    {
                                        mindist = StrUtils.LevenshteinDistance( fighter.Fields.RcvdCall, result.Fields.SentCall );
                                        mindistIsEmpty = false;
                                    }
                                    dist = StrUtils.LevenshteinDistance( fighter.Fields.RcvdCall, qso.Fields.SentCall );
                                    // Strict less-than keeps the earlier of two equal candidates.
                                    // For example, with received call UA3ABC, a candidate that
                                    // sent UA3ABD (distance 1) beats a later one that sent UA3XYZ
                                    // (distance 3).
                                    if( dist < mindist )
                                    {
                                        result = qso;
                                        mindist = dist;
                                    }
                                }
                                else
                                {
                                    result = qso;
                                    mindistIsEmpty = true;
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// отыскивает среди всех реально отправленных позывной, наиболее подходящий к указанной схеме
        /// </summary>
        /// <param name="fighter"></param>
        /// <returns></returns>
        private IQSO getMishearedPartner( IQSO fighter, IActionBox[] boxes, IReferee referee )
        {
            // Looks the other way round: among the given boxes, it finds QSOs the referee loosely
            // accepts whose received call differs from the fighter's sent call. The nearest one by
            // edit distance is kept, and earlier candidates win ties.
            IQSO result = null;

            int mindist = int.MaxValue;
            int dist;

            if( !String.IsNullOrEmpty( fighter.Fields.RcvdCall ) )
            {
                for( int a = 0; a < boxes.Length; a++ )
                {
                    for( int b = 0; b < boxes[a].QSO.Count; b++ )
                    {
                        IQSO qso = boxes[a].QSO[b];
                        if( referee.IsIndistinctPartner( fighter, qso, false ) &&
                            !fighter.Fields.SentCall.Equals( qso.Fields.RcvdCall, StringComparison.OrdinalIgnoreCase) )
                        {
                            dist = StrUtils.LevenshteinDistance( fighter.Fields.SentCall, qso.Fields.RcvdCall );
                            // Distance is capped at 2. A lone candidate at distance 3 is still
                            // rejected, and the result is null.
                            if( dist < mindist && dist <= 2 )
                            {
                                result = qso;
                                mindist = dist;
                            }
                        }
                    }
                }
            }

            return result;
        }

        #endregion

        #region missing

        public virtual IMissingFiles GetMissingFiles( IProgressMediator pm )
        {
            // The log list must be initialized before Fighters is read.
            EnsureInitialize();

            MissingFiles result = new MissingFiles();

            IActionBox actionBox;
            for( int a = 0; a < Fighters.Count; a++ )
            {
                actionBox = Fighters[ a ];
                foreach( IQSO qso in actionBox.QSO )
                {
                    // Each QSO whose received call is not the callsign of any loaded log is
                    // registered against the log that made it.
                    if( !Fighters.Contains(qso.Fields.RcvdCall ))
                        result.RegisterMissingFile( actionBox.Callsign, qso.Fields.RcvdCall );
                }
                // pm is optional. It is updated after each log with that log's zero-based index,
                // so the last call is (Count - 1, Count).
                if( pm != null )
                    pm.Update( a, Fighters.Count );
            }

            result.Sort();
            return result;
        }

        public virtual IMissingFiles GetPureMissingFiles( IProgressMediator pm )
        {
            EnsureInitialize();

            // Built with a null context. Without a referee this throws, rather than returning an
            // incomplete list.
            IReferee referee = ActionFactory.CreateReferee( this, null ) as IReferee;
            if( referee == null )
                throw new ArgumentNullException( "Site.ActionFactory.CreateReferee" );

            MissingFiles result = new MissingFiles();

            bool haveMissing;
            IActionBox actionBox;
            for( int a = 0; a < Fighters.Count; a++ )
            {
                actionBox = Fighters[ a ];
                foreach( IQSO fighter in actionBox.QSO )
                {
                    if( !Fighters.Contains(fighter.Fields.RcvdCall) )
                    {
                        haveMissing = true;
                        // Only a callsign not yet in the result is tested for miscopying. Once
                        // registered, later QSOs naming it are registered without a new test. A
                        // callsign judged miscopied is tested again at its next sighting.
                        if( !result.Contains( fighter.Fields.RcvdCall ) )
                        {
                            // If any log holds a QSO that the referee accepts as the counterpart
                            // of this one, the call is treated as miscopied, not missing.
                            IQSO partner = getIndistinctPartner( null, fighter, referee, true );
                            if( partner != null )
                            {
                                haveMissing = false;
                            }
                            else
                            {
                                // As a fallback, a close match at edit distance 2 or less also
                                // marks the call as miscopied.
                                haveMissing = !isSelfMisheared( fighter, referee );
                            }
                        }
                        if( haveMissing )
                            result.RegisterMissingFile( actionBox.Callsign, fighter.Fields.RcvdCall );
                    }
                }
                if( pm != null )
                    pm.Update( a, Fighters.Count );
            }

            result.Sort();
            return result;
        }

        private bool isSelfMisheared( IQSO fighter, IReferee referee )
        {
            // Uses the same search as the indistinct-partner lookup, but with the loose exchange
            // check and an edit-distance cap of 2, and returns only whether a match exists. For
            // example, received RA3AB against a partner that sent RA3AR is distance 1, which gives
            // true.
            IQSO result = null;

            int mindist = int.MaxValue;
            int dist;

            if( !String.IsNullOrEmpty( fighter.Fields.SentCall ) )
            {
                for( int a = 0; a < Fighters.Count; a++ )
                {
                    for( int b = 0; b < Fighters[a].QSO.Count; b++ )
                    {
                        IQSO qso = Fighters[a].QSO[b];
                        if( fighter.Fields.SentCall.Equals( qso.Fields.RcvdCall, StringComparison.OrdinalIgnoreCase) && 
                            referee.IsIndistinctPartner( fighter, qso, false ) )
                        {
                            dist = StrUtils.LevenshteinDistance( fighter.Fields.RcvdCall, qso.Fields.SentCall );
                            if( dist < mindist && dist <= 2 )
                            {
                                result = qso;
                                mindist = dist;
                            }
                        }
                    }
                }
            }

            return result != null;
        }

        #endregion
    }
}

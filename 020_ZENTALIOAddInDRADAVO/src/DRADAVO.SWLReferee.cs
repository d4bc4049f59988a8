/*
 * Scores SWL logs for this contest. SWLActionFactory plugs SWLReferee into the default SWL
 * pipeline with the same RST-plus-exchange parsing and multiplication total as ActionFactory. For
 * each observer entry, the referee always scores the sent side. It scores the received side only
 * when IsDoubleCatch holds for the observer and review pair. Results go to observer.ActionArgs and
 * messages to observer.Diagnosis.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.DRADAVO
{
    public class SWLActionFactory : DefaultSWLActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(SWLReferee);
        }

        protected override void PrepareParser(ICabrilloParser parser)
        {
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }
    }

    internal class SWLReferee : DefaultSWLReferee
    {
        public override void Evaluate(IQSO observer, IQSO review)
        {

            int exchangeScore = 0;
            int exchangeMult = 0;

            //observer
            //score
            if(!int.TryParse(observer.Fields.SentExch, out exchangeScore) || exchangeScore > 99)
            {
                // A non-numeric exchange or one above 99 is reported and scores 0. For example,
                // "120" gives 0 and "42" gives 42.
                observer.Diagnosis.Add(ActionDiagnose.Create($"Error exchange '{observer.Fields.SentExch}'"));
                // This reset matters for values above 99, where TryParse has left the parsed
                // number in place.
                exchangeScore = 0;
            }

            //mult
            DefaultMultEntry multEntry = new DefaultMultEntry (observer.Fields.SentCall);
            if(DiscoverMult(multEntry))
            {
                // Mult can reach 2 per entry, one for each side whose call DiscoverMult reports as
                // new.
                exchangeMult++;
                observer.Diagnosis.Add(ActionDiagnose.Create($"New call '{multEntry.Name}'"));
            }

            // Without a double catch, only the sent side counts toward score and multiplier.
            if(IsDoubleCatch(observer, review))
            {
                //review exchange
                {
                    int reviewExchangeScore = 0;
                    // As with the first side, a bad second exchange adds nothing, so the score
                    // stays at one side's value.
                    if(!int.TryParse(observer.Fields.RcvdExch, out reviewExchangeScore) || reviewExchangeScore > 99)
                    {
                        observer.Diagnosis.Add(ActionDiagnose.Create($"Error exchange '{observer.Fields.RcvdExch}'"));
                    }
                    else
                    {
                        // With SentExch "15" and RcvdExch "30", the score is 45.
                        exchangeScore += reviewExchangeScore;
                    }

                }

                //mult
                DefaultMultEntry reviewMultEntry = new DefaultMultEntry(observer.Fields.RcvdCall);
                if(DiscoverMult(reviewMultEntry))
                {
                    exchangeMult++;
                    observer.Diagnosis.Add(ActionDiagnose.Create($"New call '{reviewMultEntry.Name}'"));
                }
            }


            observer.ActionArgs.Score = exchangeScore;
            observer.ActionArgs.Mult = exchangeMult;
        }
    }
}

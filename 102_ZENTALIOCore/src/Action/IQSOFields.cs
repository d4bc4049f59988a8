/*
 * Typed view of one QSO: frequency in kHz, band, mode and time, plus call, RST and exchange for
 * both the sent and the received side. Each side has Exch and Exch2 parts and also a separate
 * combined exchange member.
 */
using System;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.Core.Action
{
    public interface IQSOFields
    {
        int FreqKHz { get; }

        Band Band { get; }

        string Mode { get; }

        DateTime DateTime { get; }

        string SentCall { get; }

        string SentRst { get; }

        string SentExch { get; }

        string SentExch2 { get; }

        string SentExchange { get; }
        

        string RcvdCall { get; }

        string RcvdRst { get; }

        string RcvdExch { get; }
        
        string RcvdExch2 { get; }

        string RcvdExchange { get; }
    }
}

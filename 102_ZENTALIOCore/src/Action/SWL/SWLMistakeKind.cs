using System;

namespace ZENTALIO.Core.Action.SWL
{
    [FlagsAttribute]
    public enum SWLMistakeKind
    {
        /// <summary>
        /// Bit flags. Several mistakes may be set for one observation.
        /// </summary>
        Empty = 0X00,

        /// <summary>
        /// <para>Плохо слышен sent-call из-за неудачных условий распространения.</para>
        /// <para>Корреспондентами не обменялись отгадками.</para>
        /// <para>Проигнорировать flags (freq, mode) и callsign</para>
        /// </summary>
        BadSentCall = 0x0001,

        /// <summary>Неверная частота у наблюдателя</summary>
        Freq = 0x0002,

        /// <summary>
        /// <para>Неверная передача mode наблюдателя</para>
        /// <para>Неверная передача mode review</para>
        /// </summary>
        Mode = 0x0004,

        /// <summary>
        /// Wrong time recorded by the observer.
        /// </summary>
        Time = 0x0008,

       /// <summary>Неверная передача позывного наблюдаемым</summary>
        SentCall = 0x0010,
        /// <summary>
        /// Wrong sent exchange.
        /// </summary>
        SentExchange = 0x0020,

        /// <summary>
        /// Wrong received callsign.
        /// </summary>
        RcvdCall = 0x0040,
        /// <summary>
        /// Wrong received exchange.
        /// </summary>
        RcvdExchange = 0x0080,
    }
}

/*
 * Bit flags for band frequencies plus ALL; each value is a distinct power of two, so sets combine
 * by OR.
 */
using System;

namespace ZENTALIO.Core.Action
{
    /// <summary>
    /// E.g. MHz14 | MHz21 is 0x20 + 0x80 = 0xA0, and Empty is zero.
    /// </summary>
    [FlagsAttribute]
    public enum CategoryFreqEnum
    {
        Empty = 0x0000,
        ALL = 0x0001,

        KHz1800	= 0x0002,
        KHz3500 =	0x0004,
        KHz7000 =	0x0008,

        MHz10 =	0x0010,
        MHz14 =	0x0020,
        MHz18 =	0x0040,
        MHz21 =	0x0080,
        MHz24 =	0x0100,
        MHz28 =	0x0200,
        MHz144 =	0x0400,
        MHz430 =	0x0800,
        MHz1260 =	0x1000,
        MHz2400 =	0x2000,
    }
}

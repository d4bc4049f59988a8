/*
 * Bit flags, one per band plus ALL, combined with bitwise OR to mark a set of bands; Empty is
 * zero.
 */
using System;

namespace ZENTALIO.Core.Action
{
    /// <summary>
    /// Flags makes ToString list every set band, e.g. HF80M | HF40M prints "HF80M, HF40M".
    /// </summary>
    [FlagsAttribute]
    public enum CategoryBandEnum
    {
        Empty = 0x0000,
        ALL = 0x0001,
        MF160M = 0x0002,

        HF80M = 0x0004,
        HF40M = 0x0008,
        HF30M = 0x0010,
        HF20M = 0x0020,
        HF17M = 0x0040,
        HF15M = 0x0080,
        HF12M = 0x0100,
        HF10M = 0x0200,

        VHF2M = 0x0400,

        UHF70CM = 0x0800,
        UHF23CM = 0x1000,
        UHF13CM = 0x2000,
    }
}

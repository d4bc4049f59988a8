/*
 * Bit flags for operating modes; MIXED and each single mode use separate bits, and Empty is zero.
 */
using System;

namespace ZENTALIO.Core.Action
{
    [FlagsAttribute]
    public enum CategoryModeEnum
    {
        Empty = 0x0000,
        MIXED = 0x0001,

        CW = 0x0002,
        SSB = 0x0004,
        FM = 0x0008,
        RTTY = 0x0010,
        DIGI = 0x0020,
    }
}

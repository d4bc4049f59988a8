using System;

namespace ZENTALIO.Core.Action
{
    /// <summary>
    /// Bit flags. Empty (0) means the header has no status problems.
    /// </summary>
    [FlagsAttribute]
    public enum HeaderStatusEnum
    {
        Empty = 0x00,

        Unknown = 0x0001,		//заголовок заполнен некорректно
        Missing = 0x0002,		//заголовок отсутствует
    }
}

/*
 * Parser options extended with the Cabrillo exchange column layout to read.
 */
using System;

namespace ZENTALIO.Core.Action
{
    public interface ICabrilloParserOptions : IParserOptions
    {
        CabrilloExchFormatEnum ExchFormat { get; set; }
    }
}

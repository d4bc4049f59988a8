/*
 * A parser for Cabrillo logs that exposes its Cabrillo options, including the exchange format.
 */
using System;

namespace ZENTALIO.Core.Action
{
    public interface ICabrilloParser : IParser, IActionSiteItem
    {
        ICabrilloParserOptions CabrilloOptions { get; }
    }
}

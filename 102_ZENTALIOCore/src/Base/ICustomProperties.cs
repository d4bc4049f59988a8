/*
 * A properties object that raises Changed; it declares no data members.
 */
using System;

namespace ZENTALIO.Core.Base
{
    public interface ICustomProperties
    {
        event EventHandler Changed;
    }
}

/*
 * Check parameters that raise Changed and can take their values from another instance through
 * Assign.
 */
using System;

namespace ZENTALIO.Core.Action
{
    public interface IActionParams : Base.ICustomProperties
    {
        void Assign(IActionParams actionParams);
    }
}

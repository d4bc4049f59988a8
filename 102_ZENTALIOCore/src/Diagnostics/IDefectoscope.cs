/*
 * Evaluates an action box for defects, then exposes the defects, their count and whether any is
 * critical.
 */
namespace ZENTALIO.Core.Diagnostics
{
    public interface IDefectoscope : Action.IActionSiteItem 
    {
        void Clear();

        void Evaluate(ZENTALIO.Core.Action.IActionBox actionBox);

        IDefect[] GetDefects();

        bool HasCriticalDefects();

        int DefectsCount { get; }
    }
}

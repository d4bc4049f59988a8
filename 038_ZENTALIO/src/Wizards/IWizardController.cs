/*
 * Moves a wizard back and forth, reporting whether a move is allowed and the current position.
 */
namespace ZENTALIO.Wizards
{
    using System;

    internal interface IWizardController
    {
        void Prev();
        void Next();

        bool CanNext();
        bool CanPrev();

        bool IsRun();
        bool IsFinish();

        string Caption { get; }
        int Index { get; }
        int Count { get; }
    }
}

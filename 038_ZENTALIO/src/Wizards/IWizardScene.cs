/*
 * One wizard step: its scenario, frame type and created frame, caption, navigation flags, and
 * start, finish and run markers.
 */
namespace ZENTALIO.Wizards
{
    using System;

    public interface IWizardScene
    {
        IWizardScenario Scenario { get; set; }

        System.Type FrameType { get; set;}
        IWizardFrame Frame { get; set; }

        string Caption { get; set; }

        bool CanNext { get; set; }
        bool CanPrev { get; set; }

        bool IsStart { get; set; }
        bool IsFinish { get; set; }
        bool IsRun { get; set; }
    }
}

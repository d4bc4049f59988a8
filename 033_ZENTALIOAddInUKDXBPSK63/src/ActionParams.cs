/*
 * Holds the three point values used to score a QSO by where each side is located, starting from
 * the static defaults of 1 for DX-DX, 1 for UK-DX and 3 for DX-UK. Each setter raises a change
 * notice after storing its value.
 */
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.UKDXBPSK63 {
    public class ActionParams : DefaultActionParams {
        public static readonly int Default_POINTS_DX_DX = 1;
        public static readonly int Default_POINTS_UK_DX = 1;
        public static readonly int Default_POINTS_DX_UK = 3;

        public int PointsDX_DX {
            get { return pointsDX_DX; }
            set {
                pointsDX_DX = value;
                RaiseChanged();
            }
        }
        
        public int PointsUK_DX {
            get { return pointsUK_DX; }
            set {
                pointsUK_DX = value;
                RaiseChanged();
            }
        }
        
        public int PointsDX_UK {
            get { return pointsDX_UK; }
            set {
                pointsDX_UK = value;
                RaiseChanged();
            }
        }
        
        public override void Assign(IActionParams actionParams) {
            base.Assign(actionParams);
            // The three values are copied only when the source has this type. They are written to
            // the fields directly, bypassing the setters, so RaiseChanged is not called for them
            // here.
            if (actionParams is ActionParams) {
                pointsDX_DX = ((ActionParams)actionParams).PointsDX_DX;
                pointsDX_UK = ((ActionParams)actionParams).PointsDX_UK;
                pointsUK_DX = ((ActionParams)actionParams).PointsUK_DX;
            }
        }

        private int pointsDX_DX = Default_POINTS_DX_DX;
        private int pointsUK_DX = Default_POINTS_UK_DX;
        private int pointsDX_UK = Default_POINTS_DX_UK;
    }
}

using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.PartisanRadio11
{
    /// <summary>
    /// }\~english Parameters of PartisanRadio 1.1 contest  }\~russian Параметры судейства контеста "ПАРТИЗАНСКИЕ РАДИОРАССКАЗЫ"
    /// </summary>
     public class ActionParams : DefaultActionParams
    {
        //-------------------------------------------------

        /// <summary>
        /// }\~english Count of change band  }\~russian Количество смен диапазона
        /// </summary>
        public static readonly int Default_ChangeBandCount = 20;

        /// <summary>
        /// }\~english Count of score for CW  }\~russian Количество очков за связь CW
        /// </summary>
        public static readonly int Default_PointsCW = 2;

        /// <summary>
        /// }\~english Count of score for SSB  }\~russian Количество очков за связь SSB
        /// </summary>
        public static readonly int Default_PointsSSB = 1;

        /// <summary>
        /// }\~english Count of score for suffix "/P" }\~russian Количество очков за связь с "/P"
        /// </summary>
        public static readonly int Default_PointsP = 2;

        /// <summary>
        /// }\~english Count of score for SWL single }\~russian Количество очков за связь ОН одностороняя
        /// </summary>
        public static readonly int Default_SWLSinglePoints = 1;

        /// <summary>
        /// }\~english Count of score for SWL double }\~russian Количество очков за связь ОН двухсторонняя
        /// </summary>
        public static readonly int Default_SWLDoublePoints = 3;

        /// <summary>
        /// Each field starts at its default, so a profile that never sets a value still scores with
        /// the standard rules.
        /// </summary>
        private int changeBandCount = Default_ChangeBandCount;
        private int pointsCW = Default_PointsCW;
        private int pointsSSB = Default_PointsSSB;
        private int pointsP = Default_PointsP;
        private int swlSinglePoints = Default_SWLSinglePoints;
        private int swlDoublePoints = Default_SWLDoublePoints;

        #region SaveProfile

        /// <summary>
        /// }\~english Count of changes band. }\~russian Количество смен диапазона
        /// </summary>
        public int ChangeBandCount
        {
            get { return changeBandCount; }
            set
            {
                // Any value is accepted here; zero or a negative count is not checked and flows
                // straight into the referees.
                changeBandCount = value;
                // Notifies listeners so the edited profile is marked changed and can be saved.
                RaiseChanged();
            }
        }

        /// <summary>
        /// }\~english Points for CW band. }\~russian Очковы за диапазон CW
        /// </summary>
        public int PointsCW
        {
            get { return pointsCW; }
            set
            {
                // Any integer is stored; the referee copies it once in BeforeFight, so a change
                // takes effect on the next run.
                pointsCW = value;
                RaiseChanged();
            }
        }

        /// <summary>
        /// }\~english Points for SSB. }\~russian Очки за диапазон SSB
        /// </summary>
        public int PointsSSB
        {
            get { return pointsSSB; }
            set
            {
                pointsSSB = value;
                RaiseChanged();
            }
        }

        /// <summary>
        /// }\~english Points for suffix "/P". }\~russian Очки за суффикс "/P"
        /// </summary>
        public int PointsP
        {
            get { return pointsP; }
            set
            {
                pointsP = value;
                RaiseChanged();
            }
        }

        /// <summary>
        /// }\~english Points for SWL single. }\~russian Очки за односторонняя связь ОН
        /// </summary>
        public int SWLSinglePoints
        {
            get { return swlSinglePoints; }
            set
            {
                swlSinglePoints = value;
                RaiseChanged();
            }
        }

        /// <summary>
        /// }\~english Points for SWL double. }\~russian Очки за двухсторонняя связь ОН
        /// </summary>
        public int SWLDoublePoints
        {
            get { return swlDoublePoints; }
            set
            {
                swlDoublePoints = value;
                RaiseChanged();
            }
        }

        /// <summary>
        /// }\~english Assign from other ActionParams. }\~russian Присваивает от другого ActionParams
        /// </summary>
        public override void Assign(IActionParams actionParams)
        {
            // Base settings are copied first so the contest-specific values below are applied on
            // top.
            base.Assign(actionParams);

            // When the source is another kind of parameters, only the base values copy and these
            // keep their current values.
            if (actionParams is ActionParams)
            {
                // Fields are set directly rather than through the properties, so no change event
                // fires for each one.
                changeBandCount = ((ActionParams)actionParams).ChangeBandCount;
                pointsCW = ((ActionParams)actionParams).PointsCW;
                pointsSSB = ((ActionParams)actionParams).PointsSSB;
                pointsP = ((ActionParams)actionParams).PointsP;
                swlSinglePoints = ((ActionParams)actionParams).SWLSinglePoints;
                swlDoublePoints = ((ActionParams)actionParams).SWLDoublePoints;
            }
        }
        #endregion
    }
}

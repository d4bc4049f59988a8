using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.ArckFEChamp
{
    /// <summary>
    /// Ark-FE Champ contest.<br/>
    /// </summary>
    class Referee : DefaultReferee
    {
        /// <summary>
        /// Первоначальный судья.
        /// </summary>
        public Referee () : base ()
		{			
		}
        /// <summary>
        /// Find out participant's zone.
        /// </summary>
        /// <param name="actionBox">Табло.</param>
        public override void BeforeFight (IActionBox actionBox)
        {
			base.BeforeFight (actionBox);
			// The sender zone comes from the first contact's sent exchange only; with an empty log
			// it stays 0 and every contact is rejected below.
			if (actionBox.QSO.Count > 0)
				fighter_zone.Parse (actionBox.QSO[0].Fields.SentExch);			
		}

        /// <summary>
        /// Оценка очков QSO.
        /// </summary>
        /// <param name="fighter">QSO участника.</param>
        /// <param name="partner">QSO приятеля.</param>
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
			int round_num = base.GetRoundNumber (fighter);
            if (base.DiscoverRoundViolation (fighter, round_num))
				return;
            if (base.DiscoverBandViolation (fighter))
                return;
			
			// A duplicate is keyed by call, band and round, so the same call may score again on
			// another band or round.
			var callBand = new CallBandRoundSingularityEntry (fighter.Fields.RcvdCall, fighter.Fields.Band, round_num);
            if (base.DiscoverDuplicate (fighter, callBand))
				return;

			if (fighter_zone.IsEmpty)
			{
                fighter.Diagnosis.Add(ActionDiagnose.Create("Unknown sender zone"));
	            fighter.ActionArgs.Approved = false;
				return;
			}
			
			int added_score = 0;
			int added_mult = 0;
			ExtraZone extraZone = new ExtraZone (fighter.Fields.RcvdExch);
			added_score = fighter_zone.GetPoints (extraZone);
			// An empty received zone still reaches here, scoring 0 points and no multiplier.
			if (!extraZone.IsEmpty)
			{
				var mult = new NameBandMultEntry(extraZone.Zone.ToString(), fighter.Fields.Band);
                if (base.DiscoverMult(mult))
				{
					// Multipliers are counted in hundredths, so a new zone on a band adds 100.
					added_mult += 100;
					fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("New zone '{0}' band {1}", mult.Name, mult.Band.CaptionMHz)));
				}
				// On 160 m a pair of zones 1 or 2 with 6 or 7, in either direction, adds another
				// 150.
				if (Bands.IsBand(fighter.Fields.Band, CategoryBandEnum.MF160M) && isBonusDistance(fighter_zone.Zone, extraZone.Zone))
				{
					added_mult += 150; // bonus for 160m and distance
					fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Bonus(+150): 160m, zones {0}-{1}", fighter_zone.Zone, extraZone.Zone)));
				}
			}
			// Early returns above leave score and multiplier unset.
			fighter.ActionArgs.Score = added_score;
			fighter.ActionArgs.Mult = added_mult;			
		}

        bool isBonusDistance(int zone1, int zone2)
        {
			return ((zone1 == 1 || zone1 == 2) && (zone2 == 6 || zone2 == 7))
                || ((zone1 == 6 || zone1 == 7) && (zone2 == 1 || zone2 == 2));
		}
		ExtraZone fighter_zone = new ExtraZone ();
    }

	/// <summary>
	/// Additional zone.
	/// </summary>
	class ExtraZone
	{
		/// <summary>
		/// Row and column 0 are zeros so a zone number indexes directly; the table is symmetric,
		/// e.g. zones 1 and 7 give 20 points either way, the same zone gives 10.
		/// </summary>
		internal static readonly int[,] SCORES = new int[,]{
			{0,0,0,0,0,0,0,0},
			{0, 10, 11, 12, 13, 14, 17, 20},
			{0, 11, 10, 11, 12, 13, 14, 17},
			{0, 12, 11, 10, 11, 12, 13, 14},
			{0, 13, 12, 11, 10, 11, 12, 13},
			{0, 14, 13, 12, 11, 10, 11, 12},
			{0, 17, 14, 13, 12, 11, 10, 11},
			{0, 20, 17, 14, 13, 12, 11, 10}
		};
		
		internal static readonly int MAX_ZONE_NUMBER = 7;
		
		/// <summary>
		/// Создание.
		/// </summary>
		public ExtraZone ()
		{	
			this.zone = 0;		
		}
		/// <summary>
		/// Создание из строки.
		/// </summary>
		/// <param name="value">Если пустая строка - зон не задана.</param>
		public ExtraZone (string value)
		{
			Parse (value);
		}
		/// <summary>
		/// Проверка, что зона не задана.
		/// </summary>
		public bool IsEmpty 
		{
			get { return this.zone == 0; }
		}
		/// <summary>
		/// Разбор строки как описания зоны.
		/// </summary>
		/// <param name="value">Строка для разбора.</param>
		public void Parse (string value)
		{
			if (string.IsNullOrEmpty (value) || value.Length == 0)
			{
				this.zone = 0;
				return;
			}			
			int tmp;
			// Only the first character is read, so "3A" gives zone 3; a digit outside 1..7 leaves
			// the zone as it was.
			if (int.TryParse (value.Substring (0, 1), out tmp) && tmp > 0 && tmp <= MAX_ZONE_NUMBER)
				this.zone = tmp;
		}
		/// <summary>
		/// Номер зоны.
		/// </summary>
		public int Zone 
		{
			get { return this.zone; }
		}
		
		/// <summary>
		/// Calculation of points for connections between zones.
		/// </summary>
		/// <param name="extraZone">correspondent.</param>
		public int GetPoints (ExtraZone extraZone)
		{
			if (this.IsEmpty || extraZone == null || extraZone.IsEmpty || extraZone.Zone > MAX_ZONE_NUMBER)
				return 0;
			return SCORES [this.Zone, extraZone.Zone];
		}
		
		private int zone;
    }
	
    /// <summary>
    /// Фабрика конкретных запихунов/распихунов элементов подсчета.
    /// </summary>
    public class ActionFactory : DefaultActionFactory
    {
        /// <summary>
        /// Создание судья.
        /// </summary>
        /// <returns>Контест-эксперт.</returns>
        protected override Type GetRefereeType()
        {
			return typeof(Referee);
		}
		/// <summary>
		/// Установка особых свойств в разборе файла.
		/// </summary>
		/// <param name="parser">Абстрактный анализатор Кабрилло.</param>
		protected override void PrepareParser(ICabrilloParser parser)
		{
            // QSO lines carry RST and one exchange field each way.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
		}
		
        /// <summary>
        /// The mults are added to the points.
        /// </summary>
        /// <param name="total">Итоги.</param>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Adding;
        }
    }
}

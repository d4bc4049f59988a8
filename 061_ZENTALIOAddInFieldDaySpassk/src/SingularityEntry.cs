/*
 * Builds the duplicate-check key by adding a round number to the base callsign, band and mode key.
 * A contact repeated in another round is therefore a distinct entry. Equality and hashing both
 * include the round, so the two stay consistent.
 */
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.FieldDaySpassk
{
	#pragma warning disable 1591 // отключить проверку отсутствия XML-комментария для открытого видимого типа или члена

	internal class SingularityEntry : ZENTALIO.Core.Action.Utils.CallBandModeSingularityEntry
	{
        public int Round;

		/// <summary>
		/// The base constructor takes band before mode, while this one takes mode first.
		/// </summary>
		public SingularityEntry(string callsign, string mode, Band band, int round) : base(callsign, band, mode)
		{
		    Round = round;
		}

        #region Overrides of CallBandModeSingularityEntry & Object

        public override bool Equals(object obj)
        {
            return obj is SingularityEntry && base.Equals(obj) && Round.Equals(((SingularityEntry)obj).Round);
        }

        public override int GetHashCode()
        {
            // Equal entries keep equal hashes, since XOR with the same round gives the same value.
            return base.GetHashCode() ^ Round.GetHashCode();
        }

        #endregion
    }

	#pragma warning restore 1591 // восстановить проверку отсутствия XML-комментария для открытого видимого типа или члена
}

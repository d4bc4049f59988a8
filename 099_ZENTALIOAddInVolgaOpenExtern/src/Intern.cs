using System;

namespace ZENTALIO.AddIn.VolgaOpenExtern
{
	/// <summary>
	/// Intern
	/// </summary>
	static class Intern
	{
		/// <summary>
		/// Event station callsigns; matching is exact and case-sensitive, so "/P" must be part of
		/// the received call.
		/// </summary>
		static string[] m_ints = new string[]{
"ZZ0XA/P",
"ZZ0XB/P",
"ZZ0XC/P",
"ZZ0XD/P",
"ZZ0XE/P",
"ZZ0XF/P",
"ZZ0XG/P",
"ZZ0XH/P",
"ZZ0XI/P",
"ZZ0XJ/P",
"ZZ0XK/P",
"ZZ0XL/P",
"ZZ0XM/P",
"ZZ0XN/P",
"ZZ0XO/P",
"ZZ0XP/P",
"ZZ0XQ/P",
"ZZ0XR/P",
"ZZ0XS/P",
"ZZ0XT/P",
"ZZ0XU/P",
"ZZ0XV/P",
"ZZ0XW/P",
"ZZ0XX/P",
"ZZ0XY/P",
"ZZ0XZ/P" };

		/// <summary>
		/// Hashtable keys only, with null values, for constant-time lookup; a duplicate callsign in
		/// the list would throw in the static constructor.
		/// </summary>
		static System.Collections.Hashtable interns;
		static Intern() { interns = createInterns(); }
		/// <summary>
		/// Creates the interns table.
		/// </summary>
		/// <returns>The created table.</returns>
		private static System.Collections.Hashtable createInterns()
		{
			System.Collections.Hashtable table = new System.Collections.Hashtable();
			for (int index = 0; index < m_ints.Length; index++)
				table.Add(m_ints[index], null);
			return table;
		}

		/// <summary>
		/// Determines whether the interns's table contains specified callsign.
		/// </summary>
		/// <param name="callsign">A callsign.</param>
		/// <returns>True if the interns's table contains specified callsign, otherwise false.</returns>
		public static bool Contains(string callsign) 
		{
			return interns.Contains(callsign);
		}
	}
}

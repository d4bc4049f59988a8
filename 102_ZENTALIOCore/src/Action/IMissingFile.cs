/*
 * A missing log by callsign, counting references and keeping the callsigns that referred to it.
 */
using System;

namespace ZENTALIO.Core.Action
{
	public interface IMissingFile
	{
		string Callsign { get; }

		int Count { get; }

		void IncCount(string refCallsign);

		//получить ссылающиеся позывные
		string[] GetRefCallsigns();
	}
}

/*
 * Owned, diagnosable, enumerable list of QSO records with index access, field names and ToArray.
 */
using System.Collections;
namespace ZENTALIO.Core.Action
{
	public interface IQSOContainer : IActionBoxOwned, Diagnostics.IDiagnozable, IEnumerable
	{
		int Count { get; }

		IQSO this[int index] { get; }

		string[] GetFields();

		IQSO[] ToArray();
	}
}

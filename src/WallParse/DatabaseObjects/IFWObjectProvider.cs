using System.Collections.Generic;

namespace WallParse.DatabaseObjects
{
	/// <summary>
	/// Interface for provider of firewall objects represented as FWObjects
	/// </summary>
	public interface IFWObjectProvider
	{
		/// <summary>
		/// Get all objects by name
		/// </summary>
		/// <param name="strName">Name of object being searched for</param>
		/// <returns>Set of FWObjects</returns>
		System.Collections.Generic.IEnumerable<FWObject> getAllObjectsByName(string strName);

		/// <summary>
		/// Get all objects that are a port object by name
		/// </summary>
		/// <param name="strName">Name of object being searched for</param>
		/// <returns>Set of FWObjects</returns>
		System.Collections.Generic.IEnumerable<FWObject> getAllPortObjectsByName(string strName);

		/// <summary>
		/// Get only IP Service protocol objects by name
		/// </summary>
		/// <param name="strName">Name of object being searched for</param>
		/// <returns>Set of FWObjects</returns>
		System.Collections.Generic.IEnumerable<FWObject> getAllProtocolObjectsByName(string strName);
	}
}

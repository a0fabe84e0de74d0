using System.Collections.Generic;

using Structure;

namespace SearchTableWorks.StructureReaders
{
	/// <summary>
	/// Generates SearchTableEntries from an equipment.
	/// </summary>
	public interface IEquipmentReader
	{
		/// <summary>
		/// Adds entries to the collection of entries.
		/// </summary>
		/// <returns>false if the SearchCategory could not be handled.</returns>
		bool AddEntries(
			ProductParts productPart,
			SearchCategories searchCategory,
			IEnumerable<int> langIds,
			ref List<SearchTableEntry> entries,
			Article art,
			Equipment equipment,
			DBA structDba );
	}


}

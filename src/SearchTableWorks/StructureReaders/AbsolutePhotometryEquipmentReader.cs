using System;
using System.Collections.Generic;

using Structure;


namespace SearchTableWorks.StructureReaders
{
	/// <summary>
	/// Entry generator for absolute photometry equipment.
	/// </summary>
	public class AbsolutePhotometryEquipmentReader : ConventionalEquipmentReader
	{
		
		/// <summary>
		/// Same output as the base implementation, stated here to show that for absolute photometry
		/// the load is the power figure.
		/// </summary>
		protected override void AddPower(ProductParts productPart, SearchCategories searchCategory, IEnumerable<int> langIds, List<SearchTableEntry> entries, Equipment equipment, int articleId, DBA structDba) {

			foreach( int langId in langIds ) {

				// "load" is stored as the power.
				entries.Add(
					new SearchTableEntry(
						articleId, langId, productPart,
						searchCategory,
						equipment.TotalLoad,
						equipment.ID )
					);
			}
		}

		/// <summary>
		/// Unlike the base version there is no "n x" prefix, because the lamp count is not
		/// meaningful here; the text is just the dummy lamp's name.
		/// </summary>
		protected override void AddLampCountLampName(ProductParts productPart, SearchCategories searchCategory, IEnumerable<int> langIds, List<SearchTableEntry> entries, Equipment equipment, DBA structDba, int articleId) {

			// There are no lamps in absolute photometry equipment - use "dummy lamp".
			LampGeometry lamp = GetAbsoluteDummyLamp( equipment, structDba );

			foreach( int langId in langIds ) {
				entries.Add(
					new SearchTableEntry( articleId, langId, productPart,
						searchCategory,
						lamp.GetName( langId ),
						equipment.ID
					)
				);
			}
		}

		/// <summary>
		/// Power comes from the equipment's total load, since the dummy lamp carries no usable
		/// power; the number is formatted with the current culture, not the entry's language.
		/// </summary>
		protected override void AddLampCountLampNameLampPower(ProductParts productPart, SearchCategories searchCategory, IEnumerable<int> langIds, List<SearchTableEntry> entries, Equipment equipment, DBA structDba, int articleId) {

			// There are no lamps in absolute photometry equipment - use "dummy lamp".
			LampGeometry lamp = GetAbsoluteDummyLamp( equipment, structDba );

			foreach( int langId in langIds ) {

				// There are no lamps in absolute photometry equipment - fake a name.
				string lampName = String.Format( "{0} {1}W"
					, lamp.GetName( langId )
					// "load" is stored as the power
					, equipment.TotalLoad
				);

				entries.Add(
					new SearchTableEntry( articleId, langId, productPart,
						searchCategory,
						lampName,
						equipment.ID )
					);
			}
		}

		/// <summary>
		/// Requires exactly one lamp, fetched with language 0, flagged as absolute photometry;
		/// anything else throws and stops entry generation for that equipment.
		/// </summary>
		private LampGeometry GetAbsoluteDummyLamp( Equipment equipment, DBA dba ) {
			
			IList<LampGeometry> lamps = GetEquipmentLamps( equipment.ID, 0, dba );
			if( lamps.Count != 1 ) {
				throw new Exception( "Invalid lamp count in absolute photometry equipment." );
			}


			LampGeometry lamp = lamps[ 0 ];
			if( !lamp.LampData.IsAbsolutePhotometry ) {
				throw new Exception( "Absolute photometry equipment contains no suitable lamp." );
			}

			return lamp;
		}


	}
}

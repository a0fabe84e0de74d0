/*
 * Turns one article and equipment pair into search-table entries for a requested category.
 * AddEntries maps the category to one helper, and each helper appends entries for every language
 * ID, usually one per lamp per language, keyed by equipment or lamp ID. A category outside the
 * switch returns false and leaves entries unchanged. Most helpers are virtual so a subclass can
 * change how power and lamp text are produced, and lamp lookups go through GetEquipmentLamps. The
 * photometry and lamp-ID helpers read data items from ULDEngine and skip entries that are already
 * present.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Structure;

namespace SearchTableWorks.StructureReaders
{

	/// <summary>
	/// Generates entries for regualar equipment.
	/// </summary>
	public class ConventionalEquipmentReader : IEquipmentReader
	{
		#region IEquipmentReader Members

		/// <summary>
		/// entries is passed by ref but only appended to, never replaced, so the caller's list
		/// receives the new entries.
		/// </summary>
		public bool AddEntries(
			ProductParts	   productPart,
			SearchCategories   searchCategory,
			IEnumerable<int>   langIds,
			ref List<SearchTableEntry> entries,
			Article			   art,
			Equipment		   equipment,
			DBA				   structDba)
		{

			bool done = true;
			int articleId = art.ID;
			switch( searchCategory ) {
				
				case SearchCategories.Name:
					AddName( productPart, searchCategory, langIds, entries, art, articleId );
					break;
				case SearchCategories.NrLamps:
					AddNumberOfLamps( productPart, searchCategory, langIds, entries,
						equipment, articleId );
					break;
				case SearchCategories.Power:
					AddPower( productPart, searchCategory, langIds, entries, 
						equipment, articleId, structDba );
					break;
				case SearchCategories.NrLampsAndName:
					AddLampCountLampName(
						productPart, searchCategory, langIds, entries,
						equipment, structDba, articleId );
					break;
				case SearchCategories.NrLampsAndPower: // quantity x power
					AddLampCountLampPower(
						productPart, searchCategory, langIds, entries,
						equipment, structDba, articleId );
					break;
				case SearchCategories.NrLampsAndNameAndPower: // quantity x name + power
					AddLampCountLampNameLampPower(
						productPart, searchCategory, langIds, entries, 
						equipment, structDba, articleId );
					break;
				case SearchCategories.LDC: // photometry
					AddPhotometry( productPart, searchCategory, langIds, entries,
						art, articleId );
					break;
				case SearchCategories.LampId: // lamp
					AddLampId( productPart, searchCategory, langIds, entries,
						art, articleId );
					break;
				default:
					// false tells the caller that this reader does not handle the category, so it
					// can try another source.
					done = false;
					break;
			} // switch

			return done;

		}

		#endregion

		/// <summary>
		/// Emits one entry per optional lamp and the main lamp of every LEO, per language, keyed by
		/// lamp ID and equipment ID; lamp data without a lamp or without equipment gives none.
		/// </summary>
		protected virtual void AddLampId(ProductParts productPart, SearchCategories searchCategory, IEnumerable<int> langIds, List<SearchTableEntry> entries, Article art, int articleId) {

			List<DataItem> dataItems;
			try {
				dataItems = ULDEngine.GetDataItems( art );
			} catch ( Exception ) {
				// If the data items cannot be read, the article simply gets no lamp-ID entries
				// instead of failing the whole run.
				dataItems = new List<DataItem>();
			}

			foreach( DataItem di in dataItems ) {
				foreach( LEO leo in di.LEOList ) {

					// Optional lamp data comes first and the main lamp data last, so entries are
					// added in that order.
					List<LampData> lampDataSet = new List<LampData>();
					if ( leo.LampDataOptionals != null ) {
						foreach( LampData ld2 in leo.LampDataOptionals ) {
							lampDataSet.Add( ld2 );
						}
					}
					if ( leo.LampData != null ) {
						lampDataSet.Add( leo.LampData );
					}

					foreach( LampData ld in lampDataSet ) {
						// Lamp data missing either a lamp or equipment cannot form a lamp-ID and
						// equipment-ID pair, so it is skipped.
						if ( ld.Lamp == null || ld.Equip == null ) {
							continue;
						}
						foreach( int langId in langIds ) {
							SearchTableEntry ste = new SearchTableEntry(
								articleId, langId, productPart, searchCategory,
								ld.Lamp.ID, ld.Equip.ID );
							// Without this check, the same lamp and equipment used by two LEOs
							// would be added twice.
							if ( !entries.Contains( ste ) ) {
								entries.Add( ste );
							}
						}
					}
				}
			}
		}

		protected virtual void AddPhotometry(ProductParts productPart, SearchCategories searchCategory, IEnumerable<int> langIds, List<SearchTableEntry> entries, Article art, int articleId) {

			List<DataItem> dataItems;
			try {
				dataItems = ULDEngine.GetDataItems( art );
			} catch ( Exception ) {
				// As in AddLampId, a failed read gives no photometry entries for this article
				// instead of an exception.
				dataItems = new List<DataItem>();
			}

			foreach( DataItem di in dataItems ) {
				foreach( LEO leo in di.LEOList ) {
					// An entry is made only when three things hold: the LEO surface allows the
					// lamp to override photometry, the equipment allows it too, and the equipment
					// has a photometry file.
					if ( leo.LightEmittingSurface.LampCanOverridePhotometry ) {

						List<LampData> lampDataSet = new List<LampData>();
						if ( leo.LampDataOptionals != null ) {
							foreach( LampData ld2 in leo.LampDataOptionals ) {
								lampDataSet.Add( ld2 );
							}
						}
						if ( leo.LampData != null ) {
							lampDataSet.Add( leo.LampData );
						}

						foreach( LampData ld in lampDataSet ) {
							if ( ld.Equip != null ) {
								if ( ld.Equip.LampCanOverridePhotometry ) {
									if ( ld.Equip.PhotometryFile != null ) {
										// The photometry file ID is the entry value and the
										// equipment ID is its key, once per language.
										int photId = ld.Equip.PhotometryFile.ID;
										foreach( int langId in langIds ) {
											SearchTableEntry ste = new SearchTableEntry(
												articleId, langId, productPart, searchCategory,
												photId, ld.Equip.ID );
											if ( !entries.Contains( ste ) ) {
												entries.Add( ste );
											}
										}

									}
								}
							}
						}
					}
				}
			}
		}

		protected virtual void AddLampCountLampNameLampPower( ProductParts productPart,
														SearchCategories searchCategory,
														IEnumerable<int> langIds,
														List<SearchTableEntry> entries,
														Equipment equipment,
														DBA structDba,
														int articleId ) {

			foreach( int langId in langIds ) {
				//translations
				CultureInfo ci = CultureInfo.CurrentCulture;
				// Language 0 keeps the current culture; any other langId is used as a culture
				// identifier, so a value that is not a valid culture throws here.
				if ( langId != 0 ) {
					ci = new CultureInfo( langId );
				}

				IList<LampGeometry> lamps = GetEquipmentLamps( equipment.ID, langId, structDba );
				foreach( LampGeometry lamp in lamps ) {
					// The text joins the count, lamp name and power formatted for the language,
					// and the numeric value is power times count: for NoLamps 2 and Power 35.5 the
					// value is 71.
					entries.Add(
						new SearchTableEntry( articleId, langId, productPart,
							searchCategory,
							equipment.NoLamps
							+ " x " + lamp.GetName( langId )
							+ " " + lamp.LampData.Power.ToString( ci ) + "W",
							( lamp.LampData.Power * equipment.NoLamps ), null,
							equipment.ID ) );
				}
			}
		}
		/// <summary>
		/// This helper is private static, so unlike its siblings a subclass cannot override it.
		/// </summary>
		private static void AddLampCountLampPower(ProductParts productPart, SearchCategories searchCategory, IEnumerable<int> langIds, List<SearchTableEntry> entries, Equipment equipment, DBA structDba, int articleId) {

			foreach( int langId in langIds ) {
				//translations
				CultureInfo ci = CultureInfo.CurrentCulture;
				if ( langId != 0 ) {
					ci = new CultureInfo( langId );
				}

				IList<LampGeometry> lamps = GetEquipmentLamps( equipment.ID, langId, structDba );
				foreach( LampGeometry lamp in lamps ) {
					// This text has no lamp name and puts a space before W, for example "2 x 35.5
					// W", while the value is the same power times count as in
					// AddLampCountLampNameLampPower.
					entries.Add(
						new SearchTableEntry( articleId, langId, productPart,
							searchCategory,
							equipment.NoLamps
							+ " x " + lamp.LampData.Power.ToString( ci ) + " W",
							( lamp.LampData.Power * equipment.NoLamps ), null, equipment.ID
						)
					);
				}
			}
		}
		protected virtual void AddLampCountLampName( ProductParts productPart,
													 SearchCategories searchCategory,
													 IEnumerable<int> langIds,
													 List<SearchTableEntry> entries,
													 Equipment equipment,
													 DBA structDba,
													 int articleId ) {
			foreach( int langId in langIds ) {
				IList<LampGeometry> lamps = GetEquipmentLamps( equipment.ID, langId, structDba );
				foreach( LampGeometry lamp in lamps ) {
					// Only text is stored, for example "2 x " plus the lamp name, with no numeric
					// value and no culture formatting.
					entries.Add(
						new SearchTableEntry( articleId, langId, productPart,
							searchCategory,
							equipment.NoLamps
							+ " x " + lamp.GetName( langId ),
							equipment.ID
						)
					);
				}
			}
		}

		protected virtual void AddName( ProductParts productPart,
										SearchCategories searchCategory,
										IEnumerable<int> langIds,
										List<SearchTableEntry> entries,
										Article art,
										int articleId ) {
			// Lamps come from the article rather than from the equipment, and each entry is keyed
			// by lamp ID instead of equipment ID.
			List<LampGeometry> lamps = art.GetLamps();
			foreach( LampGeometry lamp in lamps ) {
				foreach( int langId in langIds ) {
					entries.Add(
						new SearchTableEntry( articleId, langId, productPart,
							searchCategory,
							lamp.GetName( langId ),
							lamp.ID )
					);
				}
			}
		}

		protected virtual void AddNumberOfLamps( ProductParts productPart,
												 SearchCategories searchCategory,
												 IEnumerable<int> langIds,
												 List<SearchTableEntry> entries,
												 Equipment equipment,
												 int articleId ) {
			foreach( int langId in langIds ) {
				// Casting NoLamps to double selects the constructor that takes a numeric value, so
				// the lamp count is stored as a number and not as text.
				entries.Add(
					new SearchTableEntry( articleId, langId, productPart,
						searchCategory,
						(double)equipment.NoLamps,
						equipment.ID ) );
			}
		}

		protected virtual void AddPower( ProductParts productPart,
										 SearchCategories searchCategory,
										 IEnumerable<int> langIds,
										 List<SearchTableEntry> entries,
										 Equipment equipment, int articleId,
										 DBA structDba ) {
			foreach( int langId in langIds ) {
				// Power is taken from TotalLoad, one entry per language; subclasses may derive it
				// differently.
				entries.Add(
					new SearchTableEntry( 
						articleId, langId, productPart,
						searchCategory,
						equipment.TotalLoad,
						equipment.ID ) 
					);
			}
		}

		#region Utils
		protected static IList<LampGeometry> GetEquipmentLamps( int equipmentId, int langId, DBA dba ) {

			// All lamp lookups in this class and its subclasses pass through here, so changing the
			// lookup in this one place affects every helper.
			return SearchTableManager.GetEquipmentLamps( equipmentId, langId, dba );

		}
		#endregion


    }


}

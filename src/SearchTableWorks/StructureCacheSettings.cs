/*
 * Holds cache settings for the whole process and copies them onto a DBA instance. The static
 * constructor sets the defaults: catalogue cache on, connection-independent strategies and
 * Int64.MaxValue limits. Call SetDbaCache on each DBA after changing a setting, because the values
 * are copied and later changes do not reach it.
 */
using System;

using Structure;

namespace SearchTableWorks
{
	public static class StructureCacheSettings
	{

		#region properties

		public static bool UseCatalogueCache { get; set; }

		public static DBA.CacheStrategy ArticleCacheStrategy { get; set; }

		public static DBA.CacheStrategy ItemCacheStrategy { get; set; }

		public static long ItemCacheLimit { get; set; }

		public static long ArticleCacheLimit { get; set; }

		public static long FileCacheLimit { get; set; }

		#endregion

		static StructureCacheSettings() {

			UseCatalogueCache = true;
			ArticleCacheStrategy = DBA.CacheStrategy.ConnectionIndependent;
			ItemCacheStrategy = DBA.CacheStrategy.ConnectionIndependent;
			ItemCacheLimit = Int64.MaxValue;
			ArticleCacheLimit = Int64.MaxValue;
			FileCacheLimit = Int64.MaxValue;

		}

		public static void SetDbaCache(DBA dba) {

			dba.UseCatalogueCache = UseCatalogueCache;
			dba.ArticleCacheStrategy = ArticleCacheStrategy;
			dba.ItemCacheStrategy = ItemCacheStrategy;
			dba.ItemCacheLimit = ItemCacheLimit;
			dba.ArticleCacheLimit = ArticleCacheLimit;
			// FileCacheLimit is assigned through the DBA type rather than the instance, so it
			// applies to every DBA, not only the one passed in.
			DBA.FileCacheLimit = FileCacheLimit;

		}

	}

}

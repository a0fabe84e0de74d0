// Stand-in for ULDEngine of Structure, the maker's catalogue library, which can't be had here.
using System.Collections.Generic;

namespace Structure
{
    public static class ULDEngine
    {
        /// <summary>
        /// Walks the article's relations to its luminaire geometries, their LEOs, light emitting surfaces
        /// and lamp data, through the DBA that read the article.
        /// </summary>
        public static List<DataItem> GetDataItems(Article article)
        {
            return article.Dba.GetDataItems(article);
        }
    }
}

/*
 * Packs the ids, part/category pairs, language ids and nag-mode flag of one build into a single
 * object, because a BackgroundWorker takes one argument. The lists are held by reference, so later
 * changes made by the caller show through.
 */
using System.Collections.Generic;

namespace SearchTableWorks
{
    /// <summary>
    /// The argument that BuildSearchTableInDb hands to the BackgroundWorker.
    /// </summary>
    internal class BwArgument
    {
        public BwArgument(List<int> idList, List<KeyValuePair<ProductParts, SearchCategories>> infoList, IEnumerable<int> langIdList, bool nagMode)
        {
            IDList = idList;
            InfoList = infoList;
            LangIdList = langIdList;
            NagMode = nagMode;
        }

        public List<int> IDList { get; private set; }

        public List<KeyValuePair<ProductParts, SearchCategories>> InfoList { get; private set; }

        public IEnumerable<int> LangIdList { get; private set; }

        public bool NagMode { get; private set; }
    }
}

using System;

namespace SearchTableWorks
{
    /// <summary>
    /// An error met while the search table was built, with the article, language, part and category it belongs to.
    /// </summary>
    public class EntryError
    {
        public EntryError(int articleNodeId, int langId, SearchCategories category, ProductParts part, Exception exception, string message, string identifier)
        {
            ArticleNodeId = articleNodeId;
            LangId = langId;
            Category = category;
            Part = part;
            Exception = exception;
            Message = message;
            Identifier = identifier;
        }

        public int ArticleNodeId { get; private set; }

        public int LangId { get; private set; }

        public SearchCategories Category { get; private set; }

        public ProductParts Part { get; private set; }

        public Exception Exception { get; private set; }

        public string Message { get; private set; }

        /// <summary>
        /// Gets the internal identifier of the article, or the name of the lamp.
        /// </summary>
        public string Identifier { get; private set; }

        public override string ToString()
        {
            return string.Format("{0} ({1}) {2}_{3} language {4}: {5}", ArticleNodeId, Identifier, Part, Category, LangId, Message);
        }
    }
}

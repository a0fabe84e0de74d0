using System;
using System.Data.OleDb;
using Dial.Data.OleDatabases;

namespace SearchTableWorks
{
    /// <summary>
    /// One row of the search table: a value of an article (or lamp) for a language, product part and category.
    /// The value goes to the column of its type: string to Value, double to NumericValue, int to Id.
    /// </summary>
    public class SearchTableEntry
    {
        #region Constructors
        public SearchTableEntry(int articleNodeId, int langId, ProductParts part, SearchCategories category)
        {
            ArticleNodeId = articleNodeId;
            LangId = langId;
            Part = part;
            Category = category;
        }

        public SearchTableEntry(int articleNodeId, int langId, ProductParts part, SearchCategories category, object value, int parentId)
            : this(articleNodeId, langId, part, category)
        {
            Value = value;
            ParentId = parentId;
        }

        public SearchTableEntry(int articleNodeId, int langId, ProductParts part, SearchCategories category, string value, double numericValue, int? id, int parentId)
            : this(articleNodeId, langId, part, category, value, parentId)
        {
            NumericValue = numericValue;
            Id = id;
        }
        #endregion

        #region Properties
        private int ArticleNodeId { get; set; }

        public int LangId { get; private set; }

        public ProductParts Part { get; private set; }

        public SearchCategories Category { get; private set; }

        /// <summary>
        /// Gets or sets the value; its type decides the column it is searched and stored in.
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// The numeric value stored beside a text value.
        /// </summary>
        private double? NumericValue { get; set; }

        /// <summary>
        /// The id stored beside a text value.
        /// </summary>
        private int? Id { get; set; }

        public int ParentId { get; set; }

        private string TextColumn
        {
            get { return string.IsNullOrEmpty(Value as string) ? null : (string)Value; }
        }

        private double? NumericColumn
        {
            get { return (Value is double) ? (double)Value : NumericValue; }
        }

        private int? IdColumn
        {
            get { return (Value is int) ? (int)Value : Id; }
        }

        /// <summary>
        /// Gets whether the entry has nothing to store in Value, NumericValue or Id.
        /// </summary>
        public bool IsNullOrEmpty
        {
            get { return (TextColumn == null) && (NumericColumn == null) && (IdColumn == null); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the parameters of SqlCommands.InsertSearchTableEntry.
        /// </summary>
        public OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter> ToParamCollection()
        {
            OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter> parameters = new OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter>();
            parameters.Add(new OleDatabaseCommandParameter("ArtId:", OleDbType.Integer, ArticleNodeId));
            parameters.Add(new OleDatabaseCommandParameter("LangId:", OleDbType.Integer, LangId));
            parameters.Add(new OleDatabaseCommandParameter("ProdPart:", OleDbType.VarWChar, Part.ToString()));
            parameters.Add(new OleDatabaseCommandParameter("Cat:", OleDbType.VarWChar, Category.ToString()));
            parameters.Add(new OleDatabaseCommandParameter("Val:", OleDbType.LongVarWChar, (object)TextColumn ?? DBNull.Value));
            parameters.Add(new OleDatabaseCommandParameter("NumVal:", OleDbType.Double, (object)NumericColumn ?? DBNull.Value));
            parameters.Add(new OleDatabaseCommandParameter("IdVal:", OleDbType.Integer, (object)IdColumn ?? DBNull.Value));
            parameters.Add(new OleDatabaseCommandParameter("Parent:", OleDbType.Integer, ParentId));
            return parameters;
        }

        public override bool Equals(object obj)
        {
            SearchTableEntry other = obj as SearchTableEntry;
            return (other != null)
                && (ArticleNodeId == other.ArticleNodeId)
                && (LangId == other.LangId)
                && (Part == other.Part)
                && (Category == other.Category)
                && Equals(Value, other.Value)
                && (NumericValue == other.NumericValue)
                && (Id == other.Id)
                && (ParentId == other.ParentId);
        }

        public override int GetHashCode()
        {
            return ArticleNodeId ^ (LangId << 8) ^ ((int)Part << 16) ^ ((int)Category << 20) ^ ParentId ^ ((Value == null) ? 0 : Value.GetHashCode());
        }
        #endregion
    }
}

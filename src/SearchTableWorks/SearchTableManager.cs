using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Threading;
using Dial.Data.OleDatabases;
using Structure;
using SearchTableWorks.StructureReaders;

namespace SearchTableWorks
{
    public class SearchTableManager : IDisposable
    {
        #region Nested classes
        private static class SqlCommands
        {
            public static SearchTableType SearchTableType { get; set; }

            public static string DeleteSearchTableEntries
            {
                get
                {
                    if (SearchTableType == SearchTableType.ArticleSearchTable)
                    {
                        return "Delete * FROM SearchTable WHERE ArticleNodeId = [ArtID:];";
                    }
                    else
                    {
                        return "Delete * FROM LampSearchTable WHERE ArticleNodeId = [ArtID:];";
                    }
                }
            }
            public static string InsertSearchTableEntry
            {
                get
                {
                    if (SearchTableType == SearchTableType.ArticleSearchTable)
                    {
                        return "INSERT INTO SearchTable ( ArticleNodeId, LanguageId, ProductPart, Category, [Value], NumericValue, Id, ParentId ) VALUES ( [ArtId:], [LangId:], [ProdPart:], [Cat:], [Val:], [NumVal:], [IdVal:], [Parent:] );";
                    }
                    else
                    {
                        return "INSERT INTO LampSearchTable ( ArticleNodeId, LanguageId, ProductPart, Category, [Value], NumericValue, Id, ParentId ) VALUES ( [ArtId:], [LangId:], [ProdPart:], [Cat:], [Val:], [NumVal:], [IdVal:], [Parent:] );";
                    }
                }
            }
            public static string PreFilterLangIdString
            {
                get
                {
                    if (SearchTableType == SearchTableType.ArticleSearchTable)
                    {
                        return "SELECT ArticleNodeId, ProductPart, Category, [Value], NumericValue, Id, ParentId FROM SearchTable WHERE LanguageId = [LangId:] ORDER BY ArticleNodeId;";
                    }
                    else
                    {
                        return "SELECT ArticleNodeId, ProductPart, Category, [Value], NumericValue, Id, ParentId FROM LampSearchTable WHERE LanguageId = [LangId:] ORDER BY ArticleNodeId;";
                    }
                }
            }
            public static string CheckLangDepInfosForLanguage
            {
                get
                {
                    return "SELECT COUNT(ID) AS CountID FROM LanguageDependentInfo WHERE LanguageID=[langId]";
                }
            }
            public static string CheckSearchTableForLanguage
            {
                get
                {
                    if (SearchTableType == SearchTableType.ArticleSearchTable)
                    {
                        return "SELECT DISTINCT LanguageID FROM SearchTable WHERE LanguageID=[langId]";
                    }
                    else
                    {
                        return "SELECT DISTINCT LanguageID FROM LampSearchTable WHERE LanguageID=[langId]";
                    }
                }
            }
            public static string GetUsedLanguages
            {
                get
                {
                    return "SELECT LanguageDependentInfo.LangId FROM LanguageDependentInfo GROUP BY LanguageDependentInfo.LanguageDependentInfoTypeID, LanguageDependentInfo.LanguageID HAVING (((LanguageDependentInfo.LanguageDependentInfoTypeID)=1) AND ((LanguageDependentInfo.LanguageID)=[langId]));";
                }
            }
        }
        #endregion

        #region Fields
        private readonly BackgroundWorker _backgroundWorker;
        private readonly OleDatabaseAccess _oleDatabaseAccess;
        private string _databasePath;
        private string _databasePassword = string.Empty;
        private DataTable _table;
        private readonly List<KeyValuePair<string, string>> _searchTableFields;
        private readonly List<KeyValuePair<ProductParts, SearchCategories>> _unimplementedCombinations = new List<KeyValuePair<ProductParts, SearchCategories>>();
        private List<EntryError> _errors;
        private bool _isUpdate;
        private SearchTableType _searchTableType;
        private readonly int _compressionArticleInterval = 1000;
        private readonly string _searchTableDbName = "SearchTable";
        private readonly string _searchTableName = "SearchTable{0}";
        private readonly string _xmlSchemaFileName = "SearchTableSchema({0}).xml";
        private readonly string _xmlTableFileName = "SearchTable({0}).xml";
        private readonly string _zipFileName = "SearchTable({0}).zip";
        private readonly Hashtable _lampCache = new Hashtable();
        private readonly Hashtable _mountingTypeNameCache = new Hashtable();
        private CancellationToken _cancellationToken;
        private Dictionary<int, Dictionary<int, string>> _productTypeNames;
        #endregion

        #region Constructors and destructor
        public SearchTableManager()
        {
            MultipleValueCriteria=new List<MultiValueInformation>();
            _backgroundWorker = new BackgroundWorker();
            //setup of the BackgroundWorker
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.WorkerSupportsCancellation = true;
            //eventhandler
            _backgroundWorker.DoWork += m_BW_DoWork;
            _backgroundWorker.ProgressChanged += m_BW_ProgressChanged;
            _backgroundWorker.RunWorkerCompleted += m_BW_RunWorkerCompleted;
        }

        public SearchTableManager(string path, string passwd)
            : this(path, passwd, SearchTableType.ArticleSearchTable)
        {
        }

        public SearchTableManager(string path, string passwd, SearchTableType searchTableType)
            : this()
        {
            _databasePath = path;
            _databasePassword = passwd;
            _oleDatabaseAccess = new OleDatabaseAccess(_databasePath, _databasePassword);
            this._searchTableType = searchTableType;
            _searchTableFields = new List<KeyValuePair<string, string>>
                                 {
                                    new KeyValuePair<string,string>("ArticleNodeId","INT"),
                                    new KeyValuePair<string,string>("LanguageId","INT"),
                                    new KeyValuePair<string,string>("ProductPart","VARCHAR(255)"),
                                    new KeyValuePair<string,string>("Category","VARCHAR(255)"),
                                    new KeyValuePair<string,string>("Value","MEMO"),
                                    new KeyValuePair<string,string>("NumericValue","DOUBLE"),
                                    new KeyValuePair<string,string>("Id","INT"),
                                    new KeyValuePair<string,string>("ParentId","INT")
                                 };
            SqlCommands.SearchTableType = searchTableType;
            switch (searchTableType)
            {
                case SearchTableType.ArticleSearchTable:
                    _searchTableDbName = "SearchTable";
                    _searchTableName = "SearchTable{0}";
                    _xmlSchemaFileName = "SearchTableSchema({0}).xml";
                    _xmlTableFileName = "SearchTable({0}).xml";
                    _zipFileName = "SearchTable({0}).zip";
                    break;
                case SearchTableType.LampSearchTable:
                    _searchTableDbName = "LampSearchTable";
                    _searchTableName = "LampSearchTable{0}";
                    _xmlSchemaFileName = "LampSearchTableSchema({0}).xml";
                    _xmlTableFileName = "LampSearchTable({0}).xml";
                    _zipFileName = "LampSearchTable({0}).zip";
                    break;
                default:
                    throw new NotImplementedException(string.Format("Unsupported SearchTableType {0}", searchTableType));
            }
        }

        public SearchTableManager(string path, string passwd, SearchTableType searchTableType, CancellationToken cancellationToken)
            : this()
        {
            this._cancellationToken = cancellationToken;
            _databasePath = path;
            _databasePassword = passwd;
            _oleDatabaseAccess = new OleDatabaseAccess(_databasePath, _databasePassword);
            this._searchTableType = searchTableType;
            _searchTableFields = new List<KeyValuePair<string, string>>
                                 {
                                    new KeyValuePair<string,string>("ArticleNodeId","INT"),
                                    new KeyValuePair<string,string>("LanguageId","INT"),
                                    new KeyValuePair<string,string>("ProductPart","VARCHAR(255)"),
                                    new KeyValuePair<string,string>("Category","VARCHAR(255)"),
                                    new KeyValuePair<string,string>("Value","MEMO"),
                                    new KeyValuePair<string,string>("NumericValue","DOUBLE"),
                                    new KeyValuePair<string,string>("Id","INT"),
                                    new KeyValuePair<string,string>("ParentId","INT")
                                 };
            SqlCommands.SearchTableType = searchTableType;
            switch (searchTableType)
            {
                case SearchTableType.ArticleSearchTable:
                    _searchTableDbName = "SearchTable";
                    _searchTableName = "SearchTable{0}";
                    _xmlSchemaFileName = "SearchTableSchema({0}).xml";
                    _xmlTableFileName = "SearchTable({0}).xml";
                    _zipFileName = "SearchTable({0}).zip";
                    break;
                case SearchTableType.LampSearchTable:
                    _searchTableDbName = "LampSearchTable";
                    _searchTableName = "LampSearchTable{0}";
                    _xmlSchemaFileName = "LampSearchTableSchema({0}).xml";
                    _xmlTableFileName = "LampSearchTable({0}).xml";
                    _zipFileName = "LampSearchTable({0}).zip";
                    break;
                default:
                    throw new NotImplementedException(string.Format("Unsupported SearchTableType {0}", searchTableType));
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the BackgroundWorker.
        /// </summary>
        /// <value>The BackgroundWorker.</value>
        public BackgroundWorker BackgroundWorker
        {
            get { return _backgroundWorker; }
        }

        /// <summary>
        /// Gets the lang id.
        /// </summary>
        /// <value>The lang id.</value>
        public int LangId { get; private set; }

        /// <summary>
        /// Returns a list of product parts / search categorie combinations,
        /// that did not get processed (e.g. data not available) by the last call of BuildSearchTable... / UpdateSearchTableInDB
        /// </summary>
        /// <value>The unimplemented combinations.</value>
        public List<KeyValuePair<ProductParts, SearchCategories>> UnimplementedCombinations
        {
            get { return new List<KeyValuePair<ProductParts, SearchCategories>>(this._unimplementedCombinations); }
        }
        /// <summary>
        /// Gets or sets the DB Path
        /// </summary>
        /// <value>The DbPath.</value>
        public string DbPath
        {
            get { return _databasePath; }
            set { _databasePath = value; }
        }

        /// <summary>
        /// Gets or sets the DB Passwd.
        /// </summary>
        /// <value>The passwd.</value>
        public string Passwd
        {
            get { return _databasePassword; }
            set { _databasePassword = value; }
        }

        /// <summary>
        /// Gets whether the search table is being updated instead of newly built.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is update; otherwise, <c>false</c>.
        /// </value>
        public bool IsUpdate
        {
            get { return _isUpdate; }
        }

        /// <summary>
        /// Gets the error list produced by executing SQL-commands
        /// </summary>
        /// <value>The errors.</value>
        public List<EntryError> Errors
        {
            get { return _errors; }
        }

        /// <summary>
        /// Gets the criteria whose multiple values are joined in the info table.
        /// </summary>
        public List<MultiValueInformation> MultipleValueCriteria { get; private set; }

        /// <summary>
        /// Gets the search table DataTable
        /// </summary>
        /// <value>The search table.</value>
        public DataTable SearchTable
        {
            get { return _table; }
        }

        #endregion

        #region Events

        /// <summary>
        /// is called when the work is done. The e.Result can be casted to NonQueryResult
        /// </summary>
        [Description("is called when the work is done. The e.Result can be casted to NonQueryResult")]
        public event RunWorkerCompletedEventHandler OnFinished;

        /// <summary>
        /// reports the process percentage of creating the SearchTable
        /// </summary>
        [Description("reports the process percentage of creating the SearchTable")]
        public event ProgressChangedEventHandler OnProgressChanged;

        #endregion

        #region Methods (public)
        /// <summary>
        /// Sets DBTimeStamp and DBType
        /// </summary>
        public void SetDatabaseStatus()
        {
            OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter> parameters = new OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter>();
            parameters.Add(new OleDatabaseCommandParameter("Value:", OleDbType.BigInt, DateTime.UtcNow.Ticks));
            parameters.Add(new OleDatabaseCommandParameter("Property:", OleDbType.VarWChar, "DBTimeStamp"));
            if (_oleDatabaseAccess.ExecuteDBNonQuery("UPDATE _DatabaseStatus SET [Value]=[Value:] WHERE Property=[Property:]", parameters, false) < 1)
            {
                _oleDatabaseAccess.ExecuteDBNonQuery("INSERT INTO _DatabaseStatus ([Value], [Property]) VALUES ([Value:], [Property:])", parameters, false);
            }
            parameters = new OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter>();
            parameters.Add(new OleDatabaseCommandParameter("Value:", OleDbType.VarWChar, "Catalogue"));
            parameters.Add(new OleDatabaseCommandParameter("Property:", OleDbType.VarWChar, "DBType"));
            if (_oleDatabaseAccess.ExecuteDBNonQuery("UPDATE _DatabaseStatus SET [Value]=[Value:] WHERE Property=[Property:]", parameters, false) < 1)
            {
                _oleDatabaseAccess.ExecuteDBNonQuery("INSERT INTO _DatabaseStatus ([Value], [Property]) VALUES ([Value:], [Property:])", parameters, false);
            }
        }

        /// <summary>
        /// Builds/overwrites the searchtable, writes/overwrites the XML,
        /// fills the DataTable and returns the NonQueryResult.
        /// </summary>
        /// <param name="langIds">List of the used languages.</param>
        /// <param name="infosToUse">List of product parts / search categories, that should be copied to the search table.</param>
        /// <param name="articleIds">List of article ids.</param>
        /// <param name="overwrite">Overwrites the existing database/xml-file of the current language. True to overwrite!</param>
        /// <param name="alwaysRefill">if set to <c>true</c> [always refill].</param>
        /// <returns>Creation result.</returns>
        public NonQueryResult BuildSearchTableInDb(IEnumerable<int> langIds, List<KeyValuePair<ProductParts, SearchCategories>> infosToUse, List<int> articleIds, bool overwrite, bool alwaysRefill)
        {
            return BuildSearchTableInDb(langIds, infosToUse, articleIds, overwrite, alwaysRefill, false);
        }

        /// <summary>
        /// Builds/overwrites the searchtable, writes/overwrites the XML,
        /// fills the DataTable and returns the NonQueryResult.
        /// </summary>
        /// <param name="langIds">List of the used languages.</param>
        /// <param name="infosToUse">List of product parts / search categories, that should be copied to the search table.</param>
        /// <param name="articleIds">List of article ids.</param>
        /// <param name="overwrite">Overwrites the existing database/xml-file of the current language. True to overwrite!</param>
        /// <param name="alwaysRefill">if set to <c>true</c> [always refill].</param>
        /// <param name="nagMode">if set to <c>true</c> [nag in case of error].</param>
        /// <returns>Creation result.</returns>
        public NonQueryResult BuildSearchTableInDb(IEnumerable<int> langIds, List<KeyValuePair<ProductParts, SearchCategories>> infosToUse, List<int> articleIds, bool overwrite, bool alwaysRefill, bool nagMode)
        {
            if (langIds == null)
            {
                throw new ArgumentNullException("langIds");
            }
            if (infosToUse == null)
            {
                throw new ArgumentNullException("infosToUse");
            }
            if (articleIds == null)
            {
                throw new ArgumentNullException("articleIds");
            }
			bool isConnectionOpenInitially = this._oleDatabaseAccess.State == ConnectionState.Open;
			NonQueryResult res = NonQueryResult.NOACTION;
            if (!isConnectionOpenInitially)
			{
				this._oleDatabaseAccess.OpenDBConnection();
			}
            if (this._oleDatabaseAccess.State == ConnectionState.Open)
            {
                res = this.CreateSearchTableStructure(overwrite);
                if (!overwrite && (res != NonQueryResult.FAIL) && ( (alwaysRefill) || (this._isUpdate) ) )
                {
                    res = this.DeleteEntries(articleIds);
                }
                if (res == NonQueryResult.SUCCESS)
                {
                    this._backgroundWorker.RunWorkerAsync(new BwArgument(articleIds, infosToUse, langIds, nagMode));
                    //BW: the work is done in the m_BW_DoWork-Method
                }
                else
                {
                    this.m_BW_RunWorkerCompleted(this, new RunWorkerCompletedEventArgs(res, null, false));
                }
            }
            else
            {
                this.m_BW_RunWorkerCompleted(this, new RunWorkerCompletedEventArgs(res, null, false));
            }
            return res;
        }

        /// <summary>
        /// Builds/overwrites the searchtable, writes/overwrites the XML,
        /// fills the DataTable and returns the NonQueryResult.
        /// </summary>
        /// <param name="langIds">List of the used languages.</param>
        /// <param name="infosToUse">List of product parts / search categories, that should be copied to the search table.</param>
        /// <param name="overwrite">Overwrites the existing database/xml-file of the current language. True to overwrite!</param>
        /// <param name="alwaysRefill">if set to <c>true</c> [always refill].</param>
        /// <returns>Creation result.</returns>
        public NonQueryResult BuildSearchTableInDb(IEnumerable<int> langIds, List<KeyValuePair<ProductParts, SearchCategories>> infosToUse, bool overwrite, bool alwaysRefill)
        {
            return BuildSearchTableInDb(langIds, infosToUse, overwrite, alwaysRefill, false);
        }

        /// <summary>
        /// Gets all lamp node ids.
        /// </summary>
        /// <param name="lampNodeIds">The lamp node ids.</param>
        /// <returns>Query result.</returns>
        private QueryResult GetAllLampNodeIds(out List<int> lampNodeIds)
        {
            QueryResult result = QueryResult.NONE;
            lampNodeIds = new List<int>();
            Structure.DBA dba = new Structure.DBA(this._databasePath);
            StructureCacheSettings.SetDbaCache(dba);
            dba.OpenDBConnection();
            DataTable idTable;
            Dictionary<int, int> ids = new Dictionary<int, int>();
            try
            {
                idTable = dba.GetLampList(0, false, false);
            }
            catch
            {
                idTable = null;
                result = QueryResult.ERROR;
            }
            finally
            {
                dba.CloseDBConnection();
            }
            if (idTable != null)
            {
                foreach (DataRow row in idTable.Rows)
                {
                    int id = Convert.ToInt32(row["ID"]);
                    ids[id] = id;
                }
                lampNodeIds = new List<int>(ids.Keys);
                result = QueryResult.SUCCESS;
            }
            return result;
        }

        /// <summary>
        /// Builds/overwrites the searchtable, writes/overwrites the XML,
        /// fills the DataTable and returns the NonQueryResult.
        /// </summary>
        /// <param name="langIds">List of the used languages.</param>
        /// <param name="infosToUse">List of product parts / search categories, that should be copied to the search table.</param>
        /// <param name="overwrite">Overwrites the existing database/xml-file of the current language. True to overwrite!</param>
        /// <param name="alwaysRefill">if set to <c>true</c> [always refill].</param>
        /// <param name="nagMode">if set to <c>true</c> [nag in case of error].</param>
        /// <returns>Creation result.</returns>
        public NonQueryResult BuildSearchTableInDb(IEnumerable<int> langIds, List<KeyValuePair<ProductParts, SearchCategories>> infosToUse, bool overwrite, bool alwaysRefill, bool nagMode)
        {
            NonQueryResult res;
            List<int> IDList;
            QueryResult queryResult;

            switch (_searchTableType)
            {
                case SearchTableType.ArticleSearchTable:
                    queryResult = GetArticleNodeIdListForTableBuilding(out IDList);
                    break;
                case SearchTableType.LampSearchTable:
                    queryResult = GetAllLampNodeIds(out IDList);
                    break;
                default:
                    throw new NotImplementedException(_searchTableType.ToString());
            }

            if (queryResult == QueryResult.SUCCESS)
            {
                res = BuildSearchTableInDb(langIds, infosToUse, IDList, overwrite, alwaysRefill, nagMode);
            }
            else if (queryResult == QueryResult.NONE)
            {
                res = NonQueryResult.NOACTION;
            }
            else
            {
                res = NonQueryResult.FAIL;
            }
            return res;
        }

        /// <summary>
        /// Updates/changes the searchtable, writes/overwrites the XML,
        /// fills the DataTable and returns the NonQueryResult.
        /// </summary>
        /// <param name="langIds">List of the used languages.</param>
        /// <param name="infosToUse">List of product parts / search categories, that should be copied to the search table.</param>
        /// <param name="deleteList">Ids whose entries are deleted.</param>
        /// <param name="changeList">Ids whose entries are rewritten.</param>
        /// <param name="addList">Ids whose entries are added.</param>
        /// <returns>Creation result.</returns>
        public NonQueryResult UpdateSearchTableInDB(IEnumerable<int> langIds, List<KeyValuePair<ProductParts, SearchCategories>> infosToUse, List<int> deleteList, List<int> changeList, List<int> addList)
        {
            this._isUpdate = true;
            DeleteEntries(deleteList);
            addList.AddRange(changeList);
            return BuildSearchTableInDb(langIds, infosToUse, addList, false, false, false);
        }
        #endregion

        private void AddErrorToList(EntryError error)
        {
            if (this._errors == null)
            {
                this._errors = new List<EntryError>();
            }
            this._errors.Add(error);
        }

        #region utility
        /// <summary>
        /// Checks to see if a given table exists in the DB.
        /// </summary>
        /// <param name="tableName">Table name to check for.</param>
        /// <returns>True if table exists.</returns>
        public bool DoesTableExist(string tableName)
        {
            bool result;
            DataTable schemaTable = null;
            var connection = new OleDatabaseConnection(this._databasePath, this._databasePassword);
            try
            {
                connection.Open();
                if (connection.State == ConnectionState.Open)
                {
                    schemaTable = connection.Reference.GetOleDbSchemaTable(
                                                        OleDbSchemaGuid.Tables,
                                                        new object[] { null, null, tableName, "TABLE" }
                                                        );
                }
                result = ((schemaTable != null) && (schemaTable.Rows.Count > 0));
            }
            catch
            {
                result = false;
            }
            finally
            {
                connection.Close();
            }
            return result;
        }

        /// <summary>
        /// Determines whether a table is empty.
        /// </summary>
        /// <param name="tableName">Table name to check for.</param>
        /// <returns><c>true</c> if the table is empty; otherwise, <c>false</c>.</returns>
        public bool IsTableEmpty(string tableName)
        {
            bool isEmpty = true;
            var connection = new OleDatabaseConnection(this._databasePath, this._databasePassword);
            try
            {
                connection.Open();
                if (connection.State == ConnectionState.Open)
                {
                    using (var cmd = new OleDatabaseCommand(connection.Reference, "SELECT COUNT(ArticleNodeID) FROM SearchTable;"))
                    {
                        object count = cmd.Execute();
                        if (count is DataTable)
                        {
                            isEmpty = (((System.Data.DataTable)count).Rows.Count == 0) || (Convert.ToInt32(((System.Data.DataTable)count).Rows[0][0]) == 0);
                        }
                    }
                }
            }
            catch
            {
                isEmpty = true;
            }
            finally
            {
                connection.Close();
            }

            return isEmpty;
        }

        /// <summary>
        /// Determines whether the specified LCID is in the database.
        /// </summary>
        /// <param name="lcid">The LCID.</param>
        /// <returns>
        /// 	<c>true</c> if the specified LCID is in database; otherwise, <c>false</c>.
        /// </returns>
        public bool IsLangIdInDatabase(int lcid)
        {
            bool isLangIdInDatabase = false;
            bool isConnectionOpenInitially = (this._oleDatabaseAccess.State == ConnectionState.Open);

			if (!isConnectionOpenInitially)
			{
				this._oleDatabaseAccess.OpenDBConnection();
			}

            try
            {
                if (this._oleDatabaseAccess.State == ConnectionState.Open)
                {
                    OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter> parameters = new OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter>();
                    parameters.Add(new OleDatabaseCommandParameter("langId", OleDbType.Integer, lcid));
                    object result = this._oleDatabaseAccess.ExecuteScalarDBQuery(SearchTableManager.SqlCommands.CheckLangDepInfosForLanguage, parameters, false);
                    if ((result is int) && (((int)result) > 0))
                    {
                        isLangIdInDatabase = true;
                    }
                }
            }
            catch
            {
                isLangIdInDatabase = false;
            }
            finally
            {
                if (!isConnectionOpenInitially)
                {
                    this._oleDatabaseAccess.CloseDBConnection();
                }
            }
            return isLangIdInDatabase;
        }

        /// <summary>
        /// Determines whether the specified LCID is in SearchTable.
        /// </summary>
        /// <param name="lcid">The LCID.</param>
        /// <returns>
        /// 	<c>true</c> if the specified LCID is in SearchTable; otherwise, <c>false</c>.
        /// </returns>
        public bool IsLangIdInSearchTable(int lcid)
        {
            bool isLangIdInSearchTable = false;
            bool isConnectionOpenInitially = (this._oleDatabaseAccess.State == ConnectionState.Open);

			if (!isConnectionOpenInitially)
			{
				this._oleDatabaseAccess.OpenDBConnection();
			}

            try
            {
                if (this._oleDatabaseAccess.State == ConnectionState.Open)
                {
                    OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter> parameters = new OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter>();
                    parameters.Add(new OleDatabaseCommandParameter("langId", OleDbType.Integer, lcid));
                    System.Data.DataTable result = this._oleDatabaseAccess.ExecuteDBQuery(SearchTableManager.SqlCommands.CheckSearchTableForLanguage, parameters, false);
                    try
                    {
                        isLangIdInSearchTable = (result != null) && (result.Rows.Count > 0);
                    }
                    finally
                    {
                        if (result != null)
                        {
                            result.Dispose();
                        }
                    }
                }
            }
            catch
            {
                isLangIdInSearchTable = false;
            }
            finally
            {
                if (!isConnectionOpenInitially)
                {
                    this._oleDatabaseAccess.CloseDBConnection();
                }
            }
            return isLangIdInSearchTable;
        }
        #endregion utility

        /// <summary>
        /// Gets the article info table.
        /// </summary>
        /// <param name="langId">The lang id.</param>
        /// <param name="table">The table.</param>
        /// <returns></returns>
        public QueryResult GetArticleInfoTable(int langId, out System.Data.DataTable table)
        {
            return GetArticleInfoTable(langId, out table, null, false, null);
        }

        public QueryResult GetNewArticleInfoTable(int langId, out System.Data.DataTable table)
        {
            return GetArticleInfoTable(langId, out table, null, true, null);
        }

        public QueryResult GetArticleInfoTable(int langId, out System.Data.DataTable table, List<int> filteredArticleIds)
        {
            return GetArticleInfoTable(langId, out table, filteredArticleIds, false, null);
        }

        /// <summary>
        /// Gets the article info table.
        /// </summary>
        /// <param name="langId">The lang id.</param>
        /// <param name="table">The table.</param>
        /// <param name="filteredArticleIds">The filtered article ids.</param>
        /// <param name="overrideExisting">if set to <c>true</c> [asking for the creation of the info table despite to an existing table].</param>
        /// <returns></returns>
        public QueryResult GetArticleInfoTable(int langId, out System.Data.DataTable table, List<int> filteredArticleIds, bool overrideExisting)
        {
            return GetArticleInfoTable(langId, out table, filteredArticleIds, overrideExisting, null);
        }

        /// <summary>
        /// Gets the article info table.
        /// </summary>
        /// <param name="langId">The lang id.</param>
        /// <param name="table">The table.</param>
        /// <param name="filteredArticleIds">The filtered article ids.</param>
        /// <param name="overrideExisting">if set to <c>true</c> [asking for the creation of the info table despite to an existing table].</param>
        /// <param name="infoList">The info list.</param>
        /// <returns></returns>
        public QueryResult GetArticleInfoTable(int langId, out System.Data.DataTable table, List<int> filteredArticleIds, bool overrideExisting, List<KeyValuePair<ProductParts, SearchCategories>> infoList)
        {
            QueryResult queryResult = QueryResult.SUCCESS;
            table = null;
            if ((_table == null) || (overrideExisting == true) || (LangId != langId))
            {
                if (!ReadLanguageDependendXmlTable(langId))
                {
                    queryResult = this.PreFilterDbTable(langId);
                }
            }
            if (queryResult != QueryResult.SUCCESS)
            {
                return queryResult;
            }
            #region variables
            List<int> myIdFilter;
            bool noFilter = false;
            if (filteredArticleIds != null)
            {
                myIdFilter = filteredArticleIds;
                queryResult = QueryResult.SUCCESS;
            }
            else
            {
                noFilter = true;
                myIdFilter = new List<int>();
            }

            myIdFilter.Sort();
            List<string> productParts = new List<string>();
            List<string> productCriteria = new List<string>();
            #endregion variables

            if (queryResult == QueryResult.SUCCESS)
            {
                #region prepare infoTable
                table = new System.Data.DataTable();
                if (_searchTableType == SearchTableType.ArticleSearchTable)
                {
                    table.Columns.Add("ArticleNodeId");
                }
                table.Columns.Add("Article_LDC");
                table.Columns.Add("Article_DescriptionId");
                table.Columns.Add("Article_Picture");

                // use default value
                if (infoList == null)
                {
                    infoList = new List<KeyValuePair<ProductParts, SearchCategories>>();
                    infoList.Add(new KeyValuePair<ProductParts, SearchCategories>(ProductParts.Article, SearchCategories.ID));
                }

                System.Data.DataRow currentRow;
                string nameOfColumn;

                //used for MultipleValueCriteria
                Dictionary<string, MultiValueInformation> mvis = new Dictionary<string, MultiValueInformation>();
                if (MultipleValueCriteria != null)
                {
                    foreach (MultiValueInformation mvi in MultipleValueCriteria)
                    {
                        nameOfColumn = string.Format("{0}_{1}", mvi.ProductPart, mvi.SearchCategory);
                        if (!mvis.ContainsKey(nameOfColumn))
                        {
                            mvi.PrintedItems=0;
                            mvis.Add(nameOfColumn, mvi);
                        }
                    }
                }
                #endregion

                #region specific infoList output
                Hashtable htParts = new Hashtable();
                Hashtable htCriteria = new Hashtable();
                string currentPart;
                string currentCriteria;
                foreach (KeyValuePair<ProductParts, SearchCategories> info in infoList)
                {
                    currentPart = info.Key.ToString();
                    currentCriteria = info.Value.ToString();

                    if (htParts.ContainsKey(currentPart) == false)
                    {
                        htParts.Add(currentPart, null);
                        productParts.Add(currentPart);
                    }
                    if (htCriteria.ContainsKey(currentCriteria) == false)
                    {
                        htCriteria.Add(currentCriteria, null);
                        productCriteria.Add(currentCriteria);
                    }


                    nameOfColumn = string.Format("{0}_{1}", info.Key, info.Value);
                    if (string.Compare(nameOfColumn, "Article_ID", true) != 0
                        && (!table.Columns.Contains(nameOfColumn)))
                    {
                        table.Columns.Add(nameOfColumn);
                    }
                }
                #region special infos
                {
                    string myKey;

                    myKey = "LDC";
                    if (htCriteria.ContainsKey(myKey) == false)
                    {
                        htCriteria.Add(myKey, null);
                        productCriteria.Add(myKey);
                    }

                    myKey = "DescriptionId";
                    if (htCriteria.ContainsKey(myKey) == false)
                    {
                        htCriteria.Add(myKey, null);
                        productCriteria.Add(myKey);
                    }

                    myKey = "Picture";
                    if (htCriteria.ContainsKey(myKey) == false)
                    {
                        htCriteria.Add(myKey, null);
                        productCriteria.Add(myKey);
                    }
                }
                #endregion
                #endregion specific infoList output

                if (_table != null)
                {
                    #region create infotable
                    Dictionary<int, System.Data.DataRow> rows = new Dictionary<int, System.Data.DataRow>();
                    int currentArticle;
                    foreach (DataRow row in this._table.Rows)
                    {
                        if (productParts.Contains(row["ProductPart"].ToString()) && productCriteria.Contains(row["Category"].ToString()))
                        {
                            currentArticle = (int)row["ArticleNodeId"];
                            if (noFilter || (myIdFilter.BinarySearch(currentArticle) >= 0))
                            {
                                //insert or use existing row for this article
                                if (rows.ContainsKey(currentArticle) == true)
                                {
                                    currentRow = rows[currentArticle];
                                }
                                else
                                {
                                    currentRow = table.NewRow();
                                    if (_searchTableType == SearchTableType.ArticleSearchTable)
                                    {
                                        currentRow["ArticleNodeId"] = currentArticle;
                                    }
                                    table.Rows.Add(currentRow);
                                    rows.Add(currentArticle, currentRow);
                                }
                                //insert value into row
                                nameOfColumn = String.Format("{0}_{1}", row["ProductPart"], row["Category"]);
                                if (table.Columns.Contains(nameOfColumn))
                                {

                                    if(!String.IsNullOrEmpty(row["Value"].ToString())){
                                        if ((currentRow[nameOfColumn] is String) && (!String.IsNullOrEmpty(currentRow[nameOfColumn] as string)) && (!String.Equals(currentRow[nameOfColumn] as string, row["Value"] as string)) && (mvis.ContainsKey(nameOfColumn)) && (mvis[nameOfColumn].CanBePrinted))
                                        {
                                                mvis[nameOfColumn].PrintedItems++;
                                                currentRow[nameOfColumn] = string.Format("{0}{1}{2}", currentRow[nameOfColumn], mvis[nameOfColumn].Delimiter, row["Value"]);
                                        }else{
                                            currentRow[nameOfColumn] = row["Value"];
                                        }
                                    }else if (row["NumericValue"] != DBNull.Value)
                                    {
                                        currentRow[nameOfColumn] = row["NumericValue"];
                                    }
                                    else
                                    {
                                        currentRow[nameOfColumn] = row["Id"];
                                    }
                                }
                            }
                        }
                    }
                    #endregion create infotable
                }
                else
                {
                    return QueryResult.ERROR;
                }
            }
            return queryResult;
        }

        /// <summary>
        /// Gets the article info table sorted by the given order.
        /// </summary>
        /// <param name="langId">The lang id.</param>
        /// <param name="table">The table.</param>
        /// <param name="filteredArticleIds">The filtered article ids.</param>
        /// <param name="overrideExisting">if set to <c>true</c> [asking for the creation of the info table despite to an existing table].</param>
        /// <param name="infoList">The info list.</param>
        /// <param name="orderBy">The sort order.</param>
        /// <returns></returns>
        public QueryResult GetArticleInfoTable(int langId, out System.Data.DataTable table, List<int> filteredArticleIds, bool overrideExisting, List<KeyValuePair<ProductParts, SearchCategories>> infoList, string orderBy)
        {
            QueryResult queryResult = GetArticleInfoTable(langId, out table, filteredArticleIds, overrideExisting, infoList);
            DataTableSorter.Sort(ref table, orderBy, false);
            return queryResult;
        }

        /// <summary>
        /// Gets the search table from db.
        /// </summary>
        /// <param name="langId">The lang id.</param>
        /// <param name="table">Return value: A reference to the search table</param>
        /// <returns>true if search table belongs to the given lang</returns>
        public QueryResult GetSearchTableFromDb(int langId, out System.Data.DataTable table)
        {
            QueryResult queryResult = QueryResult.NONE;
            if ((_table == null) || (LangId != langId))
            {
                queryResult = this.PreFilterDbTable(langId);
            }
            table = _table.Copy();
            return (queryResult);
        }
        /// <summary>
        /// Gets the search table from db.
        /// </summary>
        /// <param name="langId">The lang id.</param>
        /// <returns> Returns the search datatable that belongs to the given lang</returns>
        public DataTable GetSearchTableFromDb(int langId)
        {
            // if we have nothing in the datatable or a wrong lang, read it again
            if ((_table == null) || (LangId != langId))
            {
                // if the xml table is not valid (empty), use the database to query
                if (!ReadLanguageDependendXmlTable(langId))
                {
                    PreFilterDbTable(langId);
                }
            }
            LangId = langId;
            return _table;
        }

        /// <summary>
        /// Gets all ArticleNodeId's stored in the current SearchTable according to the specified search strings.
        /// </summary>
        /// <param name="langId">The language id of the article id entries.</param>
        /// <param name="entry">The entry containing information for searching.</param>
        /// <param name="articleIds">List with articlnode ids in search table</param>
        /// <returns>The resulting ID list.</returns>
        public QueryResult GetArticleNodeIdList(int langId, SearchTableEntry entry, out List<int> articleIds)
        {
            articleIds = null;
            if ((_table == null) || (LangId != langId))
            {
                QueryResult queryResult = this.PreFilterDbTable(langId);
                if (queryResult != QueryResult.SUCCESS)
                {
                    return queryResult;
                }
            }
            try
            {
                articleIds = new List<int>();
                if (_table == null)
                {
                    return QueryResult.ERROR;
                }
                System.Data.DataRow[] selection;
                if (entry != null)
                {
                    string search;
                    string sort;
                    CreateSearchSortString(entry, out search, out sort);
                    selection = this._table.Select(search, sort);
                }
                else
                {
                    selection = new System.Data.DataRow[this._table.Rows.Count];
                    this._table.Rows.CopyTo(selection, 0);
                }
                Dictionary<int, int> ids = new Dictionary<int, int>();
                foreach (DataRow row in selection)
                {
                    int id = (int)row["ArticleNodeId"];
                    ids[id] = id;
                }
                articleIds.AddRange(ids.Keys);
                return QueryResult.SUCCESS;
            }
            catch
            {
                articleIds = null;
                return QueryResult.ERROR;
            }
        }

        /// <summary>
        /// Gets all ArticleNodeId's stored in the current SearchTable.
        /// </summary>
        /// <param name="langId">The language id of the article id entries.</param>
        /// <param name="articleIds">List with articlnode ids in search table</param>
        /// <returns>The resulting ID list.</returns>
        public QueryResult GetArticleNodeIdList(int langId, out List<int> articleIds)
        {
            return GetArticleNodeIdList(langId, null, out articleIds);
        }

        /// <summary>
        /// Gets all used language IDs by checking existing product infos eq. descriptions.
        /// </summary>
        /// <returns>The list of used language IDs.</returns>
        public List<int> GetUsedLanguageList()
        {
            List<int> languageList = new List<int>();
            bool isConnectionOpenInitially = (this._oleDatabaseAccess.State == ConnectionState.Open);
			if (!isConnectionOpenInitially)
			{
				this._oleDatabaseAccess.OpenDBConnection();
			}
			
			try
			{
				if (this._oleDatabaseAccess.State == ConnectionState.Open)
				{
					System.Data.DataTable result = this._oleDatabaseAccess.ExecuteDBQuery(SearchTableManager.SqlCommands.GetUsedLanguages, null, false);
					foreach (DataRow row in result.Rows)
					{
						if (row.ItemArray.Length > 0)
						{
							languageList.Add((int)(row[0] ?? -1));
						}
					}
				}
			}
			catch
			{
				languageList = null;
			}
			finally
			{
				if (!isConnectionOpenInitially)
				{
					this._oleDatabaseAccess.CloseDBConnection();
				}
			}
            return languageList;
        }

        /// <summary>
        /// Writes the language dependend XML table.
        /// </summary>
        /// <param name="lcid">The LCID.</param>
        /// <param name="overrideExistent">if set to <c>true</c> [override existent].</param>
        /// <returns></returns>
        public bool WriteLanguageDependendXmlTable(int lcid, bool overrideExistent)
        {
            bool writeSucceeded = false;
            if ((lcid != this.LangId) || (this._table == null))
            {
                return !(this.PreFilterDbTable(lcid) == QueryResult.ERROR);
                //filtering writes the file only where none exists yet
            }
            string schemaFile = string.Empty;
            string tableFile = string.Empty;
            try
            {
                this._table.TableName = string.Format(this._searchTableName, lcid);
                schemaFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), string.Format(this._xmlSchemaFileName, lcid));
                this._table.WriteXmlSchema(schemaFile);
                tableFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), string.Format(this._xmlTableFileName, lcid));
                this._table.WriteXml(tableFile);

                string compressedFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(this.DbPath), string.Format(this._zipFileName, lcid));
                if (overrideExistent || (!System.IO.File.Exists(compressedFile)))
                {
                    writeSucceeded = ZipDeCompressor.DeCompressor.CompressToFile(compressedFile, new List<string>() { schemaFile, tableFile });
                }
            }
            catch (Exception)
            {
                writeSucceeded = false;
            }
            finally
            {
                System.IO.File.Delete(schemaFile);
                System.IO.File.Delete(tableFile);
            }
            return writeSucceeded;
        }

        /// <summary>
        /// Attempts to load the searchtable for the given language
        /// </summary>
        /// <param name="lcid">The language to load the searchtable for</param>
        /// <returns>True if a searchtable for the given language could be loaded</returns>
        public bool ReadLanguageDependendXmlTable(int lcid)
        {
            bool readSucceeded = false;
            _table = new DataTable();
            string tmpPath = System.IO.Path.GetDirectoryName(DbPath);
            string compressedFile = System.IO.Path.Combine(tmpPath, string.Format(_zipFileName, lcid));
            List<string> tempFiles;
            if (ZipDeCompressor.DeCompressor.DecompressToDirectory(compressedFile, tmpPath, out tempFiles))
            {
                string schemaFile = System.IO.Path.Combine(tmpPath, string.Format(_xmlSchemaFileName, lcid));
                if (System.IO.File.Exists(schemaFile))
                {
                    try
                    {
                        _table.ReadXmlSchema(schemaFile);
                        string tableFile = System.IO.Path.Combine(tmpPath, string.Format(_xmlTableFileName, lcid));
                        if (System.IO.File.Exists(tableFile))
                        {
                            _table.ReadXml(tableFile);
                            System.IO.File.Delete(schemaFile);
                            System.IO.File.Delete(tableFile);
                            readSucceeded = true;
                        }
                    }
                    catch
                    {
                        readSucceeded = false;
                    }
                }
            }
            return readSucceeded;
        }
        #region privat
        /// <summary>
        /// Creates the search sort string.
        /// </summary>
        /// <param name="entry">The entry.</param>
        /// <param name="searchString">Return value: The search string.</param>
        /// <param name="sortString">Return value: The sort string.</param>
        private static void CreateSearchSortString(SearchTableEntry entry, out string searchString, out string sortString)
        {
            // example search string:
            // ProductPart = 'Article' AND Category = 'Name' AND Value = '1-2W-LED' ORDER BY ArticleNodeId ASC

            string sort = string.Empty;
            StringBuilder sb = new StringBuilder();
            sb.Append("ProductPart = '");
            sb.Append(entry.Part.ToString());
            sb.Append("' ");
            sb.Append("AND ");
            sb.Append("Category = '");
            sb.Append(entry.Category.ToString());
            sb.Append("' ");
            sb.Append("AND ");
            switch (entry.Value.GetType().ToString())
            {
                case "System.Double":
                    sb.Append("NumericValue = ");
                    sb.Append(entry.Value.ToString());
                    sort = "NumericValue ASC";
                    break;
                case "System.String":
                    sb.Append("Value = '");
                    sb.Append(entry.Value.ToString().Replace("'", "''"));
                    sb.Append("'");
                    sort = "Value ASC";
                    break;
                case "System.Int32":
                    sb.Append("Id = ");
                    sb.Append(entry.Value.ToString());
                    sort = "Id ASC";
                    break;
            }
            searchString = sb.ToString();
            sortString = sort;
        }

        /// <summary>
        /// Creates the search table structure.
        /// </summary>
        /// <param name="overwrite">If set to true, overwrites a existing search table.</param>
        /// <returns>The NonQueryResult.</returns>
        private NonQueryResult CreateSearchTableStructure(bool overwrite)
        {
            NonQueryResult result = CreateTable(this._searchTableDbName, this._searchTableFields, overwrite);
            if (result == NonQueryResult.SUCCESS)
            {
                result = CreateIndex(_searchTableDbName, "ArticleNodeId");
            }
            return result;
        }

        private NonQueryResult CreateIndex(string tableName, string columnName)
        {
            bool isConnectionOpenInitially = (this._oleDatabaseAccess.State == ConnectionState.Open);
            NonQueryResult result = NonQueryResult.NOACTION;
            try
            {
                if (!isConnectionOpenInitially)
                {
                    this._oleDatabaseAccess.OpenDBConnection();
                }
                if ((this._oleDatabaseAccess.State == ConnectionState.Open) && (this.DoesTableExist(tableName)))
                {
                    this._oleDatabaseAccess.BeginTransaction();
                    try
                    {
                        this._oleDatabaseAccess.ExecuteDBNonQuery("CREATE INDEX IDX ON " + tableName + " (" + columnName + ")", null, true);
                        this._oleDatabaseAccess.EndTransaction();
                        result = NonQueryResult.SUCCESS;
                    }
                    catch
                    {
                        this._oleDatabaseAccess.RollBackTransaction();
                        result = NonQueryResult.NOACTION;
                    }
                }

            }
            catch
            {
                result = NonQueryResult.FAIL;
            }
            finally
            {
                this._oleDatabaseAccess.CloseDBConnection();
                if (isConnectionOpenInitially)
                {
                    this._oleDatabaseAccess.OpenDBConnection();
                }
            }
            return result;
        }

        private NonQueryResult CreateTable(string tableName, IList<KeyValuePair<string, string>> fields, bool overrideExistent)
        {
            if (fields == null)
            {
                throw new ArgumentNullException("fields");
            }
            bool isConnectionOpenInitially = (this._oleDatabaseAccess.State == ConnectionState.Open);
            NonQueryResult result = NonQueryResult.NOACTION;
            try
            {
                if (!isConnectionOpenInitially)
                {
                    this._oleDatabaseAccess.OpenDBConnection();
                }
                if (this._oleDatabaseAccess.State == ConnectionState.Open)
                {
                    if (overrideExistent)
                    {
                        result = DropTable(tableName);
                    }
                    if (((overrideExistent) && (result != NonQueryResult.FAIL)) || ((!overrideExistent) && (!DoesTableExist(tableName))))
                    {

                        this._oleDatabaseAccess.BeginTransaction();
                        try
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append("CREATE TABLE ");
                            sb.Append(tableName);
                            sb.Append(" ( ");
                            int iMax = fields.Count;
                            for (int i = 0; i < iMax; i++)
                            {
                                if (!fields[i].Key.Trim().StartsWith("["))
                                {
                                    sb.Append("[");
                                }
                                sb.Append(fields[i].Key);
                                if (!fields[i].Key.Trim().EndsWith("] "))
                                {
                                    sb.Append("] ");
                                }
                                sb.Append(fields[i].Value);
                                if (i < (iMax - 1))
                                {
                                    sb.Append(", ");
                                }
                            }
                            sb.Append(" );");

                            this._oleDatabaseAccess.ExecuteDBNonQuery(sb.ToString(), null, true);
                            this._oleDatabaseAccess.EndTransaction();
                            result = NonQueryResult.SUCCESS;
                        }
                        catch
                        {
                            this._oleDatabaseAccess.RollBackTransaction();
                            result = NonQueryResult.FAIL;
                        }
                    }
                }
            }
            catch
            {
                result = NonQueryResult.FAIL;
            }
            finally
            {
                this._oleDatabaseAccess.CloseDBConnection();
                if (isConnectionOpenInitially)
                {
                    this._oleDatabaseAccess.OpenDBConnection();
                }
            }
            return result;
        }

        private NonQueryResult DeleteEntries(IEnumerable<int> articleIds)
        {
            if (articleIds == null)
            {
                throw new ArgumentNullException("articleIds");
            }
            bool isConnectionOpenInitially = (this._oleDatabaseAccess.State == ConnectionState.Open);
            NonQueryResult result = NonQueryResult.NOACTION;
            try
            {
                if (!isConnectionOpenInitially)
                {
                    this._oleDatabaseAccess.OpenDBConnection();
                }
                if (this._oleDatabaseAccess.State == ConnectionState.Open)
                {
                    OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter> parameters = new OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter>();
                    parameters.Add(new OleDatabaseCommandParameter("ArtID:", OleDbType.Integer, 0));
                    this._oleDatabaseAccess.BeginTransaction();
                    foreach (int articleId in articleIds)
                    {
                        parameters["ArtID:"].Value = articleId;
                        this._oleDatabaseAccess.ExecuteDBNonQuery(SearchTableManager.SqlCommands.DeleteSearchTableEntries, parameters, true);
                    }
                    this._oleDatabaseAccess.EndTransaction();
                    result = NonQueryResult.SUCCESS;
                }
            }
            catch
            {
                this._oleDatabaseAccess.RollBackTransaction();
                result = NonQueryResult.FAIL;
            }
            finally
            {
                if (!isConnectionOpenInitially)
                {
                    this._oleDatabaseAccess.CloseDBConnection();
                }
            }
            return result;
        }

        private NonQueryResult DropTable(string tableName)
        {
            bool isConnectionOpenInitially = (this._oleDatabaseAccess.State == ConnectionState.Open);
            NonQueryResult result = NonQueryResult.NOACTION;
            try
            {
                if (!isConnectionOpenInitially)
                {
                    this._oleDatabaseAccess.OpenDBConnection();
                }
                if ((this._oleDatabaseAccess.State == ConnectionState.Open) && (this.DoesTableExist(tableName)))
                {
                    try
                    {
                        this._oleDatabaseAccess.BeginTransaction();
                        this._oleDatabaseAccess.ExecuteDBNonQuery(string.Format("DROP TABLE {0}", tableName), null, true);
                        this._oleDatabaseAccess.EndTransaction();
                        result = NonQueryResult.SUCCESS;
                    }
                    catch
                    {
                        this._oleDatabaseAccess.RollBackTransaction();
                        result = NonQueryResult.FAIL;
                    }
                }
            }
            catch
            {
                result = NonQueryResult.FAIL;
            }
            finally
            {
                this._oleDatabaseAccess.CloseDBConnection();
                if (isConnectionOpenInitially)
                {
                    this._oleDatabaseAccess.OpenDBConnection();
                }
            }
            return result;
        }

        private QueryResult GetArticleNodeIdListForTableBuilding(out List<int> idList)
        {
            QueryResult result = QueryResult.NONE;

            idList = new List<int>();
            Structure.DBA dba = new Structure.DBA(this._databasePath);
            StructureCacheSettings.SetDbaCache(dba);
            dba.OpenDBConnection();
            DataTable idTable;
            try
            {
                idTable = dba.GetLuminaireTableWithoutStatus(StructureEnums.ArticleStatus.Selector, true);
            }
            catch
            {
                idTable = null;
                result = QueryResult.ERROR;
            }
            finally
            {
                dba.CloseDBConnection();
            }
            if (idTable != null)
            {
                foreach (DataRow row in idTable.Rows)
                {
                    idList.Add(Convert.ToInt32(row["ArticleNodeID"]));
                }
                result = QueryResult.SUCCESS;
            }
            return result;
        }

        private static List<int> GetGroupIndex(Structure.LampGeometry lamp, ProductParts productParts)
        {
            StructureEnums.NodeSubTypes groupSubType = 0;

            List<int> onlyGroups = new List<int>();
            switch (productParts)
            {
                case ProductParts.GroupLamp1:
                    groupSubType = StructureEnums.NodeSubTypes.Group1;
                    break;
                case ProductParts.GroupLamp2:
                    groupSubType = StructureEnums.NodeSubTypes.Group2;
                    break;
                case ProductParts.GroupLamp3:
                    groupSubType = StructureEnums.NodeSubTypes.Group3;
                    break;
                case ProductParts.GroupLamp4:
                    groupSubType = StructureEnums.NodeSubTypes.Group4;
                    break;
                case ProductParts.GroupLamp5:
                    groupSubType = StructureEnums.NodeSubTypes.Group5;
                    break;
                case ProductParts.GroupLamp6:
                    groupSubType = StructureEnums.NodeSubTypes.Group6;
                    break;
                case ProductParts.GroupLamp7:
                    groupSubType = StructureEnums.NodeSubTypes.Group7;
                    break;
                case ProductParts.GroupLamp8:
                    groupSubType = StructureEnums.NodeSubTypes.Group8;
                    break;
                case ProductParts.GroupLamp9:
                    groupSubType = StructureEnums.NodeSubTypes.Group9;
                    break;
                case ProductParts.GroupLamp10:
                    groupSubType = StructureEnums.NodeSubTypes.Group10;
                    break;
            }
            int numGroups = lamp.Groups.Count;
            for (int i = 0; i < numGroups; i++)
            {
                if (lamp.Groups[i].NodeSubType == (int)groupSubType)
                {
                    onlyGroups.Add(i);
                }
            }
            return onlyGroups;
        }

        private static List<int> GetGroupIndex(Structure.Article art, ProductParts productParts)
        {
            StructureEnums.NodeSubTypes groupSubType = 0;

            List<int> onlyGroups = new List<int>();
            switch (productParts)
            {
                case ProductParts.Group1:
                    groupSubType = StructureEnums.NodeSubTypes.Group1;
                    break;
                case ProductParts.Group2:
                    groupSubType = StructureEnums.NodeSubTypes.Group2;
                    break;
                case ProductParts.Group3:
                    groupSubType = StructureEnums.NodeSubTypes.Group3;
                    break;
                case ProductParts.Group4:
                    groupSubType = StructureEnums.NodeSubTypes.Group4;
                    break;
                case ProductParts.Group5:
                    groupSubType = StructureEnums.NodeSubTypes.Group5;
                    break;
                case ProductParts.Group6:
                    groupSubType = StructureEnums.NodeSubTypes.Group6;
                    break;
                case ProductParts.Group7:
                    groupSubType = StructureEnums.NodeSubTypes.Group7;
                    break;
                case ProductParts.Group8:
                    groupSubType = StructureEnums.NodeSubTypes.Group8;
                    break;
                case ProductParts.Group9:
                    groupSubType = StructureEnums.NodeSubTypes.Group9;
                    break;
                case ProductParts.Group10:
                    groupSubType = StructureEnums.NodeSubTypes.Group10;
                    break;
                case ProductParts.Group11:
                    groupSubType = StructureEnums.NodeSubTypes.Group11;
                    break;
                case ProductParts.Group12:
                    groupSubType = StructureEnums.NodeSubTypes.Group12;
                    break;
                case ProductParts.Group13:
                    groupSubType = StructureEnums.NodeSubTypes.Group13;
                    break;
                case ProductParts.Group14:
                    groupSubType = StructureEnums.NodeSubTypes.Group14;
                    break;
                case ProductParts.Group15:
                    groupSubType = StructureEnums.NodeSubTypes.Group15;
                    break;
                case ProductParts.Group16:
                    groupSubType = StructureEnums.NodeSubTypes.Group16;
                    break;
                case ProductParts.Group17:
                    groupSubType = StructureEnums.NodeSubTypes.Group17;
                    break;
                case ProductParts.Group18:
                    groupSubType = StructureEnums.NodeSubTypes.Group18;
                    break;
                case ProductParts.Group19:
                    groupSubType = StructureEnums.NodeSubTypes.Group19;
                    break;
                case ProductParts.Group20:
                    groupSubType = StructureEnums.NodeSubTypes.Group20;
                    break;
            }
            int numGroups = art.Groups.Count;
            for (int i = 0; i < numGroups; i++)
            {
                if (art.Groups[i].NodeSubType == (int)groupSubType)
                {
                    onlyGroups.Add(i);
                }
            }
            return onlyGroups;
        }

        /// <summary>
        /// Checks if languages OK.
        /// </summary>
        /// <param name="listLangsChosen">The list langs chosen.</param>
        /// <param name="listLangsUsed">The list langs used.</param>
        /// <param name="nagMode">if set to <c>true</c> [nag in case of error].</param>
        /// <returns></returns>
        private NonQueryResult CheckIfLanguagesOK(IEnumerable<int> listLangsChosen, out List<int> listLangsUsed, bool nagMode)
        {
            NonQueryResult res = NonQueryResult.NOACTION;

            List<int> listLangsNotUsed = new List<int>();
            listLangsUsed = new List<int>(listLangsChosen);
            foreach (int currLangId in listLangsChosen)
            {
                if (!this.IsLangIdInDatabase(currLangId))
                {
                    listLangsNotUsed.Add(currLangId);
                    listLangsUsed.Remove(currLangId);
                }
            }
            {
                int langIdForArticle = -1;
                {
                    string errText = string.Empty;
                    if (listLangsUsed.Count == 0)
                    {
                        // no language selected
                        langIdForArticle = -1000;
                        errText = "No selected language supported!";
                        res = NonQueryResult.FAIL;
                    }
                    else if (!listLangsUsed.Contains(0))
                    {
                        // default language not selected
                        langIdForArticle = -1000;
                        errText = "Default Language NOT selected!";
                        res = NonQueryResult.FAIL;
                    }
                    else if (nagMode)
                    {
                        if ((listLangsUsed.Count == 1) && (listLangsUsed[0] == 0))
                        {
                            langIdForArticle = -1000;
                            errText = "Only Default Language selected!";
                            res = NonQueryResult.WARNING;
                        }
                        if (listLangsNotUsed.Count > 0)
                        {
                            foreach (int currLangId in listLangsNotUsed)
                            {
                                AddErrorToList(new EntryError(-1000, currLangId, SearchCategories.None, ProductParts.None, null, string.Format("Language {0} not supported!", currLangId), "->All Articles<-"));
                            }
                            res = NonQueryResult.WARNING;
                        }
                    }
                    if (langIdForArticle != -1)
                    {
                        AddErrorToList(new EntryError(-1000, langIdForArticle, SearchCategories.None, ProductParts.None, null, errText, "->All Articles<-"));
                    }
                }
            }
            return res;
        }

        private bool WriteArticles(ICollection<int> ids, IEnumerable<int> languageIds, IEnumerable<KeyValuePair<ProductParts, SearchCategories>> criteria,
            Structure.DBA structDba, DoWorkEventArgs e, bool nagMode)
        {
            if (ids == null)
            {
                return false;
            }
            double workLoad = ids.Count;
            int processedEntries = 0;
            bool isSomeThingWritten=false;

            int usedArticlesCounter= 0;
            foreach (int currId in ids)
            {

                if (_cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                if ((++usedArticlesCounter % _compressionArticleInterval) == 0)
                {
                    this.CompressDatabase(structDba);
                }
                if (this._backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return isSomeThingWritten;
                }
                MyProfiler.TimeIt.Start("GetIncompleteLuminaire");
                Structure.Article currentArticle = structDba.GetIncompleteLuminaire(currId, 0);

                if ((currentArticle != null) && (currentArticle.ArticleInfoID >= 0) && (!string.IsNullOrEmpty(currentArticle.InternalIdentifier)))
                {
                    MyProfiler.TimeIt.Stop("GetIncompleteLuminaire");
                    MyProfiler.TimeIt.Start("WriteArticleInSearchTable");
                    NonQueryResult nonQ = this.WriteArticleInSearchTable(currentArticle, languageIds, criteria, nagMode, structDba);
                    if (nonQ == NonQueryResult.SUCCESS)
                    {
                        isSomeThingWritten = true;
                    }
                    MyProfiler.TimeIt.Stop("WriteArticleInSearchTable");
                    if (e.Result is NonQueryResult)
                    {
                        if (((NonQueryResult)e.Result) != NonQueryResult.WARNING || nonQ == NonQueryResult.FAIL)
                        {
                            e.Result = nonQ;
                        }
                    }
                    this._backgroundWorker.ReportProgress((int)(((++processedEntries) * 100) / workLoad));
                }
            }
            CompressDatabase(structDba);
            return isSomeThingWritten;
        }

        private bool WriteLamps(ICollection<int> ids, IEnumerable<int> languageIds, IEnumerable<KeyValuePair<ProductParts, SearchCategories>> criteria,
            Structure.DBA structDba, DoWorkEventArgs e, bool nagMode)
        {
            if (ids == null)
            {
                return false;
            }
            double workLoad = ids.Count;
            int processedEntries = 0;
            bool isSomeThingWritten = false;
            foreach (int currId in ids)
            {
                if (this._backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return isSomeThingWritten;
                }
                Structure.LampGeometry currentLamp = structDba.GetLampUsingFileCache(currId, 0, false);
                if (currentLamp != null)
                {
                    NonQueryResult nonQ = WriteLampInSearchTable(-1, currentLamp, languageIds, criteria, SearchCategories.None, nagMode, structDba);
                    if (nonQ == NonQueryResult.SUCCESS)
                    {
                        isSomeThingWritten = true;
                    }
                    if (e.Result is NonQueryResult)
                    {
                        if (((NonQueryResult)e.Result) != NonQueryResult.WARNING || nonQ == NonQueryResult.FAIL)
                        {
                            e.Result = nonQ;
                        }
                    }
                    this._backgroundWorker.ReportProgress((int)(((++processedEntries) * 100) / workLoad));
                }
            }
            return isSomeThingWritten;
        }
        #region BackgroundWorker events
        private void m_BW_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = NonQueryResult.NOACTION;
            BwArgument arg = e.Argument as BwArgument;
            if (arg == null)
            {
                return;
            }
            #region pre argument check
            List<int> listLangsUsed;
            if (CheckIfLanguagesOK(arg.LangIdList, out listLangsUsed, arg.NagMode) == NonQueryResult.FAIL)
            {
                return;
            }

            _unimplementedCombinations.Clear();

            if (arg.IDList == null || arg.IDList.Count == 0)
            {
                e.Result = NonQueryResult.FAIL;
                return;
            }

            #endregion

            bool writeSucceeded = false;
            Structure.DBA structDba = new Structure.DBA(this._databasePath);
            structDba.OpenDBConnection();
            StructureCacheSettings.SetDbaCache(structDba);
            var isConnectionOpenInitially = (this._oleDatabaseAccess.State == ConnectionState.Open);
            if (!isConnectionOpenInitially)
            {
                this._oleDatabaseAccess.OpenDBConnection();
            }
            try
            {
                switch (this._searchTableType)
                {
                    case SearchTableType.ArticleSearchTable:
                        writeSucceeded = WriteArticles(arg.IDList, arg.LangIdList, arg.InfoList, structDba,
                                                       e, arg.NagMode);
                        break;
                    case SearchTableType.LampSearchTable:
                        writeSucceeded = WriteLamps(arg.IDList, arg.LangIdList, arg.InfoList, structDba, e,
                                                    arg.NagMode); 
                        break;
                    default:
                        throw new NotImplementedException(this._searchTableType.ToString());
                } 
            }
            finally
            {
                structDba.CloseDBConnection();
                if (!isConnectionOpenInitially)
                {
                    this._oleDatabaseAccess.CloseDBConnection();
                }
            }

            if (writeSucceeded)
            {
                SetDatabaseStatus();
                foreach (int currId in listLangsUsed)
                {
                    // reload the rebuilt table, so that the file written next holds it
                    this.PreFilterDbTable(currId);
                    this.WriteLanguageDependendXmlTable(currId, true);
                }
            }
        }

        /// <summary>
        /// Handles the BW event: ProgressChanged
        /// </summary>
        /// <param name="sender">The object passing the message.</param>
        /// <param name="e">Some EventArgs</param>
        private void m_BW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.OnProgressChanged != null)
            {
                this.OnProgressChanged(sender, e);
            }
        }

        /// <summary>
        /// Handles the BW event: RunWorkerCompleted
        /// </summary>
        /// <param name="sender">The object passing the message.</param>
        /// <param name="e">Some EventArgs</param>
        private void m_BW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this._oleDatabaseAccess.CloseDBConnection();
            if (this.OnFinished != null)
            {
                this.OnFinished(sender, e);
            }
            else
            {
                string text = "Error during SearchTable update";
                if (e.Result is NonQueryResult && (NonQueryResult)e.Result == NonQueryResult.SUCCESS)
                {
                    text = "SearchTable updated";
                }
                System.Windows.Forms.MessageBox.Show(text, "No Finished Eventhandler implemented");
            }
        }
        #endregion
        #endregion privat
        private static bool AddLampAdditionalFileIdToEntry(
            ref Structure.LampGeometry lamp, string internalName,
            ref SearchTableEntry entry)
        {
            foreach (Structure.File file in lamp.Files)
            {
                if (file.NodeSubType == (int)StructureEnums.NodeSubTypes.PicText &&
                    file.LanguageID == entry.LangId &&
                    file.InternalName.ToLower() == internalName.ToLower())
                {
                    entry.Value = file.ID;
                    return true;
                }
            }
            return false;
        }
        private static bool AddBasicAdditionalFileIdToEntry(
            Structure.BasicFilesObject basicFilesObject, string internalName,
            ref SearchTableEntry entry)
        {
            foreach (Structure.File file in basicFilesObject.Files)
            {
                if (file.NodeSubType == (int)StructureEnums.NodeSubTypes.PicText &&
                    file.InternalName.ToLower() == internalName.ToLower())
                {
                    entry.Value = file.ID;
                    return true;
                }
            }
            return false;
        }
        private static bool AddGroupAdditionalFileIdToEntry(
            ref Structure.Group group, string internalName,
            ref SearchTableEntry entry)
        {
            foreach (Structure.NumberedObject numObject in group.ContentList)
            {
                if (
                    numObject.Content is Structure.File
                    && ((Structure.File)numObject.Content).NodeSubType ==
                    (int)StructureEnums.NodeSubTypes.PicText
                    && ((Structure.File)numObject.Content).LanguageID ==
                    entry.LangId
                    && ((Structure.File)numObject.Content).InternalName.ToLower()
                    == internalName.ToLower()
                    )
                {
                    entry.Value = ((Structure.File)numObject.Content).ID;
                    return true;
                }
            }
            return false;
        }

        private QueryResult PreFilterDbTable(int langId)
        {
            QueryResult queryResult = QueryResult.NONE;
            bool isConnectionOpenInitially = (this._oleDatabaseAccess.State == ConnectionState.Open);
            if (!isConnectionOpenInitially)
            {
                this._oleDatabaseAccess.OpenDBConnection();
            }
            try
            {
                if (this._oleDatabaseAccess.State == ConnectionState.Open)
                {
                    OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter> parameters = new OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter>();
                    parameters.Add(new OleDatabaseCommandParameter("LangId:", OleDbType.Integer, langId));
                    this._table = this._oleDatabaseAccess.ExecuteDBQuery(SearchTableManager.SqlCommands.PreFilterLangIdString, parameters, false);
                    if (this._table.Rows.Count != 0)
                    {
                        queryResult = QueryResult.SUCCESS;
                        this.LangId = langId;
                        this.WriteLanguageDependendXmlTable(langId, false);
                    }
                    else
                    {
                        LangId = -1;
                        queryResult = QueryResult.ERROR;
                    }
                }
            }
            catch
            {
                LangId = -1;
                queryResult = QueryResult.ERROR;
            }
            finally
            {
                if (!isConnectionOpenInitially)
                {
                    this._oleDatabaseAccess.CloseDBConnection();
                }
            }
            return queryResult;
        }

        private NonQueryResult WriteArticleInSearchTable(Structure.Article art, IEnumerable<int> langIds,
            IEnumerable<KeyValuePair<ProductParts, SearchCategories>> infosToUse, bool nagMode, Structure.DBA structDba)
        {
            if (langIds == null)
            {
                throw new ArgumentNullException("langIds");
            }
            if (infosToUse == null)
            {
                throw new ArgumentNullException("infosToUse");
            }
            NonQueryResult res = NonQueryResult.NOACTION;
            try
            {
                if (this._oleDatabaseAccess.State == ConnectionState.Open)
                {
                    int myArticleNodeId = art.ID;
                    bool tempAlgOK;

                    List<SearchTableEntry> entries = new List<SearchTableEntry>();

                    object val;
                    SearchTableEntry entry;
                    foreach (KeyValuePair<ProductParts, SearchCategories> info in infosToUse)
                    {
                        tempAlgOK = true;
                        try
                        {
                            switch (info.Key)
                            {
                                case ProductParts.Article:
                                    {
                                        #region article-infos

                                        switch (info.Value)
                                        {
                                            case SearchCategories.Name:
                                                foreach (int langId in langIds)
                                                {
                                                    val = art.GetName(langId);
                                                    entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                    entries.Add(entry);
                                                }
                                                break;
                                            case SearchCategories.Number:
                                                foreach (int langId in langIds)
                                                {
                                                    val = art.GetNumber(langId);
                                                    entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                    entries.Add(entry);
                                                }
                                                break;
                                            case SearchCategories.Picture:
                                                val = (art.Picture != null) ? art.Picture.ID : -1;
                                                foreach (int langId in langIds)
                                                {
                                                    entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                    entries.Add(entry);
                                                }
                                                break;
                                            case SearchCategories.DescriptionText:
                                                foreach (int langId in langIds)
                                                {
                                                    val = art.GetDescription(langId);
                                                    entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                    entries.Add(entry);
                                                }
                                                break;
                                            case SearchCategories.DescriptionId:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if (langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.BeschreibungsText)
                                                    {
                                                        val = langDepInfo.ID;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.TenderText:
                                                foreach (int langId in langIds)
                                                {
                                                    val = art.GetAdvertisementText(langId);
                                                    entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                    entries.Add(entry);
                                                }
                                                break;
                                            case SearchCategories.MountingType:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        if (art.MountingNode != null)
                                                        {
                                                            val = GetValueFromMountingNode(art.MountingNode, langId, structDba);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, art.MountingNode.ID);
                                                            entries.Add(entry);
                                                        }
                                                        if (art.MountingOptionalsNode != null)
                                                        {
                                                            foreach (Structure.Mounting mOpt in art.MountingOptionalsNode.Mountings)
                                                            {
                                                                val = GetValueFromMountingNode(mOpt, langId, structDba);
                                                                entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, mOpt.ID);
                                                                entries.Add(entry);
                                                            }
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.DCMountingPlace:
                                                    {
                                                        foreach (Structure.DesignCategory dc in art.DesignCategories)
                                                        {
                                                            if (dc.NodeSubType == (int)StructureEnums.NodeSubTypes.DCMounting)
                                                            {

                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = dc.GetName(langId);
                                                                    entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, dc.ID);
                                                                    if (!entries.Contains(entry))
                                                                    {
                                                                        entries.Add(entry);
                                                                    }

                                                                }
                                                            }
                                                        }
                                                        break;
                                                    }
                                            case SearchCategories.DCMountingType:
                                                    {
                                                        foreach (Structure.DesignCategory dc in art.DesignCategories)
                                                        {
                                                            if (dc.NodeSubType == (int)StructureEnums.NodeSubTypes.DCMountingType)
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = dc.GetName(langId);
                                                                    entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, dc.ID);
                                                                    if (!entries.Contains(entry))
                                                                    {
                                                                        entries.Add(entry);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    }
                                            case SearchCategories.DCAdjustability:
                                                    {
                                                        foreach (Structure.DesignCategory dc in art.DesignCategories)
                                                        {
                                                            if (dc.NodeSubType == (int)StructureEnums.NodeSubTypes.DCAdjustability)
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = dc.GetName(langId);
                                                                    entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, dc.ID);
                                                                    if (!entries.Contains(entry))
                                                                    {
                                                                        entries.Add(entry);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    }
                                            case SearchCategories.DCDesign:
                                                    {
                                                        foreach (Structure.DesignCategory dc in art.DesignCategories)
                                                        {
                                                            if (dc.NodeSubType == (int)StructureEnums.NodeSubTypes.DCDesign)
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = dc.GetName(langId);
                                                                    entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, dc.ID);
                                                                    if (!entries.Contains(entry))
                                                                    {
                                                                        entries.Add(entry);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    }
                                            case SearchCategories.DCProtection:
                                                    {
                                                        foreach (Structure.DesignCategory dc in art.DesignCategories)
                                                        {
                                                            if (dc.NodeSubType == (int)StructureEnums.NodeSubTypes.DCProtection)
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = dc.GetName(langId);
                                                                    entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, dc.ID);
                                                                    if (!entries.Contains(entry))
                                                                    {
                                                                        entries.Add(entry);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    }
                                            case SearchCategories.DCControlable:
                                                    {
                                                        foreach (Structure.DesignCategory dc in art.DesignCategories)
                                                        {
                                                            if (dc.NodeSubType == (int)StructureEnums.NodeSubTypes.DCControlable)
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = dc.GetName(langId);
                                                                    entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, dc.ID);
                                                                    if (!entries.Contains(entry))
                                                                    {
                                                                        entries.Add(entry);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    }
                                            case SearchCategories.DCLightDistribution:
                                                    {
                                                        foreach (Structure.DesignCategory dc in art.DesignCategories)
                                                        {
                                                            if (dc.NodeSubType == (int)StructureEnums.NodeSubTypes.DCLightDist)
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = dc.GetName(langId);
                                                                    entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, dc.ID);
                                                                    if (!entries.Contains(entry))
                                                                    {
                                                                        entries.Add(entry);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    }
                                            case SearchCategories.AdditionalText1:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText1)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText2:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText2)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText3:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText3)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText4:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText4)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText5:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText5)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText6:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText6)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText7:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText7)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText8:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText8)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText9:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText9)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText10:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText10)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText11:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText11)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText12:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText12)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText13:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText13)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText14:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText14)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText15:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText15)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText16:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText16)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText17:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText17)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText18:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText18)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText19:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText19)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalText20:
                                                foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText20)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.GetContent(langId);
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    }
                                                }
                                                break;
                                            case SearchCategories.AdditionalPicture1:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "Pic1", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPicture2:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "Pic2", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPicture3:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "Pic3", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPicture4:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "Pic4", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPicture5:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "Pic5", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPicture6:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "Pic6", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPicture7:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "Pic7", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPicture8:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "Pic8", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPicture9:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "Pic9", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPicture10:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "Pic10", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPDF1:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "PDF1", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPDF2:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "PDF2", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPDF3:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "PDF3", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPDF4:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "PDF4", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPDF5:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "PDF5", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPDF6:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "PDF6", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPDF7:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "PDF7", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPDF8:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "PDF8", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPDF9:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "PDF9", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.AdditionalPDF10:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key,
                                                                                     info.Value, -1, myArticleNodeId);
                                                        if (AddBasicAdditionalFileIdToEntry(art, "PDF10", ref entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.SortNo:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        val = GetInfoNumericContent(art,
                                                                                    StructureEnums.InfoTypes.Sortierungsnummer);
                                                        entry = new SearchTableEntry(
                                                            myArticleNodeId, langId, info.Key, info.Value,
                                                            val, myArticleNodeId);
                                                        entries.Add(entry);
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.LDC:
                                                {
                                                    List<Structure.DataItem> dataItems;
                                                    try
                                                    {
                                                        dataItems = Structure.ULDEngine.GetDataItems(art);
                                                    }
                                                    catch (Exception)
                                                    {
                                                        dataItems = new List<Structure.DataItem>();
                                                    }

                                                    foreach (Structure.DataItem dataItem in dataItems)
                                                    {
                                                        if ((dataItems.Count == 1) && (dataItem.LEOList.Count == 0))
                                                        {
                                                            throw new Exception("No light emitting surface found.");
                                                        }
                                                        foreach (Structure.LEO leo in dataItem.LEOList)
                                                        {
                                                            bool success = false;
                                                            //absolute photometry?
                                                            if (leo.LightEmittingSurface.LampCanOverridePhotometry)
                                                            {
                                                                Structure.Equipment equip = null;
                                                                //get absolute photoemtry
                                                                if (leo.LampDataOptionals != null)
                                                                {
                                                                    leo.LampDataOptionals.Sort();
                                                                    if (leo.LampDataOptionals.Count > 0)
                                                                    {
                                                                        equip = leo.LampDataOptionals[0].Equip;
                                                                    }
                                                                }
                                                                if (leo.LampData != null)
                                                                {
                                                                    equip = leo.LampData.Equip;
                                                                }
                                                                if (
                                                                    equip != null
                                                                    && equip.LampCanOverridePhotometry
                                                                    && equip.PhotometryFile != null
                                                                    )
                                                                {
                                                                    val =
                                                                        equip.PhotometryFile.ID;
                                                                    foreach (int langId in langIds)
                                                                    {
                                                                        entry =
                                                                            new SearchTableEntry
                                                                                (myArticleNodeId,
                                                                                 langId, info.Key,
                                                                                 info.Value,
                                                                                 val,
                                                                                 equip.ID);
                                                                        //single luminaire id doesn't work as a parent because of filtering
                                                                        if (!entries.Contains(entry))
                                                                        {
                                                                            entries.Add(entry);
                                                                        }
                                                                    }
                                                                    success = true;
                                                                }
                                                                if (
                                                                    !success
                                                                    && leo.LampData != null
                                                                    && leo.LampData.Equip != null
                                                                    && leo.LampData.Equip.
                                                                           LampCanOverridePhotometry &&
                                                                    leo.LampData.Lamp != null &&
                                                                    leo.LampData.Lamp.PhotometryFile != null
                                                                    )
                                                                {
                                                                    val =
                                                                        leo.LampData.Lamp.
                                                                            PhotometryFile.ID;
                                                                    foreach (int langId in langIds)
                                                                    {
                                                                        entry =
                                                                            new SearchTableEntry
                                                                                (myArticleNodeId,
                                                                                 langId,
                                                                                 info.Key,
                                                                                 info.Value, val,
                                                                                 leo.LampData.Lamp.
                                                                                     ID);
                                                                        //single luminaire id doesn't work as a parent because of filtering
                                                                        if (!entries.Contains(entry))
                                                                        {
                                                                            entries.Add(entry);
                                                                        }
                                                                    }
                                                                    success = true;
                                                                }
                                                                if (
                                                                    !success
                                                                    && leo.LampData != null
                                                                    && leo.LampData.Module != null
                                                                    && leo.LampData.Equip != null
                                                                    && leo.LampData.Equip.
                                                                           LampCanOverridePhotometry
                                                                    && leo.LightEmittingSurface.
                                                                           LampCanOverridePhotometry
                                                                    )
                                                                {
                                                                    List<Structure.File>
                                                                        photometricFiles;
                                                                    if (GetPhotometricFiles(
                                                                            leo.LampData.Module,
                                                                            out photometricFiles) &&
                                                                        photometricFiles != null)
                                                                    {
                                                                        foreach (
                                                                            Structure.File file in photometricFiles)
                                                                        {
                                                                            val = file.ID;
                                                                            foreach (int langId in
                                                                                langIds)
                                                                            {
                                                                                entry =
                                                                                    new
                                                                                        SearchTableEntry
                                                                                        (
                                                                                        myArticleNodeId,
                                                                                        langId,
                                                                                        info.Key,
                                                                                        info.Value,
                                                                                        val,
                                                                                        leo.
                                                                                            LampData.
                                                                                            Module.
                                                                                            ID);
                                                                                //single luminaire id doesn't work as a parent because of filtering
                                                                                if (
                                                                                    !
                                                                                        entries.
                                                                                             Contains
                                                                                            (entry))
                                                                                {
                                                                                    entries.Add(
                                                                                        entry);
                                                                                }
                                                                            }
                                                                        }
                                                                        success = true;
                                                                    }
                                                                }
                                                                foreach (Structure.LampData ld in
                                                                    leo.
                                                                        LampDataOptionals)
                                                                {
                                                                    if (ld.Equip != null && ld.Equip.
                                                                            LampCanOverridePhotometry
                                                                        && ld.Lamp != null &&
                                                                        ld.Lamp.PhotometryFile != null)
                                                                    {
                                                                        val =
                                                                            ld.Lamp.PhotometryFile.
                                                                                ID;
                                                                        foreach (int langId in
                                                                            langIds)
                                                                        {
                                                                            entry =
                                                                                new
                                                                                    SearchTableEntry
                                                                                    (
                                                                                    myArticleNodeId,
                                                                                    langId,
                                                                                    info.Key,
                                                                                    info.Value, val,
                                                                                    ld.Lamp.ID);
                                                                            //single luminaire id doesn't work as a parent because of filtering
                                                                            if (
                                                                                !entries.Contains(
                                                                                     entry))
                                                                            {
                                                                                entries.Add(entry);
                                                                            }
                                                                        }
                                                                        success = true;
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                            //LDC
                                                            if (!success && leo.LightEmittingSurface != null
                                                                && leo.LightEmittingSurface.LDC != null)
                                                            {
                                                                val =
                                                                    leo.LightEmittingSurface.LDC.
                                                                        ID;
                                                                foreach (int langId in
                                                                    langIds)
                                                                {
                                                                    entry =
                                                                        new
                                                                            SearchTableEntry(
                                                                            myArticleNodeId,
                                                                            langId,
                                                                            info.Key, info.Value,
                                                                            val,
                                                                            leo.
                                                                                LightEmittingSurface
                                                                                .
                                                                                ID);
                                                                    //single luminaire id doesn't work as a parent because of filtering
                                                                    if (
                                                                        !entries.Contains(
                                                                             entry))
                                                                    {
                                                                        entries.Add(entry);
                                                                    }
                                                                }
                                                                success = true;
                                                            }
                                                            if (!success)
                                                            {
                                                                throw new Exception("No LDC found.");
                                                            }
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.LightSourceName:
                                                {
                                                    List<SearchTableEntry> lightSourceEntries = this.GetArticleLightSourceNames(art, langIds);
                                                    if (lightSourceEntries != null)
                                                    {
                                                        entries.AddRange(lightSourceEntries);
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.ProductType:
                                                {
                                                    val = (double)art.ProductTypeID;
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                        entries.Add(entry);
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.ProductTypeName:
                                                {
                                                    foreach (int langId in langIds)
                                                    {
                                                        val = this.GetLazyProductTypeNames(art.ProductTypeID, langId);
                                                        if (!string.IsNullOrEmpty(val.ToString()))
                                                        {
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.NrLamps:
                                                {
                                                    List<Structure.DataItem> dataItems = Structure.ULDEngine.GetDataItems(art);
                                                    double sum = 0;
                                                    foreach (Structure.DataItem dataItem in dataItems)
                                                    {
                                                        foreach (Structure.LEO leo in dataItem.LEOList)
                                                        {
                                                            if (leo.LampData != null)
                                                            {
                                                                sum += leo.LampData.Equip.NoLamps;
                                                            }
                                                            else if (leo.LampDataOptionals != null && leo.LampDataOptionals.Count > 0)
                                                            {
                                                                leo.LampDataOptionals.Sort();
                                                                sum += leo.LampDataOptionals[0].Equip.NoLamps;
                                                            }
                                                        }
                                                    }
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, sum, myArticleNodeId);
                                                        entries.Add(entry);
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.NrLeos:
                                                {
                                                    List<Structure.DataItem> dataItems = Structure.ULDEngine.GetDataItems(art);
                                                    double sum = 0;
                                                    foreach (Structure.DataItem dataItem in dataItems)
                                                    {
                                                        sum += dataItem.LEOList.Count;
                                                    }
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, sum, myArticleNodeId);
                                                        entries.Add(entry);
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.EanGtin:
                                                {
                                                    val = art.Ean;
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                        entries.Add(entry);
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.OrderNo:
                                                {
                                                    foreach (Structure.LanguageDependentInformation langDepInfo in art.LangDepInfos)
                                                    {
                                                        if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.BestellNummer)
                                                            && (langDepInfo.DialDefined == 1))
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                val = langDepInfo.GetContent(langId);
                                                                entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                                entries.Add(entry);
                                                            }
                                                            break;
                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.UserTimeStamp:
                                                {
                                                    foreach (Structure.Information langDepInfo in art.Infos)
                                                    {
                                                        if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.ProgramGroupIdAndRights)
                                                            && (langDepInfo.DialDefined == 1))
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                val = langDepInfo.Content;
                                                                entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                                entries.Add(entry);
                                                            }

                                                        }
                                                    }
                                                    break;
                                                }
                                            case SearchCategories.IkRating:
                                                foreach (Structure.Information langDepInfo in art.Infos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.IpProtection)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.Content;
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                }
                                                break;
                                            case SearchCategories.ApplianceClass:
                                                foreach (Structure.Information langDepInfo in art.Infos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.ApplianceClass)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.Content;
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                }
                                                break;
                                            case SearchCategories.NominalVoltage:
                                                foreach (Structure.Information langDepInfo in art.Infos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.NominalVoltage)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.Content;
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                }
                                                break;
                                            case SearchCategories.UpdateGuid:
                                                foreach (Structure.Information langDepInfo in art.Infos)
                                                {
                                                    if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.InterneKennung)
                                                        && (langDepInfo.DialDefined == 1))
                                                    {
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = langDepInfo.Content;
                                                            entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, myArticleNodeId);
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                }
                                                break;
                                            default:
                                                tempAlgOK = false;
                                                break;
                                        }
                                        break;
                                        #endregion article-infos
                                    }
                                case ProductParts.LuminaireCase:
                                    {
                                        #region case-luminaire-infos
                                        List<Structure.DataItem> dataItems = Structure.ULDEngine.GetDataItems(art);
                                        foreach (Structure.DataItem dataItem in dataItems)
                                        {
                                            switch (info.Value)
                                            {
                                                case SearchCategories.Color:
                                                    val = (double)dataItem.Geo.Color;
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, dataItem.Geo.ID);
                                                        if (!entries.Contains(entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                case SearchCategories.SizeX:
                                                    val = (double)dataItem.Geo.SizeX;
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, dataItem.Geo.ID);
                                                        if (!entries.Contains(entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                case SearchCategories.SizeY:
                                                    val = (double)dataItem.Geo.SizeY;
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, dataItem.Geo.ID);
                                                        if (!entries.Contains(entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                case SearchCategories.SizeZ:
                                                    val = (double)dataItem.Geo.SizeZ;
                                                    foreach (int langId in langIds)
                                                    {
                                                        entry = new SearchTableEntry(myArticleNodeId, langId, info.Key, info.Value, val, dataItem.Geo.ID);
                                                        if (!entries.Contains(entry))
                                                        {
                                                            entries.Add(entry);
                                                        }
                                                    }
                                                    break;
                                                default:
                                                    tempAlgOK = false;
                                                    break;
                                            }
                                        }
                                        break;
                                        #endregion
                                    }
                                case ProductParts.Leo:
                                    {
                                        #region leo
                                        switch (info.Value)
                                        {
                                            default:
                                                tempAlgOK = false;
                                                break;
                                        }
                                        #endregion
                                        break;
                                    }
                                case ProductParts.GroupLamp1:
                                case ProductParts.GroupLamp2:
                                case ProductParts.GroupLamp3:
                                case ProductParts.GroupLamp4:
                                case ProductParts.GroupLamp5:
                                case ProductParts.GroupLamp6:
                                case ProductParts.GroupLamp7:
                                case ProductParts.GroupLamp8:
                                case ProductParts.GroupLamp9:
                                case ProductParts.GroupLamp10:
                                    {
                                        #region groupLamp
                                        List<int> lampsOfArticle = structDba.SearchLampNodes(myArticleNodeId, false);
                                        foreach (int currLampId in lampsOfArticle)
                                        {
                                            Structure.LampGeometry lamp;
                                            if (this._lampCache.ContainsKey(currLampId))
                                            {
                                                lamp = (Structure.LampGeometry)this._lampCache[currLampId];
                                            }
                                            else
                                            {
                                                lamp = structDba.GetLampUsingFileCache(currLampId, 0, false);
                                                this._lampCache.Add(currLampId, lamp);
                                            }
                                            List<int> onlyGroups = GetGroupIndex(lamp, info.Key);
                                            foreach (int id in onlyGroups)
                                            {
                                                Structure.Group currGroup = lamp.Groups[id];
                                                this.AddGroupEntryLampId(currGroup, info.Key, info.Value, langIds, myArticleNodeId, lamp.ID, ref entries);
                                                this.AddGroupEntry(currGroup, info.Key, info.Value, langIds, myArticleNodeId, ref entries);

                                            }
                                        }
                                        break;
                                        #endregion
                                    }
                                case ProductParts.Lamp:
                                    {
                                        #region lamp
                                        List<int> lampsOfArticle = structDba.SearchLampNodes(myArticleNodeId, false);
                                        foreach (int currLampId in lampsOfArticle)
                                        {
                                            Structure.LampGeometry lamp;
                                            if (this._lampCache.ContainsKey(currLampId))
                                            {
                                                lamp = (Structure.LampGeometry)this._lampCache[currLampId];
                                            }
                                            else
                                            {
                                                lamp = structDba.GetLampUsingFileCache(currLampId, 0, false);
                                                this._lampCache.Add(currLampId, lamp);
                                            }
                                            this.WriteLampInSearchTable(myArticleNodeId, lamp, langIds, infosToUse, info.Value, nagMode, structDba);
                                        }
                                        break;
                                        #endregion
                                    }
                                case ProductParts.Equipment:
                                    {
                                        #region equipment
                                        List<Structure.Equipment> equipments = art.GetEquipments().Distinct().ToList();
                                        foreach (Structure.Equipment currentEquip in equipments)
                                        {
                                            IEquipmentReader reader = IsAbsolutePhotometryEquipment(currentEquip, structDba)
                                                ? (IEquipmentReader)new AbsolutePhotometryEquipmentReader ()
                                                : (IEquipmentReader)new ConventionalEquipmentReader();
                                            tempAlgOK = reader.AddEntries(info.Key, info.Value, langIds, ref entries, art, currentEquip, structDba);
                                        }
                                        break;
                                        #endregion
                                    }
                                case ProductParts.StandardEquipment:
                                    {
                                        #region standard equipment
                                        List<Structure.Equipment> equipments = art.GetEquipments();
                                        foreach (Structure.Equipment currentEquip in equipments)
                                        {
                                            if (currentEquip.SortNo == 0)
                                            {
                                                IEquipmentReader reader = IsAbsolutePhotometryEquipment(currentEquip, structDba)
                                                    ? (IEquipmentReader)new AbsolutePhotometryEquipmentReader()
                                                    : (IEquipmentReader)new ConventionalEquipmentReader();
                                                tempAlgOK = reader.AddEntries(info.Key, info.Value, langIds, ref entries, art, currentEquip, structDba);
                                                break;
                                            }
                                        }
                                        break;
                                        #endregion
                                    }
                                case ProductParts.Group1:
                                case ProductParts.Group2:
                                case ProductParts.Group3:
                                case ProductParts.Group4:
                                case ProductParts.Group5:
                                case ProductParts.Group6:
                                case ProductParts.Group7:
                                case ProductParts.Group8:
                                case ProductParts.Group9:
                                case ProductParts.Group10:
                                case ProductParts.Group11:
                                case ProductParts.Group12:
                                case ProductParts.Group13:
                                case ProductParts.Group14:
                                case ProductParts.Group15:
                                case ProductParts.Group16:
                                case ProductParts.Group17:
                                case ProductParts.Group18:
                                case ProductParts.Group19:
                                case ProductParts.Group20:
                                    {
                                        #region Groups

                                        List<int> onlyGroups = GetGroupIndex(art, info.Key);
                                        foreach (int id in onlyGroups)
                                        {
                                            Structure.Group currGroup = art.Groups[id];
                                            this.AddGroupEntry(currGroup, info.Key, info.Value, langIds, myArticleNodeId, ref entries);

                                        }
                                        break;

                                        #endregion
                                    }
                                default:
                                    tempAlgOK = false;
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            this.AddErrorToList(new EntryError(myArticleNodeId, -1, info.Value, info.Key, ex, ex.Message, art.InternalIdentifier));
                        }
                        if ((!tempAlgOK) && (!this._unimplementedCombinations.Contains(info)))
                        {
                            this._unimplementedCombinations.Add(info);
                        }
                    }

                    foreach (SearchTableEntry curEntry in entries)
                    {
                        try
                        {
                            if (!curEntry.IsNullOrEmpty)
                            {
                                this._oleDatabaseAccess.ExecuteDBNonQuery(SearchTableManager.SqlCommands.InsertSearchTableEntry, curEntry.ToParamCollection(), false);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.AddErrorToList(new EntryError(myArticleNodeId, curEntry.LangId, curEntry.Category, curEntry.Part, ex, ex.Message, art.InternalIdentifier));
                        }
                    }
                    if ((!nagMode) || (res != NonQueryResult.WARNING))
                    {
                        res = NonQueryResult.SUCCESS;
                    }
                }
            }
            catch
            {
                res = NonQueryResult.FAIL;
            }
            return res;
        }

        public static IList<Structure.LampGeometry> GetEquipmentLamps(int equipmentId, int langId, Structure.DBA dba)
        {
            List<Structure.LampGeometry> lamps = new List<Structure.LampGeometry>();
            List<Structure.Node> topNodes = dba.GetTopNodes(equipmentId, false);
            foreach (Structure.Node node in topNodes)
            {
                List<Structure.Node> subNodes = dba.GetSubNodes(node.Id, false);
                foreach (Structure.Node n in subNodes)
                {
                    if (n.Type == StructureEnums.NodeTypes.Geometry && n.SubType == StructureEnums.NodeSubTypes.Lamp)
                    {
                        Structure.LampGeometry lampGeometry = dba.GetLampUsingFileCache(n.Id, langId, false);
                        lamps.Add(lampGeometry);
                    }
                    else if (n.Type == StructureEnums.NodeTypes.GeometryCombination)
                    {
                        List<Structure.Node> subNodes2 = dba.GetSubNodes(n.Id, false);
                        foreach (var n2 in subNodes2)
                        {
                            if (n2.Type == StructureEnums.NodeTypes.Geometry && n2.SubType == StructureEnums.NodeSubTypes.Lamp)
                            {
                                Structure.LampGeometry lampGeometry = dba.GetLampUsingFileCache(n2.Id, langId, false);
                                lamps.Add(lampGeometry);
                            }
                        }
                    }
                }
            }
            return lamps;
        }

        private bool IsAbsolutePhotometryEquipment(Structure.Equipment equipment, Structure.DBA dba)
        {
            var lamps = GetEquipmentLamps(equipment.ID, 0, dba);
            return lamps.Count == 1 && lamps[0].LampData.IsAbsolutePhotometry;
        }

        private List<SearchTableEntry> GetArticleLightSourceNames(Structure.Article art, IEnumerable<int> languages)
        {
            if (art == null || languages == null)
            {
                return null;
            }
            List<Structure.DataItem> dataItems;
            try
            {
                dataItems = Structure.ULDEngine.GetDataItems(art);
            }
            catch (Exception)
            {
                dataItems = new List<Structure.DataItem>();
            }

            List<int> foundModuleIds = new List<int>();
            List<SearchTableEntry> entries = new List<SearchTableEntry>();
            foreach (Structure.DataItem dataItem in dataItems)
            {
                if ((dataItems.Count == 1) && (dataItem.LEOList.Count == 0))
                {
                    throw new Exception("No light emitting surface found.");
                }
                foreach (Structure.LEO leo in dataItem.LEOList)
                {
                    if (leo.LampData != null && leo.LampData.Module != null)
                    {
                        Structure.Module mod = leo.LampData.Module;
                        if (!foundModuleIds.Contains(mod.ID))
                        {
                            bool isLightSource = false;
                            foreach (Structure.Information info in mod.Infos)
                            {
                                if (info.DialDefined == 1 && info.InformationTypeID == (int)StructureEnums.InfoTypes.LightSource && info.NumericContent > 0)
                                {
                                    isLightSource = true;
                                    break;
                                }
                            }

                            if (isLightSource && mod.Name != null)
                            {
                                foundModuleIds.Add(mod.ID);
                                foreach (var language in languages)
                                {
                                    SearchTableEntry entry = new SearchTableEntry(art.ID, language, ProductParts.Article, SearchCategories.LightSourceName);
                                    entry.ParentId = mod.ID;
                                    entry.Value = mod.Name.Translations.ContainsKey(language) ? mod.Name.Translations[language] : mod.Name.Content;
                                    entries.Add(entry);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (leo.LampData != null && leo.LampData.Lamp != null)
                        {
                            foreach (var language in languages)
                            {
                                SearchTableEntry entry = new SearchTableEntry(art.ID, language, ProductParts.Article, SearchCategories.LightSourceName);
                                entry.ParentId = leo.LampData.Lamp.ID;
                                entry.Value = leo.LampData.Lamp.Name.Translations.ContainsKey(language) ? leo.LampData.Lamp.Name.Translations[language] : leo.LampData.Lamp.Name.Content;
                                entries.Add(entry);
                            }
                        }
                        foreach (Structure.LampData ld in leo.LampDataOptionals)
                        {
                            Structure.LampGeometry lamp = ld.Lamp;
                            if (lamp != null)
                            {
                                foreach (var language in languages)
                                {
                                    SearchTableEntry entry = new SearchTableEntry(art.ID, language, ProductParts.Article, SearchCategories.LightSourceName);
                                    entry.ParentId = lamp.ID;
                                    entry.Value = lamp.Name.Translations.ContainsKey(language) ? lamp.Name.Translations[language] : lamp.Name.Content;
                                    entries.Add(entry);
                                }
                            }
                        }
                    }
                }
            }
            return entries;
        }

        private NonQueryResult WriteLampInSearchTable(int articleNodeId, Structure.LampGeometry lamp, IEnumerable<int> langIds, IEnumerable<KeyValuePair<ProductParts, SearchCategories>> infosToUse, SearchCategories category, bool nagMode, Structure.DBA structDba)
        {
            if (langIds == null)
            {
                throw new ArgumentNullException("langIds");
            }
            if (infosToUse == null)
            {
                throw new ArgumentNullException("infosToUse");
            }
            NonQueryResult res = NonQueryResult.NOACTION;
            if (articleNodeId < 0 && lamp.LampData.IsAbsolutePhotometry)
            {
                // contributed geometry without articleId will not be inserted in the search table
                return res;
            }
            try
            {
                if (this._oleDatabaseAccess.State == ConnectionState.Open)
                {
                    int id = (this._searchTableType == SearchTableType.LampSearchTable) ? lamp.ID : articleNodeId;
                    bool tempAlgOK, hasRightLang;

                    List<SearchTableEntry> entries = new List<SearchTableEntry>();

                    object val;
                    SearchTableEntry entry;
                    foreach (KeyValuePair<ProductParts, SearchCategories> info in infosToUse)
                    {
                        if (!lamp.LampData.IsHidden)
                        {
                            hasRightLang = false;
                            tempAlgOK = true;
                            try
                            {
                                switch (info.Key)
                                {
                                    case ProductParts.Lamp:
                                        {
                                            if (info.Value == category || category == SearchCategories.None)
                                            {
                                                switch (info.Value)
                                                {
                                                    case SearchCategories.Name:
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = lamp.GetName(langId);
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.DescriptionText:
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = lamp.GetDescription(langId);
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, id);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.DescriptionId:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if (langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.BeschreibungsText)
                                                            {
                                                                val = langDepInfo.ID;
                                                                foreach (int langId in langIds)
                                                                {
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, id);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.Flux:
                                                        val = lamp.LampData.Flux;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.Power:
                                                        {
                                                            val = lamp.LampData.IsAbsolutePhotometry ? GetEquipmentTotalLoad(lamp, structDba) : lamp.LampData.Power;
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                entries.Add(entry);
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.DCLampType:
                                                        {
                                                            Structure.DesignCategory design = structDba.GetDesignCategory(lamp.LampTypeID, 0, false);
                                                            foreach (int langId in langIds)
                                                            {
                                                                val = design.GetName(langId);
                                                                entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                entries.Add(entry);
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.ILCOS:
                                                        val = lamp.LampData.ILCOS;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.ZVEI:
                                                        val = lamp.LampData.Zvei;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.Manufacturer:
                                                        val = lamp.LampData.Manufacturer;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.Efficacy:
                                                        val = lamp.LampData.Efficacy;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.Energielabel:
                                                        val = lamp.LampData.EnergyLabel;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.Socket:
                                                        val = lamp.LampData.SocketType;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.Color:
                                                        foreach (int langId in langIds)
                                                        {
                                                            val = lamp.GetLampColor(langId);
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.ColorTemperature:
                                                        val = lamp.LampData.ColorTemperature;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.ColorIndex:
                                                        val = lamp.LampData.ColorIndex;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.HalfSpreadDivergence:
                                                        val = lamp.LampData.BeamAngle;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.UtilityFrequency:
                                                        val = lamp.LampData.UtilityFrequency;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.IntegratedBallast:
                                                        val = lamp.LampData.IntegratedBallast;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.RequiredBallast:
                                                        val = lamp.LampData.RequiredBallast;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.ProductPictureID:
                                                        if (lamp.Picture != null)
                                                        {
                                                            val = lamp.Picture.ID;
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                entries.Add(entry);
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.Length:
                                                        val = lamp.LampData.Length;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.Width:
                                                        val = lamp.LampData.Width;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.Height:
                                                        val = lamp.LampData.Height;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.LifeTime:
                                                        val = lamp.LampData.LifeTime;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.Voltage:
                                                        val = lamp.LampData.Voltage;
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText1:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText1)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText2:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText2)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText3:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText3)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText4:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText4)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText5:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText5)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText6:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText6)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText7:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText7)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText8:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText8)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText9:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText9)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText10:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText10)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText11:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText11)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText12:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText12)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText13:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText13)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText14:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText14)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText15:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText15)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText16:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText16)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText17:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText17)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText18:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText18)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText19:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText19)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalText20:
                                                        foreach (Structure.LanguageDependentInformation langDepInfo in lamp.LangDepInfos)
                                                        {
                                                            if ((langDepInfo.InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText20)
                                                                && (langDepInfo.DialDefined == 1))
                                                            {
                                                                foreach (int langId in langIds)
                                                                {
                                                                    val = langDepInfo.GetContent(langId);
                                                                    entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                                    entries.Add(entry);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case SearchCategories.AdditionalPicture1:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "Pic1",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPicture2:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "Pic2",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPicture3:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "Pic3",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPicture4:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "Pic4",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPicture5:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "Pic5",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPicture6:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "Pic6",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPicture7:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "Pic7",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPicture8:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "Pic8",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPicture9:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "Pic9",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPicture10:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "Pic10",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPDF1:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "PDF1",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPDF2:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "PDF2",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPDF3:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "PDF3",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPDF4:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "PDF4",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPDF5:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "PDF5",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPDF6:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "PDF6",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPDF7:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "PDF7",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPDF8:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "PDF8",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPDF9:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "PDF9",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.AdditionalPDF10:
                                                        {
                                                            foreach (int langId in langIds)
                                                            {
                                                                entry = new SearchTableEntry(id, langId, info.Key,
                                                                                             info.Value, -1, lamp.ID);
                                                                if (AddLampAdditionalFileIdToEntry(ref lamp, "PDF10",
                                                                                                   ref entry))
                                                                {
                                                                    entries.Add(entry);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case SearchCategories.EanGtin:
                                                        val = lamp.GetEanGtin();
                                                        foreach (int langId in langIds)
                                                        {
                                                            entry = new SearchTableEntry(id, langId, info.Key, info.Value, val, lamp.ID);
                                                            entries.Add(entry);
                                                        }
                                                        break;
                                                    default:
                                                        tempAlgOK = false;
                                                        break;
                                                }
                                            }
                                            break;
                                        }
                                    case ProductParts.GroupLamp1:
                                    case ProductParts.GroupLamp2:
                                    case ProductParts.GroupLamp3:
                                    case ProductParts.GroupLamp4:
                                    case ProductParts.GroupLamp5:
                                    case ProductParts.GroupLamp6:
                                    case ProductParts.GroupLamp7:
                                    case ProductParts.GroupLamp8:
                                    case ProductParts.GroupLamp9:
                                    case ProductParts.GroupLamp10:
                                        {
                                            List<int> onlyGroups = GetGroupIndex(lamp, info.Key);
                                            foreach (int lampId in onlyGroups)
                                            {
                                                Structure.Group currGroup = lamp.Groups[lampId];
                                                this.AddGroupEntry(currGroup, info.Key, info.Value, langIds, id, ref entries);
                                            }
                                            break;
                                        }
                                    default:
                                        hasRightLang = true;
                                        tempAlgOK = false;
                                        break;
                                }
                            }
                            catch (Exception ex)
                            {
                                this.AddErrorToList(new EntryError(id, -1, info.Value, info.Key, ex, ex.Message, lamp.GetName(0)));
                            }
                            if (!tempAlgOK && !hasRightLang && !this._unimplementedCombinations.Contains(info))
                            {
                                this._unimplementedCombinations.Add(info);
                            }
                        }
                    }

                    foreach (SearchTableEntry curEntry in entries)
                    {
                        try
                        {
                            if (!curEntry.IsNullOrEmpty)
                            {
                                this._oleDatabaseAccess.ExecuteDBNonQuery(SearchTableManager.SqlCommands.InsertSearchTableEntry, curEntry.ToParamCollection(), false);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.AddErrorToList(new EntryError(id, curEntry.LangId, curEntry.Category, curEntry.Part, ex, ex.Message, lamp.GetName(0)));
                        }
                    }
                    if ((!nagMode) || (res != NonQueryResult.WARNING))
                    {
                        res = NonQueryResult.SUCCESS;
                    }
                }
            }
            catch
            {
                res = NonQueryResult.FAIL;
            }
            return res;
        }

        private object GetEquipmentTotalLoad(Structure.LampGeometry lamp, Structure.DBA dba)
        {
            if (lamp == null)
            {
                throw new ArgumentNullException("lamp");
            }
            if (dba == null)
            {
                throw new ArgumentNullException("dba");
            }
            List<Structure.Node> upperNodes = dba.GetTopNodes(lamp.ID, false);
            if (upperNodes.Count != 2)
            {
                throw new InvalidDataException("Lamp object for absolute photometries must not be re-used.");
            }
            Structure.Node comboNode = (upperNodes[0].Type == StructureEnums.NodeTypes.GeometryCombination) ? upperNodes[0] : upperNodes[1];
            if (comboNode.Type != StructureEnums.NodeTypes.GeometryCombination)
            {
                throw new InvalidDataException("Malformed equipment structure found: No parent geometric combination for equipment found.");
            }
            List<Structure.Node> subNodes = dba.GetSubNodes(comboNode.Id, false);
            if (subNodes.Count != 2)
            {
                throw new InvalidDataException("Malformed equipment structure found: Insufficient geometry count in equipment structure.");
            }
            int equipmentId = (subNodes[0].Id == lamp.ID) ? subNodes[1].Id : subNodes[0].Id;
            Structure.Equipment equipment = dba.GetEquipmentGeometry(equipmentId, 0, false);
            return equipment.TotalLoad;
        }

        private void AddGroupEntryLampId(Structure.Group group, ProductParts part, SearchCategories searchCategory, IEnumerable<int> langIds,
            int articleId, int lampId, ref List<SearchTableEntry> entries)
        {
            switch (searchCategory)
            {
                case SearchCategories.LampId:
                    foreach (int langId in langIds)
                    {
                        var entry = new SearchTableEntry(
                            articleId, langId, part, searchCategory,
                            lampId, group.ID);
                        entries.Add(entry);
                    }
                    break;
            }
        }

        private void AddGroupEntry(Structure.Group group, ProductParts part, SearchCategories searchCategory, IEnumerable<int> langIds, int articleId, ref List<SearchTableEntry> entries)
        {
            bool tempAlgOK = true;
            SearchTableEntry entry;
            object val;
            switch (searchCategory)
            {
                case SearchCategories.Name:
                    foreach (int langId in langIds)
                    {
                        val = group.GetName(langId);
                        entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                        entries.Add(entry);
                    }
                    break;
                case SearchCategories.ID:
                    val = group.ID;
                    foreach (int langId in langIds)
                    {
                        entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                        entries.Add(entry);
                    }
                    break;
                case SearchCategories.Picture:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.File
                            && numObject.SortNo == 0
                            && ((Structure.File)numObject.Content).FileCategory == (int)StructureEnums.FileCategories.Graphic
                            && ((Structure.File)numObject.Content).NodeType == (int)StructureEnums.NodeTypes.BasicFile
                            && ((Structure.File)numObject.Content).NodeSubType == (int)StructureEnums.NodeSubTypes.PicProdServ
                            )
                        {
                            val = ((Structure.File)numObject.Content).ID;
                            foreach (int langId in langIds)
                            {
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.Picture2:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.File
                            && numObject.SortNo == 1
                            && ((Structure.File)numObject.Content).FileCategory == (int)StructureEnums.FileCategories.Graphic
                            && ((Structure.File)numObject.Content).NodeType == (int)StructureEnums.NodeTypes.BasicFile
                            && ((Structure.File)numObject.Content).NodeSubType == (int)StructureEnums.NodeSubTypes.PicProdServ
                            )
                        {
                            val = ((Structure.File)numObject.Content).ID;
                            foreach (int langId in langIds)
                            {
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.DescriptionText:
                    Structure.LanguageDependentInformation description = group.Description;
                    if (description != null)
                    {
                        foreach (int langId in langIds)
                        {
                            val = description.GetContent(langId);
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                            entries.Add(entry);
                        }
                    }
                    break;
                case SearchCategories.DescriptionId:
                    int id = group.Description.ID;
                    foreach (int langId in langIds)
                    {
                        entry = new SearchTableEntry(articleId, langId, part, searchCategory, id, group.ID);
                        entries.Add(entry);
                    }
                    break;
                case SearchCategories.AdditionalText1:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText1
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText2:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText2
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText3:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText3
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText4:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText4
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText5:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText5
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText6:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText6
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText7:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText7
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText8:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText8
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText9:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText9
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText10:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText10
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText11:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText11
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText12:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText12
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText13:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText13
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText14:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText14
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText15:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText15
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText16:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText16
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText17:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText17
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText18:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText18
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText19:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText19
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalText20:
                    foreach (Structure.NumberedObject numObject in group.ContentList)
                    {
                        if (
                            numObject.Content is Structure.LanguageDependentInformation
                            && ((Structure.LanguageDependentInformation)numObject.Content).DialDefined == 1
                            && ((Structure.LanguageDependentInformation)numObject.Content).InformationTypeID == (int)StructureEnums.InfoTypes.AdditionalText20
                            )
                        {
                            Structure.LanguageDependentInformation ldi = (Structure.LanguageDependentInformation)numObject.Content;
                            foreach (int langId in langIds)
                            {
                                val = ldi.GetContent(langId);
                                entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                                entries.Add(entry);
                            }
                            break;
                        }
                    }
                    break;
                case SearchCategories.AdditionalPicture1:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pic1", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPicture2:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pic2", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPicture3:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pic3", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPicture4:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pic4", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPicture5:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pic5", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPicture6:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pic6", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPicture7:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pic7", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPicture8:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pic8", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPicture9:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pic9", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPicture10:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pic10", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPDF1:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pdf1", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPDF2:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pdf2", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPDF3:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pdf3", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPDF4:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pdf4", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPDF5:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pdf5", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPDF6:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pdf6", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPDF7:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pdf7", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPDF8:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pdf8", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPDF9:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pdf9", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.AdditionalPDF10:
                    {
                        foreach (int langId in langIds)
                        {
                            entry = new SearchTableEntry(articleId, langId, part, searchCategory, -1, group.ID);
                            if (AddGroupAdditionalFileIdToEntry(ref group, "Pdf10", ref entry))
                            {
                                entries.Add(entry);
                            }
                        }
                        break;
                    }
                case SearchCategories.SortNo:
                    val = GetInfoNumericContent(group, StructureEnums.InfoTypes.Sortierungsnummer);
                    if (Convert.ToInt32(val) == 0)
                    {
                        val = Convert.ToDouble(group.SortNo);
                    }
                    foreach (int langId in langIds)
                    {
                        entry = new SearchTableEntry(articleId, langId, part, searchCategory, val, group.ID);
                        entries.Add(entry);
                    }
                    break;
                default:
                    tempAlgOK = false;
                    break;
            }
            if (!tempAlgOK)
            {
                KeyValuePair<ProductParts, SearchCategories> logEntry = new KeyValuePair<ProductParts, SearchCategories>(part, searchCategory);
                if (!this._unimplementedCombinations.Contains(logEntry))
                {
                    this._unimplementedCombinations.Add(logEntry);
                }
            }
        }

        private object GetValueFromMountingNode(Structure.Mounting mounting, int langId, Structure.DBA structDba)
        {
            string key = mounting.MountingType + ":" + mounting.DialDefined + ":" + langId;
            object val;
            if (this._mountingTypeNameCache.ContainsKey(key))
            {
                val = this._mountingTypeNameCache[key];
            }
            else
            {
                val = structDba.GetMountingTypeName(mounting.MountingType, mounting.DialDefined, langId, false);
                this._mountingTypeNameCache.Add(key, val);
            }
            return val;
        }

        private static double GetInfoNumericContent(Structure.BasicObject basicObject, StructureEnums.InfoTypes infoType)
        {
            foreach (Structure.Information info in basicObject.Infos)
            {
                if (info.DialDefined > 0 && info.InformationTypeID == (int)infoType)
                {
                    return info.NumericContent;
                }
            }
            return 0;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            if (this._oleDatabaseAccess != null && this._oleDatabaseAccess.State == ConnectionState.Open)
            {
                this._oleDatabaseAccess.CloseDBConnection();
            }
            if (this._backgroundWorker != null)
            {
                this._backgroundWorker.Dispose();
            }
            if (this._table != null)
            {
                this._table.Dispose();
            }
        }

        public void CancelSearchTableCreation()
        {
            if (!this._backgroundWorker.CancellationPending)
            {
                this._backgroundWorker.CancelAsync();
            }
        }

        private void CompressDatabase(Structure.DBA dba)
        {
        }

        /// <summary>
        /// Gets the photometric files defined by the specified module of an luminaire structure.
        /// </summary>
        /// <returns></returns>
        private static bool GetPhotometricFiles(Structure.Module module, out List<Structure.File> photometricFiles)
        {
            photometricFiles = new List<Structure.File>();
            if (module == null)
            {
                return false;
            }
            var distinctFiles = new Dictionary<string, Structure.File>();
            if (module.NodeSubType == (int)StructureEnums.NodeSubTypes.LightEmittingObject)
            {
                foreach (Structure.Geometry geometry in module.Geometries)
                {
                    if (geometry is Structure.PhotometricGeometry)
                    {
                        foreach (var geoFile in geometry.Files)
                        {
                            if (geoFile.NodeSubType == (int)StructureEnums.NodeSubTypes.IesFile)
                            {
                                photometricFiles.Add(geoFile);
                                return true;
                            }
                        }
                    }
                }
            }
            else if (module.NodeSubType == (int)StructureEnums.NodeSubTypes.HybridModule)
            {
                foreach (Structure.Channel channel in module.Channels)
                {
                    foreach (Structure.Geometry geometry in channel.Geometries)
                    {
                        foreach (var geoFile in geometry.Files)
                        {
                            if ((geoFile.NodeSubType == (int)StructureEnums.NodeSubTypes.IesFile))
                            {
                                photometricFiles.Add(geoFile);
                                return true;
                            }
                        }
                    }
                }
            }
            if (module.Channels == null)
            {
                return false;
            }
            foreach (Structure.Channel channel in module.Channels)
            {
                Structure.File file = null;
                foreach (Structure.Geometry geometry in channel.Geometries)
                {
                    if (geometry is Structure.Equipment && ((Structure.Equipment)geometry).Files != null)
                    {
                        foreach (var geoFile in geometry.Files)
                        {
                            if (geoFile.NodeSubType == (int)StructureEnums.NodeSubTypes.IesFile)
                            {
                                file = geoFile;
                                break;
                            }
                        }
                        if (file != null)
                        {
                            break;
                        }
                    }
                    else if (geometry is Structure.LampGeometry && geometry.Files != null)
                    {
                        foreach (var geoFile in geometry.Files)
                        {
                            if (geoFile.NodeSubType == (int)StructureEnums.NodeSubTypes.IesFile)
                            {
                                file = geoFile;
                                break;
                            }
                        }
                    }
                }
                if (file != null)
                {
                    distinctFiles[file.Checksum] = file; //this will remove duplicates without slowing down the search loop
                }
            }
            photometricFiles = new List<Structure.File>(distinctFiles.Values);
            return photometricFiles.Count > 0;
        }

        private string GetLazyProductTypeNames(int id, int lcid)
        {
            if (this._productTypeNames == null)
            {
                string query = "SELECT ID, LanguageID, Label FROM ProductType";
                var tab = this._oleDatabaseAccess.ExecuteDBQuery(query, null, false);
                var ress = new Dictionary<int, Dictionary<int, string>>();
                foreach (DataRow row in tab.Rows)
                {
                    int rId = Convert.ToInt32(row["ID"]);
                    int rLang = Convert.ToInt32(row["LanguageID"]);
                    string rName = Convert.ToString(row["Label"]);
                    if (!ress.ContainsKey(rId))
                    {
                        ress.Add(rId, new Dictionary<int, string>());
                    }
                    if (!ress[rId].ContainsKey(rLang))
                    {
                        ress[rId].Add(rLang, string.Empty);
                    }
                    ress[rId][rLang] = rName;
                }
                this._productTypeNames = ress;
            }
            if (this._productTypeNames.ContainsKey(id) && this._productTypeNames[id].ContainsKey(lcid))
            {
                return this._productTypeNames[id][lcid];
            }
            return string.Empty;
        }
    }
}

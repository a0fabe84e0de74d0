/*
 * Sets up a catalogue database of its own for each test and gives helpers to run builds and read
 * their results. The constructor makes a new folder under the temp path and runs the schema script
 * followed by the data script as one command. SQLite creates catalogue.db on that first open.
 * Build subscribes to OnFinished and blocks until it fires. Query, Entries and Rows turn each row
 * into a pipe-joined string, so tests can compare rows as plain text. The assembly attribute stops
 * test classes from running in parallel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Mono.Data.Sqlite;
using SearchTableWorks;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SearchTableWorks.Tests
{
    /// <summary>
    /// A catalogue file in a folder of its own, made from the stubs' schema script and the tests' rows.
    /// </summary>
    internal sealed class Catalogue : IDisposable
    {
        public static readonly int[] Languages = { 0, 1031 };

        /// <summary>
        /// The GUID in "N" format is 32 hex digits without hyphens, so each instance gets a folder
        /// and database file that no other test touches.
        /// </summary>
        private readonly string _folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "SearchTableTests-" + Guid.NewGuid().ToString("N"));

        public Catalogue()
        {
            Directory.CreateDirectory(_folder);
            // Both .sql files are read from the test output folder, so they must be copied there.
            string scripts = AppDomain.CurrentDomain.BaseDirectory;
            Execute(File.ReadAllText(System.IO.Path.Combine(scripts, "catalogue.sql")) + File.ReadAllText(System.IO.Path.Combine(scripts, "catalogue-data.sql")));
        }

        public string Path
        {
            get { return System.IO.Path.Combine(_folder, "catalogue.db"); }
        }

        public string Folder
        {
            get { return _folder; }
        }

        public static List<KeyValuePair<ProductParts, SearchCategories>> Infos(params object[] partsAndCategories)
        {
            var infos = new List<KeyValuePair<ProductParts, SearchCategories>>();
            // Arguments are read in pairs, part then category: Infos(p1, c1, p2, c2) gives two
            // pairs. An odd count throws at i + 1, and a value of the wrong type throws when it is
            // cast.
            for (int i = 0; i < partsAndCategories.Length; i += 2)
            {
                infos.Add(new KeyValuePair<ProductParts, SearchCategories>((ProductParts)partsAndCategories[i], (SearchCategories)partsAndCategories[i + 1]));
            }
            return infos;
        }

        /// <summary>
        /// Starts a build and waits for OnFinished.
        /// </summary>
        public static RunWorkerCompletedEventArgs Build(SearchTableManager manager, Func<SearchTableManager, NonQueryResult> start)
        {
            RunWorkerCompletedEventArgs result = null;
            using (var finished = new ManualResetEvent(false))
            {
                // The handler is attached before start runs, so a build that finishes at once
                // still signals. The NonQueryResult that start returns is ignored.
                RunWorkerCompletedEventHandler handler = (sender, e) => { result = e; finished.Set(); };
                manager.OnFinished += handler;
                start(manager);
                // If nothing signals within one minute, the assertion fails the test instead of
                // letting it hang.
                Xunit.Assert.True(finished.WaitOne(TimeSpan.FromMinutes(1)));
                // The handler is detached before the event is disposed, so a later build on the
                // same manager can't set a disposed event.
                manager.OnFinished -= handler;
            }
            return result;
        }

        public void Execute(string sql)
        {
            using (var connection = new SqliteConnection("Data Source=" + Path))
            using (var command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public List<string> Query(string sql)
        {
            var rows = new List<string>();
            using (var connection = new SqliteConnection("Data Source=" + Path))
            using (var command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Invariant culture keeps the decimal point as '.', and a NULL column
                        // turns into an empty field.
                        rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture))));
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// Lists the rows of a part and category as "ArticleNodeId|Value|NumericValue|Id|ParentId", in order.
        /// </summary>
        public List<string> Entries(ProductParts part, SearchCategories category, int langId = 0, string table = "SearchTable")
        {
            // The enums are written by name inside quotes, so they are matched against their text
            // names. The table name is inserted unquoted. Sorting on all five columns keeps the
            // output order stable between runs.
            return Query(string.Format("SELECT ArticleNodeId, [Value], NumericValue, Id, ParentId FROM {0} WHERE ProductPart = '{1}' AND Category = '{2}' AND LanguageId = {3} ORDER BY 1, 2, 3, 4, 5",
                table, part, category, langId));
        }

        public static List<string> Rows(DataTable table)
        {
            // Uses the same pipe-joined, invariant-culture format as Query, so rows from memory
            // and rows from the file compare alike.
            return table.Rows.Cast<DataRow>().Select(row => string.Join("|", row.ItemArray.Select(value => Convert.ToString(value, CultureInfo.InvariantCulture)))).ToList();
        }

        public void Dispose()
        {
            // Pooled connections are closed first so that none of them still holds the database
            // file when the folder is deleted.
            SqliteConnection.ClearAllPools();
            Directory.Delete(_folder, true);
        }
    }
}

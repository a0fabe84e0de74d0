/*
 * Creates a fresh SQLite file and loads two SQL scripts into it. It then builds a lamp search
 * table and an article search table with SearchTableManager, and each build blocks until that
 * manager's OnFinished event fires. After the article build, two multi-value criteria are
 * registered on the same manager. It then reads an article info table and the article ids that
 * match one equipment power entry. Both results and any build errors are printed, and the folder
 * is deleted at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Mono.Data.Sqlite;
using SearchTableWorks;

namespace Example
{
    /// <summary>
    /// Builds the search tables of a sample catalogue and reads them back, as a catalogue program does.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // A GUID in the folder name keeps separate runs apart; the folder and the database
            // inside it are removed at the end of Main.
            string folder = Path.Combine(Path.GetTempPath(), "SearchTableExample-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string database = Path.Combine(folder, "catalogue.db");
            // This connection only loads the scripts, and it is disposed before either manager
            // opens the same file.
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + database))
            {
                connection.Open();
                foreach (string script in new[] { "catalogue.sql", "sample.sql" })
                {
                    // The scripts are read from the program's base folder, not the working
                    // directory, so they must sit beside the executable; each file runs as a
                    // single command text, in array order.
                    using (SqliteCommand command = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, script)), connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }
            // Both language ids are passed to each build; the entry looked up further down carries
            // language 0 only.
            int[] languages = { 0, 1031 };

            // The search table type is process-wide: the lamp table is built first, the article table last.
            using (SearchTableManager lamps = new SearchTableManager(database, string.Empty, SearchTableType.LampSearchTable))
            {
                Build("lamp search table", lamps, languages, new List<KeyValuePair<ProductParts, SearchCategories>>
                {
                    Info(ProductParts.Lamp, SearchCategories.Name),
                    Info(ProductParts.Lamp, SearchCategories.Flux),
                    Info(ProductParts.Lamp, SearchCategories.Power)
                });
            }
            // The list is kept in a variable because the build and the info table query share it;
            // the query takes only the first six pairs, so Article_LDC is built but not passed to
            // the query.
            List<KeyValuePair<ProductParts, SearchCategories>> infos = new List<KeyValuePair<ProductParts, SearchCategories>>
            {
                Info(ProductParts.Article, SearchCategories.Name),
                Info(ProductParts.Article, SearchCategories.Number),
                Info(ProductParts.Article, SearchCategories.MountingType),
                Info(ProductParts.Equipment, SearchCategories.NrLampsAndNameAndPower),
                Info(ProductParts.Equipment, SearchCategories.Power),
                Info(ProductParts.LuminaireCase, SearchCategories.SizeZ),
                Info(ProductParts.Article, SearchCategories.LDC)
            };
            using (SearchTableManager articles = new SearchTableManager(database, string.Empty))
            {
                Build("article search table", articles, languages, infos);

                // With a limit of -1, CanBePrinted stays true however high PrintedItems counts, so
                // these two part/category pairs are joined with " / " without a cap.
                articles.MultipleValueCriteria.Add(new MultiValueInformation(ProductParts.Article, SearchCategories.MountingType, " / ", -1));
                articles.MultipleValueCriteria.Add(new MultiValueInformation(ProductParts.Equipment, SearchCategories.NrLampsAndNameAndPower, " / ", -1));
                DataTable table;
                QueryResult result = articles.GetArticleInfoTable(0, out table, null, true, infos.GetRange(0, 6), "Equipment_Power");
                Console.WriteLine("Article info table of language 0, by Equipment_Power ({0}):", result);
                // A header line of column names comes first, then one line per row, both joined
                // with " | ".
                Console.WriteLine("  " + string.Join(" | ", table.Columns.Cast<DataColumn>().Select(column => column.ColumnName)));
                foreach (DataRow row in table.Rows)
                {
                    Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
                }

                // 12.5 is boxed as a double, so the entry stores it in its numeric column, and its
                // text and id columns stay null.
                SearchTableEntry entry = new SearchTableEntry(0, 0, ProductParts.Equipment, SearchCategories.Power, 12.5, 0);
                List<int> ids;
                result = articles.GetArticleNodeIdList(0, entry, out ids);
                Console.WriteLine("Articles whose equipment takes 12.5 W ({0}): {1}", result, string.Join(", ", ids));

                // Errors may be null, which is counted here as zero errors.
                List<EntryError> errors = articles.Errors ?? new List<EntryError>();
                Console.WriteLine("Errors: {0}", errors.Count);
                foreach (EntryError error in errors)
                {
                    Console.WriteLine("  " + error);
                }
            }
            // Reached only after both managers have been disposed; true deletes the database file
            // along with the folder.
            Directory.Delete(folder, true);
        }

        private static KeyValuePair<ProductParts, SearchCategories> Info(ProductParts part, SearchCategories category)
        {
            return new KeyValuePair<ProductParts, SearchCategories>(part, category);
        }

        /// <summary>
        /// Turns one background build into a blocking call: the handlers print progress and the
        /// result, and the calling thread waits until OnFinished sets the event.
        /// </summary>
        private static void Build(string name, SearchTableManager manager, int[] languages, List<KeyValuePair<ProductParts, SearchCategories>> infos)
        {
            // A manual-reset event stays set, so a finish signalled before WaitOne is reached is
            // not lost.
            using (ManualResetEvent finished = new ManualResetEvent(false))
            {
                manager.OnProgressChanged += (sender, e) => Console.WriteLine("  {0}: {1}%", name, e.ProgressPercentage);
                manager.OnFinished += (sender, e) =>
                {
                    Console.WriteLine("Built the {0}: {1}", name, e.Result);
                    finished.Set();
                };
                manager.BuildSearchTableInDb(languages, infos, true, false);
                // Without this wait, the caller's using block could dispose the manager while the
                // build is still running.
                finished.WaitOne();
            }
        }
    }
}

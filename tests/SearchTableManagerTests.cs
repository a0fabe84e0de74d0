/*
 * Runs SearchTableManager against a Catalogue test database: building, refilling, updating and
 * cancelling search tables, reading them back, writing and reading language files, and querying
 * article ids and pivoted info tables. Each test opens a fresh Catalogue and disposes it and its
 * managers through using blocks. Catalogue.Build runs one manager call and returns an object with
 * its Result and a Cancelled flag. Search table rows are compared as pipe-joined strings from
 * catalogue.Entries or Catalogue.Rows. Some tests change the source tables with Execute first, so
 * the expected rows follow from those changes.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace SearchTableWorks.Tests
{
    public class SearchTableManagerTests
    {
        /// <summary>
        /// The single Article/Name pair used by most tests. Infos takes its parts and categories as
        /// alternating arguments, one pair per entry.
        /// </summary>
        private static readonly List<KeyValuePair<ProductParts, SearchCategories>> Names = Catalogue.Infos(ProductParts.Article, SearchCategories.Name);

        private static NonQueryResult BuildAll(SearchTableManager manager, List<KeyValuePair<ProductParts, SearchCategories>> infos)
        {
            // Builds every language in Catalogue.Languages with the flags true, false. The refill
            // test below shows that with false, false an existing table is left alone and NOACTION
            // is returned.
            return (NonQueryResult)Catalogue.Build(manager, m => m.BuildSearchTableInDb(Catalogue.Languages, infos, true, false)).Result;
        }

        [Fact]
        public void BuildSearchTableInDb_WritesEveryProductPartOfTheCatalogue()
        {
            using (var catalogue = new Catalogue())
            using (var manager = new SearchTableManager(catalogue.Path, "password"))
            {
                var progress = new List<int>();
                // The handler locks the list because the test thread reads it while the build may
                // still be raising events.
                manager.OnProgressChanged += (sender, e) => { lock (progress) { progress.Add(e.ProgressPercentage); } };
                var result = BuildAll(manager, Catalogue.Infos(
                    ProductParts.Article, SearchCategories.Name, ProductParts.LuminaireCase, SearchCategories.SizeZ,
                    ProductParts.Lamp, SearchCategories.Flux, ProductParts.Equipment, SearchCategories.NrLampsAndNameAndPower,
                    ProductParts.StandardEquipment, SearchCategories.Power, ProductParts.Group1, SearchCategories.Name,
                    ProductParts.GroupLamp1, SearchCategories.Name, ProductParts.Leo, SearchCategories.Name));

                Assert.Equal(NonQueryResult.SUCCESS, result);
                // Progress counts the written articles of the four that are no selector.
                Assert.True(SpinWait.SpinUntil(() => { lock (progress) { return progress.Count == 3; } }, 5000));
                // Sorted because the events need not arrive in order. Each written article adds
                // 100 / 4 = 25 percent, and article 4 is not written, so the last value is 75.
                Assert.Equal(new[] { 25, 50, 75 }, progress.OrderBy(percent => percent));
                // Article 3 is a selector, article 4 has no internal identifier: neither is written.
                Assert.Equal(new[] { "1|Downlight|||1", "2|Spot|||2", "5|Linear|||5" }, catalogue.Entries(ProductParts.Article, SearchCategories.Name));
                // Language 1031 gives German names for articles 1 and 2; article 5 reads "Linear"
                // in both languages.
                Assert.Equal(new[] { "1|Einbauleuchte|||1", "2|Strahler|||2", "5|Linear|||5" }, catalogue.Entries(ProductParts.Article, SearchCategories.Name, 1031));
                Assert.Equal(new[] { "1||95||10", "2||120||30", "5||40||50" }, catalogue.Entries(ProductParts.LuminaireCase, SearchCategories.SizeZ));
                Assert.Equal(new[] { "1||1710||16", "1||1800||15", "2||950||35" }, catalogue.Entries(ProductParts.Lamp, SearchCategories.Flux));
                Assert.Equal(new[] { "1|2 x TC-D 26W|52||14", "1|2 x TC-DEL 26W|52||14", "2|LED 12.5W|||34" },
                    catalogue.Entries(ProductParts.Equipment, SearchCategories.NrLampsAndNameAndPower));
                // Power is written as a number, so 12.5 keeps its decimals.
                Assert.Equal(new[] { "1||58||14", "2||12.5||34" }, catalogue.Entries(ProductParts.StandardEquipment, SearchCategories.Power));
                Assert.Equal(new[] { "1|Frames|||23" }, catalogue.Entries(ProductParts.Group1, SearchCategories.Name));
                // The lamp part writes the groups of the lamp once more.
                Assert.Equal(new[] { "1|Accessories|||25" }, catalogue.Entries(ProductParts.GroupLamp1, SearchCategories.Name).Distinct());
                // Leo/Name is reported as an unimplemented combination, not as an error, so Errors
                // stays null rather than empty.
                Assert.Equal(new[] { Catalogue.Infos(ProductParts.Leo, SearchCategories.Name)[0] }, manager.UnimplementedCombinations);
                Assert.Null(manager.Errors);
            }
        }

        [Fact]
        public void BuildSearchTableInDb_OfListedArticles_SetsTheDatabaseStatusAndZipsEachLanguage()
        {
            using (var catalogue = new Catalogue())
            using (var manager = new SearchTableManager(catalogue.Path, "password"))
            {
                // This overload takes a list of article ids, and only article 2 is written.
                var result = (NonQueryResult)Catalogue.Build(manager, m => m.BuildSearchTableInDb(Catalogue.Languages, Names, new List<int> { 2 }, true, false)).Result;
                // Writes the _DatabaseStatus rows checked below. Their timestamp changes from run
                // to run, so it is compared by name only.
                manager.SetDatabaseStatus();

                Assert.Equal(NonQueryResult.SUCCESS, result);
                Assert.Equal(new[] { "2|Spot|||2" }, catalogue.Entries(ProductParts.Article, SearchCategories.Name));
                Assert.Equal(new[] { "DBTimeStamp", "DBType|Catalogue" }, catalogue.Query("SELECT Property, [Value] FROM _DatabaseStatus ORDER BY 1")
                    .Select(row => row.StartsWith("DBTimeStamp|") ? "DBTimeStamp" : row));
                // One zip is written for each built language, named after the table and the
                // language id.
                Assert.True(File.Exists(Path.Combine(catalogue.Folder, "SearchTable(0).zip")));
                Assert.True(File.Exists(Path.Combine(catalogue.Folder, "SearchTable(1031).zip")));
            }
        }

        [Fact]
        public void BuildSearchTableInDb_OfLamps_WritesTheLampSearchTableBesideTheArticleTable()
        {
            using (var catalogue = new Catalogue())
            {
                using (var articles = new SearchTableManager(catalogue.Path, "password"))
                {
                    BuildAll(articles, Names);
                }
                // The third argument makes this manager write and read LampSearchTable, while the
                // article table built above keeps its three rows.
                using (var lamps = new SearchTableManager(catalogue.Path, "password", SearchTableType.LampSearchTable))
                {
                    var result = BuildAll(lamps, Catalogue.Infos(ProductParts.Lamp, SearchCategories.Name, ProductParts.GroupLamp1, SearchCategories.Name));

                    Assert.Equal(NonQueryResult.SUCCESS, result);
                    // Lamp 35 belongs to an absolute photometry, lamp 60 is hidden.
                    Assert.Equal(new[] { "15|TC-D|||15", "16|TC-DEL|||16" }, catalogue.Entries(ProductParts.Lamp, SearchCategories.Name, 0, "LampSearchTable"));
                    Assert.Equal(new[] { "15|Accessories|||25" }, catalogue.Entries(ProductParts.GroupLamp1, SearchCategories.Name, 0, "LampSearchTable"));
                    Assert.Equal(3, catalogue.Entries(ProductParts.Article, SearchCategories.Name).Count);
                    Assert.True(File.Exists(Path.Combine(catalogue.Folder, "LampSearchTable(0).zip")));
                    DataTable table;
                    // An info table asked from the lamp manager is read from LampSearchTable and
                    // yields the two lamp names.
                    Assert.Equal(QueryResult.SUCCESS, lamps.GetArticleInfoTable(0, out table, null, true, Catalogue.Infos(ProductParts.Lamp, SearchCategories.Name)));
                    Assert.Equal(new[] { "|||TC-D", "|||TC-DEL" }, Catalogue.Rows(table));
                }
            }
        }

        [Fact]
        public void UpdateSearchTableInDB_DeletesRewritesAndAdds_AndANewManagerReadsTheResult()
        {
            using (var catalogue = new Catalogue())
            {
                using (var manager = new SearchTableManager(catalogue.Path, "password"))
                {
                    // Only articles 1 and 2 are in the table before the update.
                    Catalogue.Build(manager, m => m.BuildSearchTableInDb(Catalogue.Languages, Names, new List<int> { 1, 2 }, true, false));
                    // Changes the source text of an article's name, so the rewrite below can be
                    // seen in the search table.
                    catalogue.Execute("UPDATE LanguageDependentInfo SET Content = 'Recessed' WHERE ID = 100 AND LanguageID = 0");
                    // The three lists delete article 2, rewrite article 1 and add article 5, which
                    // gives Recessed and Linear below.
                    var result = (NonQueryResult)Catalogue.Build(manager, m => m.UpdateSearchTableInDB(Catalogue.Languages, Names, new List<int> { 2 }, new List<int> { 1 }, new List<int> { 5 })).Result;

                    Assert.Equal(NonQueryResult.SUCCESS, result);
                    // IsUpdate is true once UpdateSearchTableInDB has run on this manager.
                    Assert.True(manager.IsUpdate);
                    Assert.Equal(new[] { "1|Recessed|||1", "5|Linear|||5" }, catalogue.Entries(ProductParts.Article, SearchCategories.Name));
                }
                // A second manager sees the update, so the changes are stored in the database and
                // not only held by the first manager.
                using (var reader = new SearchTableManager(catalogue.Path, "password"))
                {
                    Assert.Equal(new[] { "1|Article|Name|Recessed|||1", "5|Article|Name|Linear|||5" }, Catalogue.Rows(reader.GetSearchTableFromDb(0)));
                }
            }
        }

        [Fact]
        public void GetSearchTableFromDb_ReadsTheRowsOfTheLanguage()
        {
            using (var catalogue = new Catalogue())
            using (var manager = new SearchTableManager(catalogue.Path, "password"))
            {
                BuildAll(manager, Names);
                DataTable table;
                // The out overload and the returning overload yield the same rows; only the
                // language chosen differs.
                manager.GetSearchTableFromDb(1031, out table);

                Assert.Equal(new[] { "1|Article|Name|Einbauleuchte|||1", "2|Article|Name|Strahler|||2", "5|Article|Name|Linear|||5" }, Catalogue.Rows(table));
                Assert.Equal(new[] { "1|Article|Name|Downlight|||1", "2|Article|Name|Spot|||2", "5|Article|Name|Linear|||5" }, Catalogue.Rows(manager.GetSearchTableFromDb(0)));
                // LangId is 0 here because the last read was of language 0.
                Assert.Equal(0, manager.LangId);
            }
        }

        [Fact]
        public void WriteLanguageDependendXmlTable_IsReadBackByReadLanguageDependendXmlTable()
        {
            using (var catalogue = new Catalogue())
            {
                List<string> written;
                using (var manager = new SearchTableManager(catalogue.Path, "password"))
                {
                    BuildAll(manager, Names);
                    // Removes the zip the build wrote, so the file the reader finds later comes
                    // from WriteLanguageDependendXmlTable.
                    File.Delete(Path.Combine(catalogue.Folder, "SearchTable(0).zip"));
                    written = Catalogue.Rows(manager.GetSearchTableFromDb(0));
                    Assert.True(manager.WriteLanguageDependendXmlTable(0, true));
                }
                // Emptying SearchTable means the rows checked below can only come from the written
                // file.
                catalogue.Execute("DELETE FROM SearchTable");
                using (var reader = new SearchTableManager(catalogue.Path, "password"))
                {
                    Assert.True(reader.ReadLanguageDependendXmlTable(0));
                    Assert.Equal(written, Catalogue.Rows(reader.SearchTable));
                    // Nothing was written for language 1036, so the read returns false.
                    Assert.False(reader.ReadLanguageDependendXmlTable(1036));
                }
            }
        }

        [Fact]
        public void GetArticleNodeIdList_FindsAllArticlesOrThoseMatchingByTextNumberAndId()
        {
            using (var catalogue = new Catalogue())
            using (var manager = new SearchTableManager(catalogue.Path, "password"))
            {
                // Adds an optional lamp with no equipment to article 2's data, to check that such
                // a row does not disturb lookups by lamp id.
                catalogue.Execute("INSERT INTO LeoLampData VALUES (11, 2, 1, NULL, 60, NULL);"); // an optional lamp without equipment
                BuildAll(manager, Catalogue.Infos(ProductParts.Article, SearchCategories.Name, ProductParts.Equipment, SearchCategories.Power,
                    ProductParts.Equipment, SearchCategories.LampId));
                List<int> all, byText, byNumber, byId, byLampBesideOneWithoutEquipment;

                Assert.Equal(QueryResult.SUCCESS, manager.GetArticleNodeIdList(0, out all));
                // The entry's value sets the kind of match: a string matches text, a double
                // matches a number, an int matches an id.
                manager.GetArticleNodeIdList(0, new SearchTableEntry(0, 0, ProductParts.Article, SearchCategories.Name, "Spot", 0), out byText);
                // 58.0 matches the Equipment/Power of article 1 only.
                manager.GetArticleNodeIdList(0, new SearchTableEntry(0, 0, ProductParts.Equipment, SearchCategories.Power, 58.0, 0), out byNumber);
                manager.GetArticleNodeIdList(0, new SearchTableEntry(0, 0, ProductParts.Equipment, SearchCategories.LampId, 35, 0), out byId);
                // Lamp 15 still finds only article 1, whatever the inserted lamp holds.
                manager.GetArticleNodeIdList(0, new SearchTableEntry(0, 0, ProductParts.Equipment, SearchCategories.LampId, 15, 0), out byLampBesideOneWithoutEquipment);

                Assert.Equal(new[] { 1, 2, 5 }, all.OrderBy(id => id));
                Assert.Equal(new[] { 2 }, byText);
                Assert.Equal(new[] { 1 }, byNumber);
                Assert.Equal(new[] { 2 }, byId);
                Assert.Equal(new[] { 1 }, byLampBesideOneWithoutEquipment);
            }
        }

        [Fact]
        public void GetArticleInfoTable_PivotsTheDefaultInfosOfAllOrFilteredArticles()
        {
            using (var catalogue = new Catalogue())
            using (var manager = new SearchTableManager(catalogue.Path, "password"))
            {
                BuildAll(manager, Catalogue.Infos(ProductParts.Article, SearchCategories.LDC, ProductParts.Article, SearchCategories.DescriptionId,
                    ProductParts.Article, SearchCategories.Picture));
                DataTable all, filtered, fresh;

                Assert.Equal(QueryResult.SUCCESS, manager.GetArticleInfoTable(0, out all));
                Assert.Equal(QueryResult.SUCCESS, manager.GetArticleInfoTable(0, out filtered, new List<int> { 2 }));
                Assert.Equal(QueryResult.SUCCESS, manager.GetNewArticleInfoTable(0, out fresh));

                // After ArticleNodeId, each info becomes one column named Part_Category.
                Assert.Equal(new[] { "ArticleNodeId", "Article_LDC", "Article_DescriptionId", "Article_Picture" }, all.Columns.Cast<DataColumn>().Select(column => column.ColumnName));
                // Missing values come back empty, except Picture, which comes back as -1.
                Assert.Equal(new[] { "1|13|102|17", "2|36||-1", "5|||-1" }, Catalogue.Rows(all));
                Assert.Equal(new[] { "2|36||-1" }, Catalogue.Rows(filtered));
                Assert.Equal(Catalogue.Rows(all), Catalogue.Rows(fresh));
            }
        }

        [Fact]
        public void GetArticleInfoTable_OfAnInfoList_JoinsMultipleValuesAndSortsByOrderBy()
        {
            using (var catalogue = new Catalogue())
            using (var manager = new SearchTableManager(catalogue.Path, "password"))
            {
                var infos = Catalogue.Infos(ProductParts.Article, SearchCategories.Name, ProductParts.Article, SearchCategories.MountingType,
                    ProductParts.Equipment, SearchCategories.NrLampsAndName, ProductParts.Equipment, SearchCategories.Power);
                BuildAll(manager, infos);
                // Each criterion gives a separator and a count. With -1 every mounting type of
                // article 1 is joined with " / ".
                manager.MultipleValueCriteria.Add(new MultiValueInformation(ProductParts.Article, SearchCategories.MountingType, " / ", -1));
                manager.MultipleValueCriteria.Add(new MultiValueInformation(ProductParts.Equipment, SearchCategories.NrLampsAndName, ", ", 0));
                DataTable table;

                // The last argument sorts by Equipment_Power: article 5 has no power and comes
                // first, then 12.5, then 58.
                Assert.Equal(QueryResult.SUCCESS, manager.GetArticleInfoTable(0, out table, null, false, infos, "Equipment_Power"));

                // Mountings are joined; lamp names may be joined no more than zero times, so the last stands.
                Assert.Equal(new[] { "5||||Linear|||", "2||||Spot||LED|12.5", "1||||Downlight|Recessed / Surface|2 x TC-DEL|58" }, Catalogue.Rows(table));
                // A language without rows gives no table to sort.
                Assert.Equal(QueryResult.ERROR, manager.GetArticleInfoTable(1036, out table, null, false, infos, "Equipment_Power"));
                Assert.Null(table);
            }
        }

        [Fact]
        public void IsLangIdInDatabaseAndInSearchTable_TellTheLanguagesOfEach()
        {
            using (var catalogue = new Catalogue())
            using (var manager = new SearchTableManager(catalogue.Path, "password"))
            {
                // Before any build, no language is in the search table.
                Assert.False(manager.IsLangIdInSearchTable(0));
                Catalogue.Build(manager, m => m.BuildSearchTableInDb(new[] { 0 }, Names, true, false));

                // IsLangIdInDatabase asks the source data, so 1031 is found even though only
                // language 0 was built.
                Assert.True(manager.IsLangIdInDatabase(1031));
                Assert.False(manager.IsLangIdInDatabase(1036));
                Assert.True(manager.IsLangIdInSearchTable(0));
                Assert.False(manager.IsLangIdInSearchTable(1031));
            }
        }

        [Fact]
        public void DoesTableExistAndIsTableEmpty_TellAMissingAnEmptyAndAFilledTable()
        {
            using (var catalogue = new Catalogue())
            using (var manager = new SearchTableManager(catalogue.Path, "password"))
            {
                // A table that does not exist also counts as empty.
                Assert.False(manager.DoesTableExist("SearchTable"));
                Assert.True(manager.IsTableEmpty("SearchTable"));
                BuildAll(manager, Names);
                Assert.True(manager.DoesTableExist("SearchTable"));
                Assert.False(manager.IsTableEmpty("SearchTable"));
                catalogue.Execute("DELETE FROM SearchTable");
                Assert.True(manager.IsTableEmpty("SearchTable"));
            }
        }

        [Fact]
        public void CancelSearchTableCreation_AndACancelledToken_StopTheBuild()
        {
            using (var catalogue = new Catalogue())
            {
                using (var manager = new SearchTableManager(catalogue.Path, "password"))
                {
                    var finished = Catalogue.Build(manager, m =>
                    {
                        // The build is started first and cancelled afterwards, and Build reports
                        // that as Cancelled.
                        NonQueryResult started = m.BuildSearchTableInDb(Catalogue.Languages, Names, true, false);
                        m.CancelSearchTableCreation();
                        return started;
                    });
                    Assert.True(finished.Cancelled);
                }
                using (var source = new CancellationTokenSource())
                using (var manager = new SearchTableManager(catalogue.Path, "password", SearchTableType.ArticleSearchTable, source.Token))
                {
                    // A token cancelled before the build starts makes the build do nothing and
                    // return NOACTION.
                    source.Cancel();
                    Assert.Equal(NonQueryResult.NOACTION, BuildAll(manager, Names));
                }
                // Neither cancelled build leaves any row behind.
                Assert.Empty(catalogue.Query("SELECT * FROM SearchTable"));
            }
        }

        [Theory]
        [InlineData(new[] { 1036 }, false, "No selected language supported!")]
        [InlineData(new[] { 1031 }, false, "Default Language NOT selected!")]
        [InlineData(new[] { 0 }, true, "Only Default Language selected!")]
        [InlineData(new[] { 0, 1036 }, true, "Language 1036 not supported!")]
        public void BuildSearchTableInDb_ChecksTheLanguagesFirst(int[] languages, bool written, string error)
        {
            // The languages are checked and their errors collected. Rows are written only when
            // language 0 is among those chosen, even if another chosen language is unsupported.
            using (var catalogue = new Catalogue())
            using (var manager = new SearchTableManager(catalogue.Path, "password"))
            {
                Catalogue.Build(manager, m => m.BuildSearchTableInDb(languages, Names, true, false, true));

                Assert.Contains(error, manager.Errors.Select(entry => entry.Message));
                Assert.Equal(written, catalogue.Query("SELECT * FROM SearchTable").Count > 0);
            }
        }

        [Fact]
        public void BuildSearchTableInDb_PutsACategoryThatThrowsIntoErrors()
        {
            using (var catalogue = new Catalogue())
            using (var manager = new SearchTableManager(catalogue.Path, "password"))
            {
                // A main lamp (article 1) and an optional lamp (article 2) without equipment, where lamps can override the photometry.
                catalogue.Execute("UPDATE Geometry SET LampCanOverridePhotometry = 1 WHERE NodeID = 12; UPDATE LeoLampData SET EquipmentID = NULL WHERE LeoID = 11 AND IsOptional = 0;"
                    + "INSERT INTO LeoLampData VALUES (31, 1, 1, NULL, 60, NULL);");
                BuildAll(manager, Catalogue.Infos(ProductParts.Article, SearchCategories.LDC));

                // Only article 5 fails; its error carries the part, the category and the
                // identifier "LN-5".
                EntryError error = Assert.Single(manager.Errors);
                Assert.Equal(new object[] { 5, SearchCategories.LDC, ProductParts.Article, "No light emitting surface found.", "LN-5" },
                    new object[] { error.ArticleNodeId, error.Category, error.Part, error.Message, error.Identifier });
                // The error of one article does not stop the others from being written.
                Assert.Equal(new[] { "1|||13|12", "2|||36|34" }, catalogue.Entries(ProductParts.Article, SearchCategories.LDC));
            }
        }

        [Fact]
        public void AbsolutePhotometryEquipment_IsReadByItsCombinationNotByItsLamps()
        {
            var infos = Catalogue.Infos(ProductParts.Equipment, SearchCategories.NrLampsAndName, ProductParts.Lamp, SearchCategories.Power);
            using (var catalogue = new Catalogue())
            {
                using (var manager = new SearchTableManager(catalogue.Path, "password"))
                {
                    BuildAll(manager, infos);
                    // Article 2's absolute photometry equipment is named by its combination,
                    // "LED", with no lamp count in front.
                    Assert.Equal(new[] { "1|2 x TC-D|||14", "1|2 x TC-DEL|||14", "2|LED|||34" }, catalogue.Entries(ProductParts.Equipment, SearchCategories.NrLampsAndName));
                    // The power of the absolute photometry lamp is the load of its equipment.
                    Assert.Equal(new[] { "1||26||15", "1||26||16", "2||12.5||35" }, catalogue.Entries(ProductParts.Lamp, SearchCategories.Power));
                }
                // Adds a node relation that uses lamp 35 once more, which the build then reports
                // as an error.
                catalogue.Execute("INSERT INTO NodeRelation VALUES (30, 35, 1)");
                using (var manager = new SearchTableManager(catalogue.Path, "password"))
                {
                    BuildAll(manager, infos);
                    Assert.Equal("Lamp object for absolute photometries must not be re-used.", Assert.Single(manager.Errors).Message);
                }
            }
        }

        [Fact]
        public void BuildSearchTableInDb_RefillsAnExistingTableOnlyWhenAsked_DeletingTheArticlesEntriesFirst()
        {
            using (var catalogue = new Catalogue())
            using (var manager = new SearchTableManager(catalogue.Path, "password"))
            {
                BuildAll(manager, Names);
                // A stale row written straight into the table shows whether a later build replaces
                // the article's entries.
                catalogue.Execute("INSERT INTO SearchTable (ArticleNodeId, LanguageId, ProductPart, Category, [Value], ParentId) VALUES (1, 0, 'Article', 'Name', 'Stale', 1)");

                // With both flags false, an existing table is left as it is and the stale row
                // stays.
                Assert.Equal(NonQueryResult.NOACTION, (NonQueryResult)Catalogue.Build(manager, m => m.BuildSearchTableInDb(Catalogue.Languages, Names, false, false)).Result);
                Assert.Contains("1|Stale|||1", catalogue.Entries(ProductParts.Article, SearchCategories.Name));
                // With the second flag true, the article's entries are deleted before they are
                // written again, so "Stale" is gone.
                Assert.Equal(NonQueryResult.SUCCESS, (NonQueryResult)Catalogue.Build(manager, m => m.BuildSearchTableInDb(Catalogue.Languages, Names, false, true)).Result);
                Assert.Equal(new[] { "1|Downlight|||1", "2|Spot|||2", "5|Linear|||5" }, catalogue.Entries(ProductParts.Article, SearchCategories.Name));
            }
        }
    }
}

/*
 * Tests two helpers: copying the static cache settings onto a DBA reader, and the TimeIt registry
 * of named stopwatches. The first test changes static settings shared with other tests, so its
 * finally block puts them back to true and long.MaxValue. The second relies on the order of calls:
 * Start and Stop add time to a named watch, reading ResultString resets every watch, and Clear
 * drops every name.
 */
using System.Text.RegularExpressions;
using System.Threading;
using MyProfiler;
using Structure;
using Xunit;

namespace SearchTableWorks.Tests
{
    public class OtherJobsTests
    {
        [Fact]
        public void SetDbaCache_CopiesTheSettingsOntoTheReader()
        {
            var dba = new DBA("unused.db");
            StructureCacheSettings.UseCatalogueCache = false;
            StructureCacheSettings.ItemCacheLimit = 10;
            StructureCacheSettings.ArticleCacheLimit = 20;
            StructureCacheSettings.FileCacheLimit = 30;
            try
            {
                StructureCacheSettings.SetDbaCache(dba);
                // FileCacheLimit is read from the DBA type, not from the instance.
                // ArticleCacheStrategy is expected to be ConnectionIndependent even though no
                // setting above chooses it.
                Assert.Equal(new object[] { false, 10L, 20L, 30L, DBA.CacheStrategy.ConnectionIndependent },
                    new object[] { dba.UseCatalogueCache, dba.ItemCacheLimit, dba.ArticleCacheLimit, DBA.FileCacheLimit, dba.ArticleCacheStrategy });
            }
            finally
            {
                StructureCacheSettings.UseCatalogueCache = true;
                StructureCacheSettings.ItemCacheLimit = StructureCacheSettings.ArticleCacheLimit = StructureCacheSettings.FileCacheLimit = long.MaxValue;
            }
        }

        [Fact]
        public void TimeIt_AccumulatesNamedWatchesUntilAResetAndReadingResetsThem()
        {
            TimeIt.Clear();
            TimeIt.Start("load");
            Thread.Sleep(30);
            TimeIt.Stop("load");
            // Stopping a name that was never started adds no line, but Reset of an unseen name
            // registers it, so "idle : 0ms" is expected.
            TimeIt.Stop("unknown");
            TimeIt.Reset("idle");

            Match first = Regex.Match(TimeIt.ResultString, @"^load : (\d+)ms\r\nidle : 0ms\r\n$");
            Assert.True(first.Success);
            // A 30 ms sleep may be measured a little short or much longer, so anything from 25 to
            // 5000 ms is accepted.
            Assert.InRange(int.Parse(first.Groups[1].Value), 25, 5000);
            // The previous read reset every watch, so a second read shows 0ms for both names.
            Assert.Equal("load : 0ms\r\nidle : 0ms\r\n", TimeIt.ResultString);
            TimeIt.Start("load");
            Thread.Sleep(5);
            // Reset without a name also zeroes a watch that is still running.
            TimeIt.Reset();
            Assert.StartsWith("load : 0ms", TimeIt.ResultString);
            TimeIt.Clear();
            Assert.Equal(string.Empty, TimeIt.ResultString);
        }
    }
}

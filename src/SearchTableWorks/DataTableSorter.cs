/*
 * Reorders a DataTable by one column into a new table with the same schema, then replaces the
 * caller's reference with it. Two cells compare as numbers when both parse as numbers under the
 * table's locale; otherwise they compare as ordinal strings.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace SearchTableWorks
{
    /// <summary>
    /// Sorts the rows of a table by one column: numbers by their value, other texts ordinally.
    /// </summary>
    public static class DataTableSorter
    {
        public static void Sort(ref DataTable table, string orderBy, bool descending)
        {
            // A null table or an empty column name leaves the reference as it was.
            if ((table == null) || string.IsNullOrEmpty(orderBy))
            {
                return;
            }
            // Clone copies the columns and constraints but no rows; the rows are then imported in
            // sorted order.
            DataTable sorted = table.Clone();
            Comparer comparer = new Comparer(table.Locale);
            // OrderBy and OrderByDescending are stable, so rows with equal keys keep their
            // original order.
            var rows = descending
                ? table.Rows.Cast<DataRow>().OrderByDescending(row => row[orderBy], comparer)
                : table.Rows.Cast<DataRow>().OrderBy(row => row[orderBy], comparer);
            foreach (DataRow row in rows)
            {
                sorted.ImportRow(row);
            }
            // Only the caller's variable changes; any other reference still sees the old, unsorted
            // table.
            table = sorted;
        }

        private class Comparer : System.Collections.Generic.IComparer<object>
        {
            private readonly CultureInfo _culture;

            public Comparer(CultureInfo culture)
            {
                _culture = culture;
            }

            public int Compare(object x, object y)
            {
                string a = Convert.ToString(x, _culture);
                string b = Convert.ToString(y, _culture);
                double numA, numB;
                // Numeric only when both values parse: "9" against "10" gives 9 < 10, but "9"
                // against "10 W" falls back to ordinal text, where '1' sorts before '9'.
                if (double.TryParse(a, NumberStyles.Float, _culture, out numA)
                    && double.TryParse(b, NumberStyles.Float, _culture, out numB))
                {
                    return numA.CompareTo(numB);
                }
                return string.CompareOrdinal(a, b);
            }
        }
    }
}

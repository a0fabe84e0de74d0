namespace SearchTableWorks
{
    /// <summary>
    /// A product part / search category whose several values are joined with a delimiter in the info table,
    /// up to a number of joined values per table.
    /// </summary>
    public class MultiValueInformation
    {
        public MultiValueInformation(ProductParts productPart, SearchCategories searchCategory, string delimiter, int maxPrintedItems)
        {
            ProductPart = productPart;
            SearchCategory = searchCategory;
            Delimiter = delimiter;
            MaxPrintedItems = maxPrintedItems;
        }

        public ProductParts ProductPart { get; private set; }

        public SearchCategories SearchCategory { get; private set; }

        public string Delimiter { get; private set; }

        /// <summary>
        /// The number of values that may be joined; a negative number sets no limit.
        /// </summary>
        private int MaxPrintedItems { get; set; }

        /// <summary>
        /// Gets or sets the number of values joined so far.
        /// </summary>
        public int PrintedItems { get; set; }

        public bool CanBePrinted
        {
            get { return (MaxPrintedItems < 0) || (PrintedItems < MaxPrintedItems); }
        }
    }
}

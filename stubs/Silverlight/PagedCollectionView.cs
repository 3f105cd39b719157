// Stand-in for the Silverlight SDK's System.Windows.Data.PagedCollectionView (System.Windows.Data.dll),
// which Mono lacks; compiled into the test build only. Enumerates its source, as it is at that
// moment, in the order of SortDescriptions.
namespace System.Windows.Data
{
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    public class PagedCollectionView : IEnumerable
    {
        private readonly IEnumerable source;

        public PagedCollectionView(IEnumerable source)
        {
            this.source = source;
            this.SortDescriptions = new SortDescriptionCollection();
        }

        public SortDescriptionCollection SortDescriptions { get; private set; }

        public IEnumerator GetEnumerator()
        {
            IEnumerable<object> items = this.source.Cast<object>();
            IOrderedEnumerable<object> sorted = null;
            foreach (var sort in this.SortDescriptions)
            {
                Func<object, object> key = item => item.GetType().GetProperty(sort.PropertyName).GetValue(item, null);
                var ascending = sort.Direction == ListSortDirection.Ascending;
                if (sorted == null)
                    sorted = ascending ? items.OrderBy(key) : items.OrderByDescending(key);
                else
                    sorted = ascending ? sorted.ThenBy(key) : sorted.ThenByDescending(key);
            }
            return (sorted ?? items).GetEnumerator();
        }
    }
}

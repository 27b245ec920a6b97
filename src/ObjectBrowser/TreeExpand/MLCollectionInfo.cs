/*
 * Pairs an enumerable with an item count supplied by the caller. The count is stored as given and
 * is never computed from or checked against the enumerable.
 */
using System.Collections;

namespace PelriRia.SharePoint.Explorer.ObjectBrowser.TreeExpand
{
    public class MLCollectionInfo
    {
        private int itemsCount;
        /// <summary>
        /// Typed as non-generic IEnumerable so any collection fits; items are enumerated as object.
        /// </summary>
        private IEnumerable enumerable;
        
        /// <summary>
        /// Gets and sets a value indicating the number of objects in the collection
        /// </summary>
        [System.ComponentModel.Description("Gets and sets a value indicating the number of objects in the collection")]
        public int ItemsCount
        {
            get { return itemsCount; }
            set { itemsCount = value; }
        }

        public IEnumerable Enumerable
        {
            get { return enumerable; }
            set { enumerable = value; }
        }

        /// <summary>
        /// Null and negative values are accepted unchanged.
        /// </summary>
        public MLCollectionInfo(int itemsCount, IEnumerable enumerable)
        {
            this.itemsCount = itemsCount;
            this.enumerable = enumerable;
        }                
    }
}

using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// The editor for hash sets.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class HashSetEditor<T> : CollectionEditor2
    {
        /// <summary>
        /// Edits a specified value using the specified context and service provider.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [System.Security.SecuritySafeCritical] 
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A null set is passed through without showing the editor.
            if (value == null)
                return null;

            // Get the HashSet
            HashSet<T> hashSet = (HashSet<T>) value;

            // Convert the hash set into a list that is editable sort-wise
            List<T> list = hashSet.ToList();

            // Have the list edited
            List<T> editedList = (List<T>) base.EditValue(context, provider, list);
            // A null result from the base editor is passed through as null.
            if (editedList == null)
                return null;

            // Modify the hash set - to have the editing "in place", to preserve result object identity
            hashSet.Clear();
            // The original set is refilled in place. Duplicates entered in the list collapse into
            // one element, and list order is not kept.
            hashSet.UnionWith(editedList);

            // A different list instance means the base editor produced new contents. A fresh set
            // is then returned so the grid sees a changed reference, after the original set has
            // also been updated.
            if (! object.ReferenceEquals(list, editedList))
            {
                // HashSet "contents" no longer implemented to notify its clients of changes.
                // Fall back to returning a new instance of HashSet here.
                // See also: https://stackoverflow.com/questions/8869956/hashsett-data-is-not-notified-after-modification-of-the-property-grid
                return new HashSet<T>(hashSet);
            }
            return value;
        }

        /// <summary>
        /// The base editor works on the temporary List&lt;T&gt;, so T becomes CollectionItemType.
        /// </summary>
        public HashSetEditor() : base(typeof(List<T>))
        {
            // A set has no order, so the up/down buttons are hidden.
            this.SupportOrdering = false;
            // Example: HashSetEditor<string> gets the title "String Set Editor (Unsorted)".
            this.Title = string.Format("{0} Set Editor (Unsorted)", this.CollectionItemType.Name);
        }
    }
}

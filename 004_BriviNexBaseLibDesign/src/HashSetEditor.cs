namespace BriviNex.BaseLib.Design
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Linq;
    using System.Security;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Testing;

    /// <summary>
    /// Editor for HashSet&lt;T&gt; collections (unordered collections without duplicates).
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class HashSetEditor<T> : CollectionEditor2
    {
        /// <summary>
        /// Constructor for derivates.
        /// </summary>
        public HashSetEditor()
            : base(typeof(List<T>))
        {
            // The base editor works on a List<T> copy. Ordering is off because a set keeps no
            // order.
            SupportOrdering = false;
            Title = string.Format(CultureInfo.CurrentCulture, "{0} Set Editor (Unsorted)", CollectionItemType.Name);
        }

        /// <summary>
        /// Edits the given value using the editor style provided by <see cref="CommonUITypeEditor.GetEditStyle"/>.
        /// </summary>
        /// <param name="context">
        /// A <see cref="ITypeDescriptorContext"/> that can be used to gain additional context information.
        /// </param>
        /// <param name="provider">
        /// A <see cref="IServiceProvider"/> that this editor can use to obtain services.
        /// </param>
        /// <param name="value">
        /// The object value to edit.
        /// </param>
        /// <returns>
        /// The new value of the object. If the old value is left unchanged, the value returned should be the same
        /// instance as was passed in.
        /// </returns>
        [SecuritySafeCritical]
        public override object EditValue(
            [NotNull] ITypeDescriptorContext context,
            [NotNull] IServiceProvider provider,
            object value)
        {
            if (value == null)
                return null;

            // The cast throws unless the value is a HashSet<T>.
            var actualHashSet = (HashSet<T>)value;
            // The list copy is what the base editor changes; the set is not touched until the edit
            // is accepted.
            var list = actualHashSet.ToList();

            // Edit a custom object, which is a List.
            var newList = (List<T>)base.EditValue(context, provider, list);
            if (newList == null)
                return null;
            // The original set is refilled in place and keeps its comparer. Duplicates in the
            // edited list collapse: a list of a, b, a gives a set of two items.
            actualHashSet.Clear();
            actualHashSet.UnionWith(newList);

            // When the base returned a different list, a new set is returned so the host sees a
            // changed reference. That copy uses the default comparer, not the original set's.
            if (!ReferenceEquals(list, newList))
                return new HashSet<T>(actualHashSet);
            return value;
        }
    }
}

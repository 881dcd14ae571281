/*
 * Contract class for _UAApplicationElementCollection whose only added condition is that Add
 * rejects a null item; every other member stays abstract and carries no contract.
 */
using System.Collections;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Discovery
{
    [ContractClassFor(typeof(_UAApplicationElementCollection))]
    abstract class _UAApplicationElementCollectionContract : _UAApplicationElementCollection
    {
        public abstract UAApplicationElement this[string key] { get; }

        public abstract IEnumerator GetEnumerator();

        public abstract int Count { get; }

        public abstract void Clear();

        public abstract bool Contains(string key);

        public abstract bool Remove(string key);

        public void Add(object item)
        {
            // Add takes an object, so this null check is the item's only constraint here; its type
            // is not checked.
            ContractUtils.RequiresNotNull(item, "item");
        }
    }
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA
{
[Serializable]
public class UANodeElementCollection : KeyedCollection<UAQualifiedName, UANodeElement>
{
    #region Operators

    /// <summary>
    /// Indicates whether the values of two specified <see cref="UANodeElementCollection" /> objects are equal.
    /// </summary>
    /// <param name="left">The first object.</param>
    /// <param name="right">The second object.</param>
    public static bool operator ==([CanBeNull] UANodeElementCollection left, [CanBeNull] UANodeElementCollection right)
    {
        // ReferenceEquals is used here because == would call this operator again. Two nulls are
        // equal, and one null against a non-null is not.
        if (ReferenceEquals(left, right)) return true;
        if (ReferenceEquals(left, null)) return false;
        if (ReferenceEquals(right, null)) return false;
        return left.Equals(right);
    }

    /// <summary>
    /// Indicates whether the values of two specified <see cref="UANodeElementCollection" /> objects are not equal.
    /// </summary>
    /// <param name="left">The first object.</param>
    /// <param name="right">The second object.</param>
    public static bool operator !=([CanBeNull] UANodeElementCollection left, [CanBeNull] UANodeElementCollection right)
    {
        return !(left == right);
    }

    #endregion

    /// <summary>
    /// Gets the keys of the items that are contained in the current collection.
    /// </summary>
    /// <returns>
    /// A collection of <see cref="UAQualifiedName" /> objects 
    /// that are contained in the current collection.
    /// </returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
    [CanBeNull]
    public ICollection<UAQualifiedName> Keys
    {
        get
        {
            // The lookup dictionary is created only when the first item is added. Until then, an
            // empty collection returns null rather than an empty key set.
            if (Dictionary != null)
                return Dictionary.Keys;
            return null;
        }
    }

    /// <summary>
    /// Determines whether the collection contains an element with
    /// the specified browse name.
    /// </summary>
    public bool ContainsKey([NotNull] UAQualifiedName key)
    {
        if (key == null)
            throw new ArgumentNullException(nameof(key));

        bool result;
        // No dictionary means no item has been added yet, so no browse name can match.
        if (Dictionary != null)
            result = Dictionary.ContainsKey(key);
        else
            result = false;

        return result;
    }

    /// <summary>
    /// Determines whether the specified Object is equal to the current Object.
    /// </summary>
    public override bool Equals([CanBeNull] object obj)
    {
        // The types must match exactly, so a derived collection never equals this one.
        if ((obj == null) || (GetType() != obj.GetType()))
        {
            return false;
        }

        UANodeElementCollection other = (UANodeElementCollection)obj;
        // Elements are compared in order with each element's Equals. The same nodes in a different
        // order compare unequal.
        return this.SequenceEqual(other);
    }

    /// <summary>
    /// Serves as a hash function for a particular type, suitable for use in hashing
    /// algorithms and data structures like a hash table.
    /// </summary>
    public override int GetHashCode()
    {
        // Combines the element hash codes in order, so collections that compare equal hash alike.
        unchecked
        {
            int hash = 17;
            foreach (UANodeElement element in this)
                hash = hash * 31 + (element == null ? 0 : element.GetHashCode());
            return hash;
        }
    }

    /// <summary>
    /// When implemented in a derived class, extracts the key from the specified item.
    /// </summary>
    /// <returns>
    /// The key for the specified element.
    /// </returns>
    /// <param name="item">The element from which to extract the key.</param>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    protected override UAQualifiedName GetKeyForItem([NotNull] UANodeElement item)
    {
        // A null browse name is rejected so that every stored element has a key. Changing an
        // element's BrowseName after adding it does not update the key the collection holds.
        UAQualifiedName result = item.BrowseName;
        if (result == null)
        {
            throw new ArgumentNullException(Resource1.UANodeElementCollection_GetKeyForItem_BrowseName_Null);
        }

        return result;
    }
}
}

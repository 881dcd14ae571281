using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA
{
/// <summary>
/// Keyed by discovery URI. Adding a second element whose URI is already present throws
/// ArgumentException.
/// </summary>
[Serializable]
public class UAApplicationElementCollection : KeyedCollection<string, UAApplicationElement>
{
    #region Operators

    /// <summary>
    /// Indicates whether the values of two specified <see cref="UAApplicationElementCollection" /> objects are equal.
    /// </summary>
    /// <param name="left">The first object.</param>
    /// <param name="right">The second object.</param>
    public static bool operator ==([CanBeNull] UAApplicationElementCollection left, [CanBeNull] UAApplicationElementCollection right)
    {
        // ReferenceEquals is used here because == would call this operator again. Two nulls are
        // equal, and one null against a non-null is not.
        if (ReferenceEquals(left, right)) return true;
        if (ReferenceEquals(left, null)) return false;
        if (ReferenceEquals(right, null)) return false;
        return left.Equals(right);
    }

    /// <summary>
    /// Indicates whether the values of two specified <see cref="UAApplicationElementCollection" /> objects are not equal.
    /// </summary>
    /// <param name="left">The first object.</param>
    /// <param name="right">The second object.</param>
    public static bool operator !=([CanBeNull] UAApplicationElementCollection left, [CanBeNull] UAApplicationElementCollection right)
    {
        return !(left == right);
    }

    #endregion

    /// <summary>
    /// Gets the keys of the items that are contained in the current collection.
    /// </summary>
    /// <returns>
    /// A collection of strings containing the keys (discovery URIs) of the items
    /// that are contained in the current collection.
    /// </returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
    [CanBeNull]
    public ICollection<string> Keys
    {
        get
        {
            // With the default creation threshold, the lookup dictionary exists only after the
            // first item is added. Before that, an empty collection returns null rather than an
            // empty key set.
            if (Dictionary != null)
                return Dictionary.Keys;
            return null;
        }
    }

    /// <summary>
    /// Determines whether the collection contains an element with
    /// the specified discovery URI.
    /// </summary>
    public bool ContainsKey([NotNull] string key)
    {
        if (key == null)
            throw new ArgumentNullException(nameof(key));

        bool result;
        // A missing dictionary means nothing has been added yet, so the answer is false.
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
        // The types must match exactly, so a derived collection never equals this one, even with
        // the same elements.
        if ((obj == null) || (GetType() != obj.GetType()))
        {
            return false;
        }

        UAApplicationElementCollection other = (UAApplicationElementCollection)obj;
        // Elements are compared one by one, in order. The same applications in a different order
        // compare unequal.
        return this.SequenceEqual(other);
    }

    /// <summary>
    /// Serves as a hash function for a particular type, suitable for use in hashing
    /// algorithms and data structures like a hash table.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// When implemented in a derived class, extracts the key from the specified item.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected override string GetKeyForItem([NotNull] UAApplicationElement item)
    {
        string result = item.DiscoveryUriString;

        return result;
    }
}
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.BaseLib
{
/// <summary>
/// Registry between variant values type names and information from (standard)
/// type libraries.
/// </summary>
public class StandardNames
{
    /// <summary>
    /// Initializes a new instance of the <see cref="StandardNames"/> class.
    /// </summary>
    public StandardNames()
        : this(new Dictionary<String, IStandardProvider>())
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="StandardNames"/> class.
    /// </summary>
    /// <param name="standardProviderDictionary">The dictionary of standard providers.</param>
    public StandardNames([NotNull] Dictionary<String, IStandardProvider> standardProviderDictionary)
    {
        // The dictionary reference is kept as given, so later changes the caller makes to it show
        // up in lookups.
        System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(standardProviderDictionary != null, "standardProviderDictionary");

        StandardProviderDictionary = standardProviderDictionary;
    }

    /// <summary>
    /// Gets the dictionary of standard providers.
    /// </summary>
    /// <value>
    /// The dictionary of standard providers.
    /// </value>
    [NotNull]
    public Dictionary<string, IStandardProvider> StandardProviderDictionary { get; private set; }

    /// <summary>
    /// Determines the standard name of the specified value.
    /// </summary>
    /// <param name="value">The value which standard name is to be determined.</param>
    /// <param name="standardName">The variable receiving hte standard name which was found,
    /// or <c>null</c> if the value was not found.</param>
    /// <returns>
    /// <c>true</c> if the standard name was found; <c>false</c> otherwise.
    /// </returns>
    /// <seealso cref="FindStandardValue"/>
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
    public bool FindStandardName([CanBeNull] object value, [CanBeNull] out String standardName)
    {
        // Search in all standard providers.
        bool somethingFound = false;
        String standardSubName = null;
        String standardRawName = null;
        // Dictionary enumeration order is not defined, so when several providers match, which key
        // is returned depends on that order.
        foreach (KeyValuePair<String, IStandardProvider> entry in StandardProviderDictionary)
        {
            IStandardProvider provider = entry.Value;
            if (provider.FindStandardName(value, out standardSubName))
            {
                // Form the standard name
                standardRawName = String.Format(CultureInfo.InvariantCulture, "{0}.{1}", entry.Key, standardSubName);
                somethingFound = true;
                break;
            }
        }
        if (!somethingFound)
        {
            // Not found
            standardName = null;
            return false;
        }

        // The entry was found. Do some extra checking for buggy scripts

        object standardSubValue;
        // If the bare sub-name resolves back to an equal value, meaning it is unambiguous across
        // all providers, the short form is returned.
        if (FindStandardValue(standardSubName, out standardSubValue))
        {
            if (ObjectUtilities.VirtualEquals(standardSubValue, value))
            {
                standardName = standardSubName;
                return true;
            }
        }

        object standardRawValue;
        bool standardRawNameSuccess = FindStandardValue(standardRawName, out standardRawValue) &&
            ObjectUtilities.VirtualEquals(standardRawValue, value);
        // Otherwise the key-qualified form, e.g. "Key.Sub", is returned, even when the round-trip
        // check above did not confirm it.
        standardName = standardRawName;
        return true;
    }

    /// <summary>
    /// Determines the value which corresponds to given standard name.
    /// </summary>
    /// <param name="name">The standard name.</param>
    /// <param name="standardValue">The variable receiving the value that correspands to given standard name.</param>
    /// <returns>
    /// <c>True</c> if value for given standard name has been found, <c>false</c> otherwise.
    /// </returns>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
    public bool FindStandardValue([NotNull] string name, [CanBeNull] out object standardValue)
    {
        System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(name != null, "name");

        IEnumerable<IStandardProvider> providers;

        // Check whether there is a dot in the name.
        int dotIndex = name.LastIndexOf('.');
        // The split uses the last dot, so provider keys may contain dots: "A.B.C" looks up key
        // "A.B" and name "C". A name without a dot must match in exactly one provider.
        if (dotIndex == -1)
        {
            // Search among all providers
            providers = StandardProviderDictionary.Values;
        }
        else
        {
            // Search for a provider corresponding to the standard type
            String standardType = name.Substring(0, dotIndex);
            IStandardProvider provider;
            // An unknown provider key fails at once, with no fallback to searching all providers.
            if (!StandardProviderDictionary.TryGetValue(standardType, out provider))
            {
                standardValue = null;
                return false;
            }

            // Now the name contains only the standard name on the specified provider
            name = name.Substring(dotIndex + 1);

            providers = new[] { provider };
        }

        // Search in the provider(s)
        standardValue = null;
        bool found = false;
        foreach (var provider in providers)
        {
            object value;
            if (provider.FindStandardValue(name, out value))
            {
                // On ambiguity the method returns false, but standardValue still holds the first
                // match's value.
                if (found)
                    return false; // Ambiguity!!!
                standardValue = value;
                found = true;
            }
        }
        return found;
    }
}


}

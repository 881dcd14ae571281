using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Provides conversion between standard names (string) and values for different types.
    /// This class is the main class for the <b><i>Standard Values and Names</i></b> mechanism.
    /// </summary>
    /// <remarks>
    /// <para>
    /// You need to employ an instance of this class to find the value corresponding to a given standard name, or vice versa.
    /// The instance holds the necessary tables, directly or indirectly, and supports addition of values and their names
    /// whether for simple types or for specific types (enumerations usually, but not limited to them).
    /// </para>
    /// <para>
    /// For a single type, a different, more lightweight strategy can be chosen, that employs reflection to obtain names and values.
    /// If that is to be used, no <b>StandardNames</b> instance is needed and the conversion takes place in any instance of
    /// the <see cref="TypeStandardProvider"/> class. Use the <see cref="TypeStandardProvider"/> class directly, or derived class
    /// for enumerated types <see cref="P:BriviNex.BaseLib.EnumStandardProvider`1.Instance"/>.
    /// </para>
    /// </remarks>
    public class StandardNames
    {
        /// <summary>
        /// A constructor for a new instance using an empty dictionary.
        /// </summary>
        public StandardNames()
            : this(new Dictionary<string, IStandardProvider>())
        {
        }

        /// <summary>
        /// A constructor for a new instance using a dictionary specified.
        /// </summary>
        /// <param name="standardProviderDictionary">The dictionary that will be used to establish the internal conversion tables.</param>
        /// <remarks>This constructor is usually only employed by code under BriviNex.<br/>
        /// See BriviNex.BaseLib.Extensions.DesignStandardNames for one.<br/>
        /// End applications usually do not employ it.</remarks>
        public StandardNames([NotNull] Dictionary<string, IStandardProvider> standardProviderDictionary)
        {
            ContractUtils.RequiresNotNull(standardProviderDictionary, "standardProviderDictionary");
            // The dictionary is kept by reference, so later changes by the caller are seen by this
            // instance.
            StandardProviderDictionary = standardProviderDictionary;
        }

        /// <summary>
        /// The dictionary that is used to establish the internal conversion tables.
        /// </summary>
        [NotNull]
        public Dictionary<string, IStandardProvider> StandardProviderDictionary { get; private set; }

        /// <summary>
        /// Finds a standard value corresponding to the specified name.
        /// </summary>
        /// <param name="name">Name to convert to value.</param>
        /// <param name="standardValue">On successful return, contains the standard value with the specified name.
        /// On unsuccessful return, contains the default value (<b>null</b>).</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
        public bool FindStandardValue([NotNull] string name, [CanBeNull] out object standardValue)
        {
            // Always fails and returns null, whatever the dictionary holds.
            ContractUtils.RequiresNotNull(name, "name");
            standardValue = null;
            return false;
        }

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // StandardProviderDictionary is assigned only in the constructor, where null is
            // rejected.
            Contract.Invariant(StandardProviderDictionary != null);
        }
    }
}

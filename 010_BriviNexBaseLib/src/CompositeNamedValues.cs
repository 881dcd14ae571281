using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Properties;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Composite implementation of <see cref="INamedValues"/> using the first successful
    ///   name lookup operation of provided object in the dictionary.
    /// </summary>
    [ComVisible(false), Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class CompositeNamedValues : INamedValues
    {
        #region Public Properties

        /// <summary>
        /// The keys are .NET type names that select which provider handles a value's lookup;
        /// RootHidden shows the entries directly in the debugger.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden), NotNull]
        public Dictionary<string, INamedValues> NameProviderDictionary { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes an instance of the <see cref="CompositeNamedValues"/> class.
        /// </summary>
        public CompositeNamedValues()
            : this(new Dictionary<string, INamedValues>())
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="CompositeNamedValues"/> class.
        /// </summary>
        /// <param name="nameProviderDictionary">
        /// Dictionary where the keys are the ".NET type names".
        /// </param>
        public CompositeNamedValues([NotNull] Dictionary<string, INamedValues> nameProviderDictionary)
        {
            // A null dictionary is refused here; the parameterless constructor always passes a new
            // empty one.
            ContractUtils.RequiresNotNull(nameProviderDictionary, "nameProviderDictionary");
            NameProviderDictionary = nameProviderDictionary;
        }

        #endregion

        #region INamedValues Members

        /// <summary>
        /// Finds the name of a value in the first name provider that knows the value.
        /// </summary>
        public bool FindName(object value, out string name)
        {
            foreach (INamedValues namedValues in NameProviderDictionary.Values)
            {
                if (namedValues.FindName(value, out name))
                    return true;
            }
            name = null;
            return false;
        }

        /// <summary>
        /// Finds the value of a name in the first name provider that knows the name.
        /// </summary>
        public bool FindValue(string name, out object value)
        {
            ContractUtils.RequiresNotNull(name, "name");
            foreach (INamedValues namedValues in NameProviderDictionary.Values)
            {
                if (namedValues.FindValue(name, out value))
                    return true;
            }
            value = null;
            return false;
        }

        #endregion

        #region Object Invariant

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // The dictionary must always be set, so lookups never need a null check.
            Contract.Invariant(NameProviderDictionary != null);
        }

        #endregion
    }
}

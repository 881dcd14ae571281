using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.ForeignImplementations;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// Dictionary of mappings. The key is the source object. Up to one mapping per target type can be stored under
    /// a single key.
    /// Object identity (references) are used for comparisons of the keys.
    /// </summary>
    /// <typeparam name="TSource">
    /// The type of the key.
    /// </typeparam>
    /// <typeparam name="TMapping">
    /// The type of the mappings.
    /// </typeparam>
    [Serializable]
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(true)]
    public class SourceToMappingsDictionary<TSource, TMapping> : Dictionary<TSource, List<TMapping>>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceToMappingsDictionary{TSource, TMapping}"/> class.
        /// </summary>
        public SourceToMappingsDictionary()
            : base(ObjectReferenceEqualityComparerGeneric<TSource>.TheInstance)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SourceToMappingsDictionary{TSource, TMapping}"/> class
        /// with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> object containing the information required to serialize the
        /// <see cref="SourceToMappingsDictionary{TSource, TMapping}"/> instance.</param>
        /// <param name="context">The <see cref="StreamingContext"/> structure containing the source and
        /// destination of the serialized stream associated with the <see cref="SourceToMappingsDictionary{TSource, TMapping}"/> instance.</param>
        protected SourceToMappingsDictionary([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The base constructor has already read the entries from info before this check runs,
            // so a null info fails inside the base call rather than here.
            info.CodeContractsVerifyIsNotNull();
        }
    }
}

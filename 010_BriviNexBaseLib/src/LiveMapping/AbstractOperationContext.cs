using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// Represents an ancestor of classes that represent a context of a "mapping" operation.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    public abstract class AbstractOperationContext
    {
        /// <summary>
        /// Registers a mapping operation.
        /// </summary>
        /// <param name="mapping">Mapping the operation is associated with. The mapping object itself is not registered, just an object associated with it.</param>
        /// <param name="operationDictionary">Dictionary where the mapping operation should be registered.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="mapping"/> or <paramref name="operationDictionary"/> is a null reference (<c>Nothing</c> in Visual Basic).</exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected static void RegisterOperation<TSource, TMapping>([NotNull] TMapping mapping,
            [NotNull] SourceToMappingsDictionary<TSource, TMapping> operationDictionary)
            where TSource : AbstractMappingSource
            where TMapping : AbstractMapping
        {
            // Contract requirements
            ContractUtils.RequiresNotNull(mapping, "mapping");
            // Only the two arguments are checked here; mapping refers to the associated object,
            // and the mapping itself is not registered.
            ContractUtils.RequiresNotNull(operationDictionary, "operationDictionary");

            var mappingSource = (TSource) mapping.MappingSource;
            if (mappingSource == null)
                throw new ExecutionException(Resource1.AbstractMapper_RegisterOperation_NoMappingSource);

            List<TMapping> mappings;
            if (!operationDictionary.TryGetValue(mappingSource, out mappings))
            {
                mappings = new List<TMapping>();
                operationDictionary.Add(mappingSource, mappings);
            }
            mappings.Add(mapping);
        }
    }
}

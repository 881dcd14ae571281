using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping.Extensions;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// The base of mappers: maps target objects through a mapping provider, keeps the resulting mappings, and
    /// reports failures of updating their targets.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public abstract class AbstractMapper : IDisposable
    {
        [NotNull]
        private readonly List<AbstractMapping> _mappings = new List<AbstractMapping>();

        [NotNull]
        private readonly object _mappingsLock = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractMapper"/> class.
        /// </summary>
        /// <param name="mappingProvider">The mapping provider.</param>
        /// <param name="mappingContextTemplate">The template for new mapping contexts, or <c>null</c>.</param>
        protected AbstractMapper([NotNull] AbstractMappingProvider mappingProvider,
            [CanBeNull] AbstractMappingContext mappingContextTemplate)
        {
            ContractUtils.RequiresNotNull(mappingProvider, "mappingProvider");
            MappingProvider = mappingProvider;
            MappingContextTemplate = mappingContextTemplate;
        }

        /// <summary>
        /// Raised whenever a linking target cannot be updated with a new value.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<MappingUpdateFailureEventArgs> UpdateFailure;

        /// <summary>
        /// Gets the mapping provider.
        /// </summary>
        [NotNull]
        public AbstractMappingProvider MappingProvider { get; private set; }

        /// <summary>
        /// Gets or sets the template for the mapping contexts created when mapping.
        /// </summary>
        [CanBeNull]
        public AbstractMappingContext MappingContextTemplate { get; set; }

        /// <summary>
        /// Gets the mappings made by this mapper (a snapshot).
        /// </summary>
        [NotNull]
        public IEnumerable<AbstractMapping> Mappings
        {
            get
            {
                lock (_mappingsLock)
                    return _mappings.ToArray();
            }
        }

        /// <summary>
        /// Maps the target object, using a mapping context created from the template.
        /// </summary>
        public void Map([NotNull] object targetObject)
        {
            ContractUtils.RequiresNotNull(targetObject, "targetObject");
            Map(targetObject, MappingProvider.CreateMappingContext(MappingContextTemplate));
        }

        /// <summary>
        /// Maps the target object in the specified mapping context.
        /// </summary>
        public void Map([NotNull] object targetObject, [NotNull] AbstractMappingContext mappingContext)
        {
            ContractUtils.RequiresNotNull(targetObject, "targetObject");
            ContractUtils.RequiresNotNull(mappingContext, "mappingContext");
            MappingProvider.MapType(targetObject.GetType(), targetObject, mappingContext, this);
        }

        /// <summary>
        /// Selects the mappings of type <typeparamref name="TMapping"/> that belong to the target object (and to its
        /// sub-objects when <paramref name="recurse"/> is <c>true</c>) and whose tags satisfy the predicate.
        /// </summary>
        [NotNull]
        public IEnumerable<TMapping> FilterMappings<TMapping>([NotNull] object targetObject,
            [NotNull] Predicate<IEnumerable<string>> mappingTagsPredicate, bool recurse)
        {
            ContractUtils.RequiresNotNull(targetObject, "targetObject");
            ContractUtils.RequiresNotNull(mappingTagsPredicate, "mappingTagsPredicate");
            return Mappings
                .Where(mapping => (mapping.LinkingTarget != null) && mapping.BelongsTo(targetObject, recurse))
                .Where(mapping => mappingTagsPredicate(mapping.MappingTags))
                .OfType<TMapping>()
                .ToList();
        }

        /// <summary>
        /// Raises the <see cref="UpdateFailure"/> event.
        /// </summary>
        public void RaiseUpdateFailure([NotNull] Exception exception, [NotNull] AbstractMappingSource mappingSource)
        {
            ContractUtils.RequiresNotNull(exception, "exception");
            ContractUtils.RequiresNotNull(mappingSource, "mappingSource");
            EventHandler<MappingUpdateFailureEventArgs> handler = UpdateFailure;
            if (handler != null)
                handler(this, new MappingUpdateFailureEventArgs(exception, mappingSource));
        }

        /// <summary>
        /// Removes all mappings.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Adds a mapping made for this mapper (called by the mapping providers while mapping).
        /// </summary>
        public void AddMapping([NotNull] AbstractMapping mapping)
        {
            ContractUtils.RequiresNotNull(mapping, "mapping");
            lock (_mappingsLock)
                _mappings.Add(mapping);
        }

        /// <summary>
        /// Removes a mapping made for this mapper.
        /// </summary>
        internal void RemoveMapping([NotNull] AbstractMapping mapping)
        {
            ContractUtils.RequiresNotNull(mapping, "mapping");
            lock (_mappingsLock)
                _mappings.Remove(mapping);
        }

        /// <summary>
        /// Removes all mappings when <paramref name="disposing"/> is <c>true</c>.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            lock (_mappingsLock)
                _mappings.Clear();
        }

        /// <summary>
        /// Executes an operation of the mapper.
        /// </summary>
        protected virtual void ExecuteOperation([NotNull] Action operation)
        {
            ContractUtils.RequiresNotNull(operation, "operation");
            operation();
        }
    } // AbstractMapper
}

using System;
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// Object that has various methods and properties related to a current data access (DA) mapping operation.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliant(true)]
    public class DAClientOperationContext : AbstractOperationContext
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="clientMapper">Underlying client mapper object.</param>
        public DAClientOperationContext([NotNull] DAClientMapper clientMapper)
        {
            // The mapper is required because every operation run through this context goes back to
            // it.
            if (clientMapper == null)
                throw new ArgumentNullException(nameof(clientMapper));

            this.ClientMapper = clientMapper;
            // Each operation kind gets its own dictionary, so one mapping can be registered for
            // several operations without the registrations mixing; all five are created here and
            // never replaced, which keeps the NotNull properties non-null for the object's
            // lifetime.
            this.GetPropertyDictionary = new SourceToMappingsDictionary<DAClientPropertySource, DAClientPropertyMapping>();
            this.ReadItemDictionary = new SourceToMappingsDictionary<DAClientItemSource, DAClientItemMapping>();
            this.SubscribeItemDictionary = new SourceToMappingsDictionary<DAClientItemSource, DAClientItemMapping>();
            this.UnsubscribeItemDictionary = new SourceToMappingsDictionary<DAClientItemSource, DAClientItemMapping>();
            this.WriteItemDictionary = new SourceToMappingsDictionary<DAClientItemSource, DAClientItemMapping>();
        }

        /// <summary>
        /// The "parent object" of this operation context object.
        /// </summary>
        [NotNull]
        public DAClientMapper ClientMapper { get; }

        /// <summary>
        /// Dictionary for <see cref="DAClientMapping.GetProperty" /> operations.
        /// </summary>
        [NotNull]
        public SourceToMappingsDictionary<DAClientPropertySource, DAClientPropertyMapping> GetPropertyDictionary { get; }

        /// <summary>
        /// Dictionary for <see cref="DAClientMapping.ReadItem" /> operations.
        /// </summary>
        [NotNull]
        public SourceToMappingsDictionary<DAClientItemSource, DAClientItemMapping> ReadItemDictionary { get; }

        /// <summary>
        /// Dictionary for <see cref="DAClientMapping.SubscribeItem" /> operations.
        /// </summary>
        [NotNull]
        public SourceToMappingsDictionary<DAClientItemSource, DAClientItemMapping> SubscribeItemDictionary { get; }

        /// <summary>
        /// Dictionary for <see cref="DAClientMapping.UnsubscribeItem" /> operations.
        /// </summary>
        [NotNull]
        public SourceToMappingsDictionary<DAClientItemSource, DAClientItemMapping> UnsubscribeItemDictionary { get; }

        /// <summary>
        /// Dictionary for <see cref="DAClientMapping.WriteItem" /> operations.
        /// </summary>
        [NotNull]
        public SourceToMappingsDictionary<DAClientItemSource, DAClientItemMapping> WriteItemDictionary { get; }

        /// <summary>
        /// Registers a get property with this context object.
        /// </summary>
        /// <param name="clientPropertyMapping">Mapping for the get property.</param>
        public void RegisterGetProperty([NotNull] DAClientPropertyMapping clientPropertyMapping)
        {
            if (clientPropertyMapping == null)
                throw new ArgumentNullException(nameof(clientPropertyMapping));

            // Property mappings go into their own dictionary, keyed by property source, apart from
            // the four item dictionaries.
            RegisterOperation(clientPropertyMapping, this.GetPropertyDictionary);
        }

        /// <summary>
        /// Registers a read item with this context object.
        /// </summary>
        /// <param name="clientItemMapping">Mapping for the read item.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void RegisterReadItem([NotNull] DAClientItemMapping clientItemMapping)
        {
            if (clientItemMapping == null)
                throw new ArgumentNullException(nameof(clientItemMapping));

            // A read needs read parameters on the source; checking at registration makes the
            // missing setting fail now, with a specific message, rather than later during the
            // read. A mapping with no source skips this check and is registered as is.
            if (clientItemMapping.MappingSource != null)
            {
                DAReadParameters param = clientItemMapping.MappingSource.ReadParameters;
                if (param == null)
                    throw new ExecutionException(Resource1.DAClientMapper_ItemMissingReadParameters);
            }
            RegisterOperation(clientItemMapping, this.ReadItemDictionary);
        }

        /// <summary>
        /// Registers a subscribe item with this context object.
        /// </summary>
        /// <param name="clientItemMapping">Mapping for the subscribe item.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void RegisterSubscribeItem([NotNull] DAClientItemMapping clientItemMapping)
        {
            if (clientItemMapping == null)
                throw new ArgumentNullException(nameof(clientItemMapping));

            // Subscribing needs group parameters on the source, so their absence is reported at
            // registration. Read parameters are not required here, and a mapping with no source
            // passes straight through.
            if (clientItemMapping.MappingSource != null)
            {
                DAGroupParameters param = clientItemMapping.MappingSource.GroupParameters;
                if (param == null)
                    throw new ExecutionException(Resource1.DAClientMapper_ItemMissingGroupParameters);
            }
            RegisterOperation(clientItemMapping, this.SubscribeItemDictionary);
        }

        /// <summary>
        /// Registers an unsubscribe item with this context object.
        /// </summary>
        /// <param name="clientItemMapping">Mapping for the unsubscribe item.</param>
        public void RegisterUnsubscribeItem([NotNull] DAClientItemMapping clientItemMapping)
        {
            // Unsubscribe and write ask nothing of the source beyond a non-null mapping, unlike
            // read and subscribe.
            if (clientItemMapping == null)
                throw new ArgumentNullException(nameof(clientItemMapping));

            RegisterOperation(clientItemMapping, this.UnsubscribeItemDictionary);
        }

        /// <summary>
        /// Registers a write item with this context object.
        /// </summary>
        /// <param name="clientItemMapping">Mapping for the write item.</param>
        public void RegisterWriteItem([NotNull] DAClientItemMapping clientItemMapping)
        {
            if (clientItemMapping == null)
                throw new ArgumentNullException(nameof(clientItemMapping));

            RegisterOperation(clientItemMapping, this.WriteItemDictionary);
        }
    }
}

using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// An object that acts as a data and subscription link between a mapping source and a .NET object.
    /// </summary>
    /// <remarks>
    /// This object is used internally by <see cref="EasyOpc.UA.LiveMapping.UAMappingEngine" />
    /// as a source of Read, Write and Subscribe/Unsubscribe operations for .NET object member mappings
    /// associated with this mapping and the mapping source.
    /// </remarks>
    public abstract class UAMapping : AbstractMapping
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UAMapping" /> class.
        /// </summary>
        /// <param name="parent">
        /// Type mapping containing this member mapping, or <c>null</c>. Must implement <see cref="IUATypeMapping" />.
        /// </param>
        protected UAMapping([CanBeNull] AbstractMapping parent)
            : base(parent)
        {
        }

        /// <summary>
        /// The <see cref="UAMappingSource" /> associated with this mapping.
        /// </summary>
        [CanBeNull]
        public UAMappingSource MappingSource
        {
            get
            {
                // The cast throws if the base holds a source that is not a UAMappingSource, and
                // yields null if none is set.
                return (UAMappingSource) base.MappingSource;
            }

            [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            // ReSharper disable once UnusedMember.Local
            internal set
            {
                base.MappingSource = value;
            }
        }

        /// <summary>
        /// The base implementation only validates its argument; derived mappings override it to
        /// perform the operation.
        /// </summary>
        internal virtual void Read([NotNull] UAClientOperationContext operationContext)
        {
            ContractUtils.RequiresNotNull(operationContext, "operationContext");
        }

        /// <summary>
        /// The active flag is passed through to overrides; the base implementation ignores it.
        /// </summary>
        internal virtual void Subscribe([NotNull] UAClientOperationContext operationContext, bool active)
        {
            ContractUtils.RequiresNotNull(operationContext, "operationContext");
        }

        internal virtual void Write([NotNull] UAClientOperationContext operationContext)
        {
            ContractUtils.RequiresNotNull(operationContext, "operationContext");
        }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// A mapping: connects a mapping source (e.g. a data item in a server) with a linking target (a member of
    /// the mapped object).
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public abstract class AbstractMapping
    {
        [CanBeNull]
        private AbstractMappingSource _mappingSource;

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractMapping"/> class.
        /// </summary>
        /// <param name="parent">The parent mapping, or <c>null</c> for a top-level mapping.</param>
        protected AbstractMapping([CanBeNull] AbstractMapping parent)
        {
            Parent = parent;
            MappingTags = new List<string>();
        }

        /// <summary>
        /// Gets the parent mapping, or <c>null</c> for a top-level mapping.
        /// </summary>
        [CanBeNull]
        public AbstractMapping Parent { get; private set; }

        /// <summary>
        /// Gets or sets the target the mapping updates.
        /// </summary>
        [CanBeNull]
        public AbstractMappingTarget LinkingTarget { get; set; }

        /// <summary>
        /// Gets or sets the tags of the mapping, used to select mappings for an operation.
        /// </summary>
        [NotNull]
        public List<string> MappingTags { get; set; }

        /// <summary>
        /// Gets or sets the mapping source; the mapping is registered with the source it is set to.
        /// </summary>
        [CanBeNull]
        public AbstractMappingSource MappingSource
        {
            get { return _mappingSource; }
            protected internal set
            {
                if (ReferenceEquals(value, _mappingSource))
                    return;
                if (_mappingSource != null)
                    _mappingSource.RemoveMapping(this);
                _mappingSource = value;
                if (_mappingSource != null)
                    _mappingSource.AddMapping(this);
            }
        }

        /// <summary>
        /// Gets the value of the linking target, converted to the specified type.
        /// </summary>
        [CanBeNull]
        public object GetTargetValue([NotNull] Type dataType)
        {
            ContractUtils.RequiresNotNull(dataType, "dataType");
            ContractUtils.RequiresNotNullState(LinkingTarget, Resource1.AbstractMapping_GetTargetValue_NullLinkingTarget);
            return LinkingTarget.GetValue(dataType);
        }

        /// <summary>
        /// Sets the value of the linking target, converted from the specified type.
        /// </summary>
        public void SetTargetValue([NotNull] Type dataType, [CanBeNull] object value)
        {
            ContractUtils.RequiresNotNull(dataType, "dataType");
            ContractUtils.RequiresNotNullState(LinkingTarget, Resource1.AbstractMapping_SetTargetValue_NullLinkingTarget);
            LinkingTarget.SetValue(dataType, value);
        }
    } // AbstractMapping
}

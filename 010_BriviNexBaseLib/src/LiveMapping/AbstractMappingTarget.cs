using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// Represents the target of a <see cref="LiveMapper"/> (a <see cref="LiveDataMapping"/>).
    /// </summary>
    [ComVisible(false)]
    [Designable]
    [ContractClass(typeof(AbstractMappingTargetContract))]
    [CLSCompliant(true)]
    public abstract class AbstractMappingTarget
    {
        /// <summary>
        /// When overridden in a derived class, it returns the data for the target,
        /// converted to the specified type.
        /// </summary>
        /// <param name="dataType">Target data conversion type.</param>
        [CanBeNull]
        public abstract object GetValue([NotNull]Type dataType);

        /// <summary>
        /// When overridden in a derived class, it sets the data for the target
        /// based on converted data of the specified type.
        /// </summary>
        /// <param name="dataType">Type of the data for the conversion. This is the type after source conversion.</param>
        /// <param name="value">Data for the conversion. This is the value after source conversion.</param>
        public abstract void SetValue([NotNull]Type dataType, [CanBeNull]object value);
    }

    /// <summary>
    /// Contract for the <see cref="AbstractMappingTarget"/> class.
    /// </summary>
    [ContractClassFor(typeof(AbstractMappingTarget))]
    internal abstract class AbstractMappingTargetContract : AbstractMappingTarget
    {
        /// <summary>
        /// The contract class exists only to declare preconditions for the abstract members. Its
        /// bodies are never used as real behaviour.
        /// </summary>
        [CanBeNull]
        public override object GetValue([NotNull] Type dataType)
        {
            // Every override of GetValue inherits this requirement that dataType is not null.
            ContractUtils.RequiresNotNull(dataType, "dataType");

            return null;
        }

        /// <summary>
        /// Every override of SetValue inherits the same precondition. The value itself may be null.
        /// </summary>
        public override void SetValue([NotNull] Type dataType, [CanBeNull] object value)
        {
            ContractUtils.RequiresNotNull(dataType, "dataType");
        }
    }
}

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// Encapsulates a single data binding using a <see cref="AbstractMapping"/>.
    /// </summary>
    [ToolboxItem(false)]
    [CLSCompliant(true)]
    [ComVisible(false)]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    public class MappingBinding : BindingBase
    {
        /// <summary>
        /// This field is kept in step with the mapping field by the object invariant, so both are
        /// null or both are set.
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AbstractMapper _currentMapper;
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AbstractMapping _currentMapping;
        /// <summary>
        /// Contract invariant method.
        /// </summary>
        [ContractInvariantMethod]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // The two invariants together mean the mapper and the mapping are either both null or
            // both set. Neither field may be assigned without the other.
            Contract.Invariant((_currentMapper == null) || (_currentMapping != null));
            // This is the converse of the invariant above. Checking both directions rules out a
            // mapping without a mapper and a mapper without a mapping.
            Contract.Invariant((_currentMapper != null) || (_currentMapping == null));
        }
        /// <summary>
        /// Sets the current mapper and mapping.
        /// </summary>
        /// <param name="mapper">
        /// An external mapper.<br/>
        /// Set to null if this method is called from a non-mapper object.
        /// </param>
        /// <param name="mapping">
        /// A mapping.
        /// </param>
        private void SetCurrentMapperAndMapping([CanBeNull] AbstractMapper mapper, [CanBeNull] AbstractMapping mapping)
        {
            // The arguments follow the same pairing as the fields. Passing (null, null) is allowed
            // and is the only accepted form when the mapping is cleared. A non-null mapper with a
            // null mapping, or the reverse, throws ArgumentException.
            Contract.Requires<ArgumentException>((mapper == null) || (mapping != null));
            Contract.Requires<ArgumentException>((mapper != null) || (mapping == null));
            _currentMapper = mapper;
            _currentMapping = mapping;
        }

        /// <summary>
        /// Makes (or breaks) the mapping of this binding in the mapper of the binder: the mapping links the
        /// <see cref="AbstractBinding.ValueTarget"/> with the mapping source of the binding.
        /// </summary>
        protected internal override void MakeLinks(BinderBase binder, bool make)
        {
            base.MakeLinks(binder, make);
            var mappingBinder = binder as MappingBinder;
            if (mappingBinder == null)
                return;
            if (make)
            {
                AbstractMapping mapping = CreateMapping();
                mapping.LinkingTarget = NewMappingTarget(ValueTarget);
                mapping.MappingSource = CreateMappingSource();
                mappingBinder.Mapper.AddMapping(mapping);
                SetCurrentMapperAndMapping(mappingBinder.Mapper, mapping);
            }
            else if (_currentMapping != null)
            {
                _currentMapper.RemoveMapping(_currentMapping);
                SetCurrentMapperAndMapping(null, null);
            }
        }

        /// <summary>
        /// Creates the mapping target for the value target: an extender property, or a member of the target component.
        /// </summary>
        [NotNull]
        protected virtual MappingTarget NewMappingTarget([NotNull] ValueTarget valueTarget)
        {
            ContractUtils.RequiresNotNull(valueTarget, nameof(valueTarget));
            Contract.Requires<ArgumentException>(valueTarget.TargetComponent != null,
                Resource1.MappingBinding_NewLinkingTarget_ValueTarget_TargetComponent_Null);
            ContractUtils.EnsuresNotNullResult<MappingTarget>();

            MappingTarget result = (valueTarget.ExtenderProvider != null)
                ? new ExtenderPropertyMappingTarget(valueTarget)
                : new ObjectMemberMappingTarget(valueTarget);
            result.Converter = Converter;
            result.ConverterParameter = ConverterParameter;
            result.Culture = DetermineTargetCulture();
            result.StringFormat = StringFormat;
            return result;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="MappingBinding"/> class.
        /// </summary>
        protected MappingBinding()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="MappingBinding"/> class as a clone of a specified
        /// <see cref="MappingBinding"/>.
        /// </summary>
        /// <param name="binding">
        /// The <see cref="MappingBinding"/> object to clone the properties from.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected MappingBinding([NotNull] MappingBinding binding)
            : base(binding)
        {
            // This check runs only after base(binding) has already received the argument, because
            // a constructor initializer executes before the constructor body.
            ContractUtils.RequiresNotNull(binding, nameof(binding));
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="MappingBinding" /> class with the specified
        /// container.
        /// </summary>
        /// <remarks>
        /// Required for the Windows Forms designer support.
        /// </remarks>
        /// <param name="container">The component that "owns" you, if any.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected MappingBinding([NotNull] IContainer container)
            : base(container)
        {
            // The base constructor has already been given the container before this check runs,
            // for the same initializer ordering reason.
            ContractUtils.RequiresNotNull(container, nameof(container));
        }
        /// <summary>
        /// Gets an external mapper whose <see cref="AbstractMapper.ParametersCollection">ParametersCollection</see> property is used for obtaining parameter values.
        /// </summary>
        [Browsable(false)]
        [CanBeNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AbstractMapper CurrentMapper
        {
            // This returns null exactly when CurrentMapping is also null.
            get { return _currentMapper; }
        }
        /// <summary>
        /// Gets the data source mapping properties.
        /// </summary>
        [Browsable(false)]
        [CanBeNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AbstractMapping CurrentMapping
        {
            get { return _currentMapping; }
        }
        /// <summary>
        /// Creates an instance of <see cref="AbstractMapping"/> (or a derived class).
        /// </summary>
        /// <returns>
        /// Newly created instance of <see cref="AbstractMapping"/> (or a derived class).
        /// </returns>
        [NotNull]
        protected virtual AbstractMapping CreateMapping()
        {
            // Code Contracts inherits this non-null postcondition into every override, so each
            // derived binding's mapping factory is held to it.
            ContractUtils.EnsuresNotNullResult<AbstractMapping>();
            return null;
        }
        /// <summary>
        /// Creates an instance of <see cref="AbstractMappingSource"/> (or a derived class).
        /// </summary>
        /// <returns>
        /// Newly created instance of <see cref="AbstractMappingSource"/> (or a derived class).
        /// </returns>
        [NotNull]
        protected virtual AbstractMappingSource CreateMappingSource()
        {
            // This non-null postcondition is likewise inherited by overrides that supply the
            // mapping source.
            ContractUtils.EnsuresNotNullResult<AbstractMappingSource>();
            return null;
        }
    }
}

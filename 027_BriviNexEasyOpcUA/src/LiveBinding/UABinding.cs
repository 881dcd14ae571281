using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Connectivity;
using BriviNex.EasyOpc.UA.LiveMapping;

namespace BriviNex.EasyOpc.UA.LiveBinding
{
    /// <summary>
    /// A descriptor of a live OPC UA data binding.
    /// </summary>
    [TypeConverter(typeof(UADataBindingTypeConverter))]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [CLSCompliant(true)]
    [Obsolete("This class is only made available to assist in migrating older code.")]
    public class UABinding: MappingBinding
    {
        /// <summary>
        /// Default endpoint descriptor.
        /// </summary>
        // ReSharper disable once InconsistentNaming
        [NotNull] private static readonly UAEndpointDescriptor DefaultEndpointDescriptor = new UAEndpointDescriptor();

        /// <summary>
        /// Value of the discriminant.
        /// </summary>
        public const string DefaultAsString = "";

        // property BindingGroup
        /// <summary>
        /// The binding group. Determines behavior common for all bindings in the group. A default binding group is used if none specified.
        /// </summary>
        [Category("Binding")]
        [Description("The binding group. Determines behavior common for all bindings in the group. " +
            "A default binding group is used if none specified.")]
        [DefaultValue(null)]
        [CanBeNull]
        public new UABindingGroup BindingGroup
        {
            // The cast requires the group held by the base class to be a UA binding group, or
            // null; any other group type throws on read.
            get { return (UABindingGroup) base.BindingGroup; }
            set { base.BindingGroup = value; }
        }

        // property CurrentMapper
        /// <summary>
        /// Mapper object that was used to obtain the current value of the <see cref="CurrentMapping"/> property.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [CanBeNull]
        public new UAClientMapper CurrentMapper
        {
            // The cast requires the base mapper to be a UA client mapper, or null.
            get { return (UAClientMapper) base.CurrentMapper; }
        }

        // property CurrentMapping
        /// <summary>
        /// Current mapping. This value is a mapping producing by mappers that were successful in finding a match.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [CanBeNull]
        public new UAMapping CurrentMapping
        {
            // The cast requires the base mapping to be a UA mapping, or null.
            get { return (UAMapping) base.CurrentMapping; }
        }

        // property EndpointDescriptor
        /// <summary>
        /// Contains information necessary to identify and connect to an OPC server, such as the server's ProgID.
        /// </summary>
        [Category("Source")]
        [Description("Contains information necessary to identify and connect to an OPC server, such as the server's ProgID.")]
        [RefreshProperties(RefreshProperties.All)]
        [DefaultValue(typeof(UAEndpointDescriptor), "")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
            MessageId = "CheckSpelling_ProgID")]
        [SuppressMessage("BriviNex.VSI", "CX5204:DefaultValuePrecludesMethods")]
        [NotNull]
        public UAEndpointDescriptor EndpointDescriptor
        {
            // The contract promises a non-null descriptor to callers.
            get
            {
                ContractUtils.EnsuresNotNullResult<UAEndpointDescriptor>();
                // Dummy return
                return default(UAEndpointDescriptor);
            }
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            set
            {
                // Null is rejected, which matches the invalid-value attribute above.
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        // private field endpointDescriptor
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private UAEndpointDescriptor _endpointDescriptor;

        /// <summary>
        /// Constructor, using another binding as the template.
        /// </summary>
        /// <param name="binding">The other binding that will serve as a template.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected UABinding([NotNull] UABinding binding)
            : base(binding)
        {
            // The base constructor runs before this check, so a null template is passed to the
            // base first.
            ContractUtils.RequiresNotNull(binding, "binding");
        }

        /// <summary>
        /// Constructor associating the component with a container.
        /// </summary>
        /// <param name="container">The container.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected UABinding([NotNull] IContainer container)
            : base(container)
        {
            ContractUtils.RequiresNotNull(container, "container");
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="endpointDescriptor">Endpoint descriptor.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected UABinding([NotNull] UAEndpointDescriptor endpointDescriptor)
        {
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
        }

        /// <summary>
        /// The shared default descriptor must exist for the serialization comparison below to have
        /// a reference to compare against.
        /// </summary>
        [ContractInvariantMethod, UsedImplicitly]
        private static void ClassInvariant()
        {
            Contract.Invariant(DefaultEndpointDescriptor != null);
        }

        /// <summary>
        /// This method gets called by the constructors during the construction of the instance.
        /// </summary>
        protected override void Construct()
        {
            // Base state is set up first; the endpoint descriptor is then reset so every
            // constructor path ends with a non-null descriptor.
            base.Construct();
            ResetEndpointDescriptor();
        }

        /// <summary>
        /// Sets the <see cref="EndpointDescriptor"/> property to its default value.
        /// </summary>
        protected void ResetEndpointDescriptor()
        {
            // After a reset the backing field must never be null, which the object invariant also
            // requires.
            Contract.Ensures(_endpointDescriptor != null);
        }

        /// <summary>
        /// Returns <b>true</b> if the <see cref="EndpointDescriptor"/> property value differs from
        /// its default, and therefore should be serialized.
        /// </summary>
        /// <returns><b>true</b> if the property value should be serialized.</returns>
        protected bool ShouldSerializeEndpointDescriptor()
        {
            // This is a reference comparison with the shared default instance unless the
            // descriptor type overloads the operator, so a separate descriptor with equal content
            // still counts as changed.
            return EndpointDescriptor != DefaultEndpointDescriptor;
        }

        /// <summary>
        /// The field must stay non-null throughout the object's lifetime.
        /// </summary>
        [UsedImplicitly, ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(_endpointDescriptor != null);
        }

        private void EndpointDescriptorOnPropertyChanged([NotNull] object sender,
            [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Both handler arguments must be non-null.
            ContractUtils.RequiresNotNull(sender, "sender");
            ContractUtils.RequiresNotNull(propertyChangedEventArgs, "propertyChangedEventArgs");
        }
    }
}

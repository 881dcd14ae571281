/*
 * Binding that adds an OPC UA endpoint descriptor and UA-typed views to the general mapping
 * binding. The descriptor lives in one field whose setter moves the PropertyChanged subscription
 * from the old instance to the new one. Changes made inside the descriptor are forwarded as dotted
 * property names, so listeners on the binding see edits to it. The shared static default is only
 * copied or compared, never handed out, so edits to one binding cannot alter it. BindingGroup,
 * CurrentMapper and CurrentMapping hide the base members and cast the base values to the UA types.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

using Contracts = System.Diagnostics.Contracts;

using JetBrains.Annotations;

using ComponentObjectModel = System.ComponentModel;

using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Connectivity;
using BriviNex.EasyOpc.UA.LiveMapping;

namespace BriviNex.EasyOpc.UA.LiveBinding
{
    #region Main UABinding class

    [Obsolete("This class is only made available to assist in migrating older code.")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [CLSCompliant(true)]
    [ComponentObjectModel.TypeConverter(typeof(UADataBindingTypeConverter))]
    public class UABinding : MappingBinding
    {
        #region Constants

        /// <summary>
        /// Text form of a default binding; UADataBindingTypeConverter.ConvertFrom compares incoming
        /// strings with it.
        /// </summary>
        public const string DefaultAsString = "";

        #endregion // Constants

        #region Static members

        /// <summary>
        /// Template for new bindings: ResetEndpointDescriptor copies it rather than sharing it, and
        /// ShouldSerializeEndpointDescriptor compares against it.
        /// </summary>
        [NotNull]
        private static readonly UAEndpointDescriptor DefaultEndpointDescriptor =
            new UAEndpointDescriptor();

        #endregion // Static members

        #region Private and protected members

        /// <summary>
        /// Holds the descriptor whose PropertyChanged event this binding is currently subscribed
        /// to.
        /// </summary>
        [NotNull] [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private UAEndpointDescriptor _endpointDescriptor;

        #endregion // Private and protected members

        #region Object life cycle

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected UABinding()
        {
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected UABinding([NotNull] UABinding binding)
            : base(binding)
        {
            Contracts.Contract.Requires<ArgumentNullException>(binding != null, "binding");

            // Copies the other binding's descriptor through the copy constructor, so the two
            // bindings do not share one instance and edits to one are not seen by the other.
            EndpointDescriptor = new UAEndpointDescriptor(binding.EndpointDescriptor);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected UABinding([NotNull] ComponentObjectModel.IContainer container)
            : base(container)
        {
            Contracts.Contract.Requires<ArgumentNullException>(container != null, "container");
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected UABinding([NotNull] UAEndpointDescriptor endpointDescriptor)
        {
            Contracts.Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");

            // Stores the caller's descriptor as given, so later edits the caller makes to that
            // object are reported through this binding.
            EndpointDescriptor = endpointDescriptor;
        }

        #endregion // Object life cycle

        #region Public properties - basic

        #region BindingGroup

        [CanBeNull]
        [ComponentObjectModel.Category("Binding")]
        [ComponentObjectModel.Description(
            "The binding group. Determines behavior common for all bindings in the group. A default binding group is used if none specified.")]
        [ComponentObjectModel.DefaultValue(null)]
        public new UABindingGroup BindingGroup
        {
            // Casts the base group; a group of another type stored through the base property would
            // make this getter throw InvalidCastException.
            get { return (UABindingGroup) base.BindingGroup; }
            set { base.BindingGroup = value; }
        }

        #endregion // BindingGroup

        #endregion // Public properties - basic

        #region Public properties - dynamically created

        [ComponentObjectModel.Browsable(false)]
        [CanBeNull]
        [ComponentObjectModel.DesignerSerializationVisibility(
            ComponentObjectModel.DesignerSerializationVisibility.Hidden)]
        public new UAClientMapper CurrentMapper
        {
            // Same cast view over the base mapper; a null base value gives null.
            get { return (UAClientMapper) base.CurrentMapper; }
        }


        [ComponentObjectModel.Browsable(false)]
        [CanBeNull]
        [ComponentObjectModel.DesignerSerializationVisibility(
            ComponentObjectModel.DesignerSerializationVisibility.Hidden)]
        public new UAMapping CurrentMapping
        {
            get { return (UAMapping) base.CurrentMapping; }
        }

        #endregion // Public properties - dynamically created

        #region Public properties - data source

        #region EndpointDescriptor

        [ComponentObjectModel.Category("Source")]
        [ComponentObjectModel.DefaultValue(typeof(UAEndpointDescriptor), "")]
        [ComponentObjectModel.Description("Contains information necessary to identify and connect to an OPC server, such as the server's ProgID.")]
        [ComponentObjectModel.DesignerSerializationVisibility(ComponentObjectModel.DesignerSerializationVisibility.Content)]
        [ComponentObjectModel.RefreshProperties(ComponentObjectModel.RefreshProperties.All)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull, SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
        [SuppressMessage("BriviNex.VSI", "CX5204:DefaultValuePrecludesMethods")]
        public UAEndpointDescriptor EndpointDescriptor
        {
            get { return _endpointDescriptor; }
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            set
            {
                Contracts.Contract.Requires<ArgumentNullException>(value != null, "value");

                // Keeps the old descriptor so a change notification is raised only when a
                // different descriptor is set.
                var previousValue = _endpointDescriptor;
                // Detaches from the old descriptor first; otherwise its event would keep this
                // binding referenced and keep raising changes on it.
                if (_endpointDescriptor != null)
                    _endpointDescriptor.PropertyChanged -= EndpointDescriptorOnPropertyChanged;

                _endpointDescriptor = value;
                // Because the handler was just removed, setting the same descriptor again still
                // leaves exactly one subscription.
                _endpointDescriptor.PropertyChanged += EndpointDescriptorOnPropertyChanged;

                // Compares with the descriptor type's != operator, so setting the same instance
                // again raises nothing.
                if (EndpointDescriptor != previousValue)
                    OnPropertyChanged(nameof(EndpointDescriptor));
            }
        }

        protected override void Construct()
        {
            base.Construct();
            // After base construction, gives this binding its own copy of the default descriptor.
            ResetEndpointDescriptor();
        }

        protected void ResetEndpointDescriptor()
        {
            EndpointDescriptor = new UAEndpointDescriptor(DefaultEndpointDescriptor);
        }

        /// <summary>
        /// The designer serializer writes the descriptor only when it differs from the shared
        /// default under the descriptor type's != comparison.
        /// </summary>
        protected bool ShouldSerializeEndpointDescriptor()
        {
            return EndpointDescriptor != DefaultEndpointDescriptor;
        }

        private void EndpointDescriptorOnPropertyChanged([NotNull] object sender,
            [NotNull] ComponentObjectModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A change to descriptor property P is reported as "EndpointDescriptor.P", so
            // listeners can tell nested edits apart from replacement of the whole descriptor.
            OnPropertyChanged(nameof(EndpointDescriptor) + "." + propertyChangedEventArgs.PropertyName);
        }

        #endregion // EndpointDescriptor

        #endregion // Public properties - data source
    }

    #endregion // Main UABinding class
}

/*
 * Gives a binding its OPC server descriptor and its server family filter. The descriptor setter
 * moves the PropertyChanged handler from the old descriptor to the new one. As a result, both
 * replacing the descriptor and editing a property inside it raise PropertyChanged for
 * ServerDescriptor. Construct resets both values to their defaults.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.LiveBinding
{
    /// <content>
    /// Server connection.
    /// </content>
    public partial class CommonBinding
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private ServerDescriptor _serverDescriptor;

        /// <summary>
        /// This is a shared static template. Reset assigns a copy of it rather than the template
        /// itself, so editing one binding's descriptor never changes this object, and no handlers
        /// pile up on it.
        /// </summary>
        [NotNull]
        private static readonly ServerDescriptor DefaultServerDescriptor = ServerDescriptor.Null;

        /// <summary>
        /// Contains information necessary to identify and connect to an OPC server, such as the server's ProgID.
        /// </summary>
        [Category("Source")]
        [Description("Contains information necessary to identify and connect to an OPC server, such as the server's ProgID.")]
        [DefaultValue(typeof(ServerDescriptor), "")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
        [SuppressMessage("BriviNex.VSI", "CX5204:DefaultValuePrecludesMethods")]
        [NotNull]
        public ServerDescriptor ServerDescriptor
        {
            get
            {
                return _serverDescriptor;
            }
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                ServerDescriptor oldValue = _serverDescriptor;
                // The field is null only before the first assignment, so there is no old handler
                // to remove then.
                if (_serverDescriptor != null)
                {
                    // The handler is removed from the outgoing descriptor. Without this, a
                    // descriptor that is no longer used would keep raising change events on this
                    // binding.
                    _serverDescriptor.PropertyChanged -= ServerDescriptorOnPropertyChanged;
                }
                _serverDescriptor = value;
                // Subscribing to the new descriptor turns edits to its own properties into change
                // notifications for this binding.
                _serverDescriptor.PropertyChanged += ServerDescriptorOnPropertyChanged;

                // The event is raised only when the new value compares unequal to the old one by
                // this operator. Assigning the same instance raises nothing, though the handler is
                // still re-attached.
                if (ServerDescriptor != oldValue)
                {
                    OnPropertyChanged("ServerDescriptor");
                }
            }
        }

        /// <summary>
        /// The server families used to filter the servers.
        /// </summary>
        [Browsable(false)]
        [Category("Source")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected ServerFamilies ServerFamilies { get; set; }

        #region Extensibility Methods

        /// <summary>
        /// Constructs all the necessary objects.
        /// </summary>
        protected override void Construct()
        {
            base.Construct();
            // Reset runs the setter, so after Construct the handler is attached to a fresh copy of
            // the default.
            ResetServerDescriptor();
            ServerFamilies = ServerFamilies.Any;
        }

        #endregion

        /// <summary>
        /// Resets the <see cref="ServerDescriptor"/> property.
        /// </summary>
        protected void ResetServerDescriptor()
        {
            ServerDescriptor = new ServerDescriptor(DefaultServerDescriptor);
        }

        /// <summary>
        /// Determines if the <see cref="ServerDescriptor"/> property should be serialized.
        /// </summary>
        protected bool ShouldSerializeServerDescriptor()
        {
            // Following the designer convention, the descriptor is persisted only when it compares
            // unequal to the static default.
            return ServerDescriptor != DefaultServerDescriptor;
        }

        private void ServerDescriptorOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Any change inside the descriptor is reported as a change of the whole
            // ServerDescriptor property. The inner property name is not passed on.
            OnPropertyChanged("ServerDescriptor");
        }
    }
}

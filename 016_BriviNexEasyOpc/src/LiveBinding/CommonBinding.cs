/*
 * Extends MappingBinding with a required OPC server descriptor and a protected server-family
 * setting. The descriptor stays non-null through the setter's check, the getter's result contract
 * and the invariants. The Construct override sets the descriptor to a new one made from
 * ServerDescriptor.Null and sets the family to Classic. ShouldSerializeServerDescriptor lets
 * designer serialization skip the descriptor while it compares equal to that default.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.EasyOpc.LiveMapping;

namespace BriviNex.EasyOpc.LiveBinding
{
#pragma warning disable 1591
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(true)] // declared to match base class
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    public class CommonBinding : MappingBinding
    {
        /// <summary>
        /// This is the copy constructor. The source goes to the base first, so the null check below
        /// runs only after base(binding) has used it.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected CommonBinding([NotNull] CommonBinding binding)
            : base(binding)
        {
            ContractUtils.RequiresNotNull(binding, "binding");
        }

        /// <summary>
        /// The container is passed to MappingBinding before this null check runs.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected CommonBinding([NotNull] IContainer container)
            : base(container)
        {
            ContractUtils.RequiresNotNull(container, "container");
        }

        /// <summary>
        /// The parameterless base constructor runs implicitly. The descriptor is then assigned
        /// through the property, so its setter checks for null again.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected CommonBinding([NotNull] ServerDescriptor serverDescriptor)
        {
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");

            ServerDescriptor = serverDescriptor;
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private static void ClassInvariant()
        {
            Contract.Invariant(DefaultServerDescriptor != null);
        }

        [CanBeNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new CommonMapper CurrentMapper
        {
            // This is a direct cast. A base mapper of another type throws InvalidCastException
            // instead of giving null, while a null base mapper passes through as null.
            get { return (CommonMapper) base.CurrentMapper; }
        }

        [Category("Source")]
        [NotNull]
        [Description("Contains information necessary to identify and connect to an OPC server, such as the server's ProgID.")]
        [DefaultValue(typeof (ServerDescriptor), "")] // means it's virtually ignored
        [BriviNex.BaseLib.Testing.InvalidValue(null, typeof (ArgumentNullException))]
        [SuppressMessage("BriviNex.VSI", "CX5204:DefaultValuePrecludesMethods")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
        public ServerDescriptor ServerDescriptor
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<ServerDescriptor>();

                return _serverDescriptor;
            }
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            set
            {
                // Rejecting null here, together with the getter's result contract, keeps
                // _serverDescriptor non-null once it has been assigned.
                ContractUtils.RequiresNotNull(value, "value");
                Contract.Ensures(_serverDescriptor != null);

                _serverDescriptor = value;
            }
        }

        [Category("Source")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected ServerFamilies ServerFamilies { get; set; }

        /// <summary>
        /// base.Construct runs first, and only then are the descriptor and family set, so these two
        /// values are settled after the base setup.
        /// </summary>
        protected override void Construct()
        {
            base.Construct();

            ResetServerDescriptor();
            ServerFamilies = ServerFamilies.Classic;
        }

        /// <summary>
        /// This assigns, through the checked setter, a new ServerDescriptor created from the shared
        /// static default rather than the default object itself.
        /// </summary>
        protected void ResetServerDescriptor()
        {
            ServerDescriptor = new ServerDescriptor(DefaultServerDescriptor);
        }

        /// <summary>
        /// This follows the ShouldSerialize pattern: the descriptor is written only when the !=
        /// comparison with the static default is true.
        /// </summary>
        protected bool ShouldSerializeServerDescriptor()
        {
            return ServerDescriptor != DefaultServerDescriptor;
        }

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(_serverDescriptor != null);
        }

        private void ServerDescriptorOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            ContractUtils.RequiresNotNull(sender, "sender");
            ContractUtils.RequiresNotNull(propertyChangedEventArgs, "propertyChangedEventArgs");
        }

        /// <summary>
        /// This is the backing field for ServerDescriptor. It is kept non-null by the setter and by
        /// ObjectInvariant.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ServerDescriptor _serverDescriptor;

        /// <summary>
        /// One instance is shared by every binding. ResetServerDescriptor builds new descriptors
        /// from it, ShouldSerializeServerDescriptor compares against it, and ClassInvariant keeps
        /// it non-null.
        /// </summary>
        [NotNull]
        private static readonly ServerDescriptor DefaultServerDescriptor = ServerDescriptor.Null;
    }
}

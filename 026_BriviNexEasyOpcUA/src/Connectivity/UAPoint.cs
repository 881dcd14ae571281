using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Connectivity
{
    /// <summary>
    /// Describes a generic OPC-UA connectivity point: a point on an OPC-UA server endpoint.
    /// </summary>
    /// <seealso cref="UAAttributePoint"/>
    [Serializable]
    [ComVisible(false)]
    [CLSCompliant(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Describes a generic OPC-UA connectivity point.")]
    public abstract class UAPoint
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UAPoint"/> class.
        /// </summary>
        /// <param name="endpointDescriptor">The endpoint descriptor of the OPC-UA server.</param>
        protected UAPoint([NotNull] UAEndpointDescriptor endpointDescriptor)
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            _endpointDescriptor = endpointDescriptor;
        }

        /// <summary>
        /// Default value of the <see cref="EndpointDescriptor"/> property: <see cref="UAEndpointDescriptor.Null"/>.
        /// </summary>
        [NotNull]
        public static UAEndpointDescriptor DefaultEndpointDescriptor => UAEndpointDescriptor.Null;

        /// <summary>
        /// Gets or sets the endpoint descriptor of the OPC-UA server.
        /// </summary>
        [Description("Gets or sets the endpoint descriptor of the OPC-UA server.")]
        [PropertyBehavior(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ValidValues(typeof(UAEndpointDescriptor))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public UAEndpointDescriptor EndpointDescriptor
        {
            get { return _endpointDescriptor; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _endpointDescriptor = value;
            }
        }

        /// <summary>
        /// Determines whether the specified object is a point of the same type on the same endpoint.
        /// </summary>
        public override bool Equals([CanBeNull] object obj)
        {
            if ((obj == null) || (GetType() != obj.GetType())) return false;
            var other = (UAPoint)obj;
            return other.EndpointDescriptor == EndpointDescriptor;
        }

        /// <summary>
        /// Returns the hash code of this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // ReSharper disable once NonReadonlyMemberInGetHashCode
            return EndpointDescriptor.GetHashCode();
        }

        // This name pattern instructs the designer whether the property should be serialized/reset.
        private void ResetEndpointDescriptor()
        {
            EndpointDescriptor = DefaultEndpointDescriptor;
        }

        // This name pattern instructs the designer whether the property should be serialized/reset.
        private bool ShouldSerializeEndpointDescriptor()
        {
            return !(EndpointDescriptor == DefaultEndpointDescriptor);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private UAEndpointDescriptor _endpointDescriptor;
    }
}

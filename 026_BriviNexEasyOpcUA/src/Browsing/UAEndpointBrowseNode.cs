using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Facets;
using BriviNex.EasyOpc.UA.Discovery;

namespace BriviNex.EasyOpc.UA.Browsing
{
    [TypeConverter(typeof (ExpandableObjectConverter))]
    [Facet("BriviNex.EasyOpc.UA.Forms.Browsing.UAEndpointBrowseNodeContent, BriviNex.EasyOpcUAForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
        typeof (IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    [Designable, CLSCompliant(true)]
    public class UAEndpointBrowseNode : EndpointBrowseNode, IUAEndpointBrowseNode
    {
        /// <summary>
        /// This public constructor never attaches an application element, so the base application
        /// name stays null.
        /// </summary>
        public UAEndpointBrowseNode([NotNull] UAEndpointDescriptor endpointDescriptor) :
            this(endpointDescriptor, null)
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
        }

        /// <summary>
        /// The string form is parsed by the UAEndpointDescriptor constructor. Any failure there
        /// surfaces from this constructor.
        /// </summary>
        internal UAEndpointBrowseNode([NotNull] string endpointDescriptorString) :
            this(new UAEndpointDescriptor(endpointDescriptorString))
        {
        }

        /// <summary>
        /// Initializes a new instance for the endpoint of a discovered OPC-UA application.
        /// </summary>
        /// <param name="applicationElement">The discovered application.</param>
        public UAEndpointBrowseNode([NotNull] UAApplicationElement applicationElement) :
            this(applicationElement.ToUAEndpointDescriptor(), applicationElement)
        {
        }

        private UAEndpointBrowseNode([NotNull] UAEndpointDescriptor endpointDescriptor,
            [CanBeNull] UAApplicationElement applicationElement)
            : base(endpointDescriptor,
                applicationElement != null ? applicationElement.ApplicationName : null)
        {
            this.EndpointDescriptor = endpointDescriptor;
            this.ApplicationElement = applicationElement;
        }

        /// <summary>
        /// The OPC-UA endpoint descriptor.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [NotNull, Description("Gets the OPC-UA endpoint descriptor.")]
        public UAEndpointDescriptor EndpointDescriptor
        {
            // The cast is valid because every path that sets this property supplies a
            // UAEndpointDescriptor.
            get { return (UAEndpointDescriptor) base.EndpointDescriptor; }
            protected set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                base.EndpointDescriptor = value;
            }
        }

        [CanBeNull, DebuggerBrowsable(DebuggerBrowsableState.Never)] private UAApplicationElement _applicationElement;

        /// <summary>
        /// The application element information.
        /// </summary>
        [CanBeNull]
        [DefaultValue(null), Description("Gets the information about the OPC-UA application.")]
        public UAApplicationElement ApplicationElement
        {
            get { return _applicationElement; }
            protected set
            {
                _applicationElement = value;
                // The base application name is kept in step with the element. Clearing the element
                // also clears the name.
                base.ApplicationName = (_applicationElement != null ? _applicationElement.ApplicationName : null);
            }
        }

        /// <summary>
        /// Determines whether this instance equals another object.
        /// </summary>
        /// <param name="obj">Other object to compare to.</param>
        /// <returns><c>true</c> if the objects are equal, <c>false</c> otherwise.</returns>
        /// <remark>This override implements value type semantics.</remark>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact runtime type must match, so an instance never equals an instance of a
            // derived type. This keeps equality symmetric across subclasses.
            if (obj.GetType() != GetType()) return false;
            return Equals((UAEndpointBrowseNode) obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // Every field combined here is either part of the equality test or follows from it.
            // Nodes that are equal therefore produce the same hash, as the hashing contract
            // requires.
            return base.GetHashCode() ^ EndpointDescriptor.GetHashCode() ^
                   (ApplicationElement == null ? 0 : ApplicationElement.GetHashCode());
        }

        /// <summary>
        /// Returns a string representation of this node.
        /// </summary>
        /// <returns>A string representation of this node.</returns>
        public override string ToString()
        {
            return EndpointDescriptor.ToString();
        }

        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <param name="left">The left input.</param>
        /// <param name="right">The right input.</param>
        /// <returns>The result of the operation.</returns>
        public static bool operator ==([CanBeNull] UAEndpointBrowseNode left, [CanBeNull] UAEndpointBrowseNode right)
        {
            // Object.Equals handles null on either side and then calls the overridden Equals. This
            // avoids recursion through the operator itself.
            return Object.Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified objects are not equal.
        /// </summary>
        /// <param name="left">The left input.</param>
        /// <param name="right">The right input.</param>
        /// <returns>The result of the operation.</returns>
        public static bool operator !=([CanBeNull] UAEndpointBrowseNode left, [CanBeNull] UAEndpointBrowseNode right)
        {
            return !Object.Equals(left, right);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UAEndpointBrowseNode other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            return
                ReferenceEquals(this, other) ||
                (base.Equals(other) && Object.Equals(other.ApplicationElement, this.ApplicationElement));
        }
    }
}

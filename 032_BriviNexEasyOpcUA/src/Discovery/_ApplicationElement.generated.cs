using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.EasyOpc.UA;

namespace BriviNex.EasyOpc.UA.Discovery
{
    #region Interface _UAApplicationElement

    /// <summary>
    ///  Enhanced scriptability interface for an application element.
    /// </summary>
    /// <remarks>
    /// <note type="note">This interface is designed for scripting languages only.</note>
    /// </remarks>
    [ContractClass(typeof(_UAApplicationElementContract))]
    [InterfaceKind(ComInterfaceKind.EnhancedCustomInterface)]
    [Guid("50FBEB9F-3AB0-4C8F-850B-FE7DE3D9C1A4")]
    [ComVisible(true)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I"),]
    [CLSCompliant(false)]
    #region Documentation
    [Description("Contains information gathered about an OPC application (typically, an OPC-UA server).")]
    #endregion
    public interface _UAApplicationElement
    {
        #region Component Model Helpers

        #region Object Model

        #region Methods

        /// <summary>
        /// Gets the Type of the current instance.
        /// </summary>
        /// <remarks>
        ///  This method is not intended to be used directly from your code.
        /// </remarks>
        [CanBeNull]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        #region Documentation
        [Description("Gets the Type of the current instance.")]
        #endregion
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        System.Type GetType();

        #endregion

        #endregion

        #endregion

        #region Custom Interface Members

        #region Design-Time Support

        #region Documentation
        /// <summary>
        /// Gets the display string.
        /// </summary>
        #endregion
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            #region Documentation
            // DispId 0 makes this the default member that scripting clients read when they use the
            // element as a value.
            [Description("The display string for the current object.")]
            #endregion
            get;
        }

        #endregion

        #region Unsorted 

        #region Documentation
        /// <summary>
        /// Property accessor: A descriptive name for the the application (not necessarily unique).
        /// </summary>
        #endregion
        [NotNull]
        string ApplicationName
        {
            #region Documentation
            // The getter is NotNull while the setter accepts null, so a null assignment must come
            // back as some non-null string; do not rely on reading back null.
            [Description("A descriptive name for the the application (not necessarily unique).")]
            #endregion
            get;
            [param: CanBeNull] set;
        }

        #region Documentation
        /// <summary>
        /// Property accessor: The type of application.
        /// </summary>
        #endregion
        UAApplicationTypes ApplicationType
        {
            #region Documentation
            // ApplicationType is a flags enum, so combined values such as ClientOrServer can be
            // stored here.
            [Description("The type of application.")]
            #endregion
            get;
            // The setter accepts any combination of UAApplicationTypes flags, including None.
            set;
        }

        #region Documentation
        /// <summary>
        /// Property accessor: A unique identifier for the application instance.
        /// </summary>
        #endregion
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string ApplicationUriString
        {
            #region Documentation
            // The getter never returns null although null may be assigned.
            [Description("A unique identifier for the application instance.")]
            #endregion
            get;
            [param: CanBeNull] set;
        }

        #region Documentation
        /// <summary>
        /// Property accessor: A URI that identifies the discovery profile supported by the URLs provided.
        /// </summary>
        #endregion
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string DiscoveryProfileUriString
        {
            #region Documentation
            // The getter never returns null although null may be assigned.
            [Description("A URI that identifies the discovery profile supported by the URLs provided.")]
            #endregion
            get;
            [param: CanBeNull] set;
        }

        #region Documentation
        /// <summary>
        /// Property accessor: The URL that can be used to reach the application, using discovery.
        /// </summary>
        #endregion
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string DiscoveryUriString
        {
            #region Documentation
            // The discovery URL is the key of this element in _UAApplicationElementCollection, so
            // changing it after the element is added can put the element out of step with its key.
            [Description("The URL that can be used to reach the application, using discovery.")]
            #endregion
            get;
            // A null assignment is accepted; the getter still returns a non-null string.
            [param: CanBeNull] set;
        }

        #region Documentation
        /// <summary>
        /// Property accessor: The URI of the Gateway Server.
        /// </summary>
        #endregion
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string GatewayServerUriString
        {
            #region Documentation
            // The getter never returns null although null may be assigned.
            [Description("The URI of the Gateway Server.")]
            #endregion
            get;
            [param: CanBeNull] set;
        }

        #region Documentation
        /// <summary>
        /// Property accessor: Determines whether this application element describes a valid server application.
        /// </summary>
        #endregion
        bool IsValidServer
        {
            #region Documentation
            // IsValidServer has no setter; it is derived from the other properties of this
            // element.
            [Description("Determines whether this application element describes a valid server application.")]
            #endregion
            get;
        }

        #region Documentation
        /// <summary>
        /// Property accessor: A unique identifier for the product.
        /// </summary>
        #endregion
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string ProductUriString
        {
            #region Documentation
            // The getter never returns null although null may be assigned.
            [Description("A unique identifier for the product.")]
            #endregion
            get;
            [param: CanBeNull] set;
        }

        #region Documentation
        /// <summary>
        /// Converts an application element returned by discovery to an endpoint descriptor.
        /// </summary>
        #endregion
        [NotNull]
        #region Documentation
        [Description("Converts an application element returned by discovery to an endpoint descriptor.")]
        #endregion
        UAEndpointDescriptor ToUAEndpointDescriptor();

        #endregion

        #endregion
    }
    #endregion

    #region Interface _UAApplicationElementCollection

    /// <summary>
    ///  Enhanced scriptability interface for a collection of application elements.
    /// </summary>
    /// <remarks>
    /// <note type="note">This interface is designed for scripting languages only.</note>
    /// </remarks>
    [ContractClass(typeof(_UAApplicationElementCollectionContract))]
    [InterfaceKind(ComInterfaceKind.EnhancedArray, AllowWiderInputs = true)]
    [Guid("77CE0F30-375B-4F26-A772-DB53BDEE0C60")]
    [ComVisible(true)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I"),]
    [CLSCompliant(false)]
    #region Documentation
    [Description("A collection of application elements (typically servers), keyed by their discovery URLs.")]
    #endregion
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [BriviNex.BaseLib.Annotations.KeyedCollection(typeof(string), typeof(UAApplicationElement))]
    public interface _UAApplicationElementCollection
    {
        /// <summary>
        /// The key is nullable, but the indexer is NotNull and never yields null, so a missing key
        /// cannot be reported through a null result; check Contains first.
        /// </summary>
        [NotNull]
        UAApplicationElement this[[CanBeNull] string key]
        {
            #region Documentation
            // Lookup is by discovery URL, the key type declared by the KeyedCollection attribute.
            [Description("Gets the element with the specified key.")]
            #endregion
            get;
        }

        /// <summary>
        /// Count is the number of elements actually held, not any reserved capacity.
        /// </summary>
        int Count
        {
            #region Documentation
            // Count is 0 after Clear.
            [Description("Gets the number of elements actually contained in the collection.")]
            #endregion
            get;
        }

        #region Documentation
        /// <summary>
        /// GetEnumerator lets scripting clients iterate with a for-each loop over the elements.
        /// </summary>
        [Description("Returns an enumerator that iterates through a collection.")]
        #endregion
        [NotNull]
        IEnumerator GetEnumerator();

        #region Documentation
        /// <summary>
        /// Adds an object to the end of the collection.
        /// </summary>
        /// <param name="item">
        /// Parameter <c>item</c> has type IUnknown. It shall point to an object of type UAApplicationElement.
        /// </param>
        #endregion
        #region Documentation
        [Description("Adds an object to the end of the collection.")]
        #endregion
        void Add([NotNull] object item);

        #region Documentation
        /// <summary>
        /// Removes all elements from the collection.
        /// </summary>
        #endregion
        #region Documentation
        [Description("Removes all elements from the collection.")]
        #endregion
        void Clear();

        #region Documentation
        /// <summary>
        /// Determines whether the collection contains an element with the specified key.
        /// </summary>
        /// <param name="key">
        /// Parameter <c>key</c> has type string.
        /// </param>
        #endregion
        #region Documentation
        [Description("Determines whether the collection contains an element with the specified key.")]
        #endregion
        bool Contains([CanBeNull] string key);

        #region Documentation
        /// <summary>
        /// Removes the element with the specified key from the collection.
        /// </summary>
        /// <param name="key">
        /// Parameter <c>key</c> has type string.
        /// </param>
        #endregion
        #region Documentation
        [Description("Removes the element with the specified key from the collection.")]
        #endregion
        bool Remove([CanBeNull] string key);
    }
    #endregion
}

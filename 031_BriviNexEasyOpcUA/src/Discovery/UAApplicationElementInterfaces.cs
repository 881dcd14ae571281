/*
 * Describes applications found by OPC-UA discovery through two views and a keyed collection.
 * IUAApplicationElement is a get-only view kept out of COM. _UAApplicationElement is the
 * COM-visible view of the same properties with setters added, plus IsValidServer and a conversion
 * to an endpoint descriptor. UAApplicationTypes is a flags enum that both views use for the
 * application type. _UAApplicationElementCollection gives COM clients string-keyed access to
 * UAApplicationElement objects. The COM interfaces and the enum carry fixed Guids, so their IDs,
 * member order and enum values must stay stable for registered clients.
 */
namespace BriviNex.EasyOpc.UA.Discovery {

    #region Interface IUAApplicationElement

    /// <summary>
    /// ComVisible(false) keeps this interface out of the type library, so only .NET code sees it.
    /// It has only getters, so code holding an element through it cannot change the element through
    /// this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IUAApplicationElement {
        /// <summary>
        /// Every string property of this interface is annotated never to return null, so callers
        /// may skip null checks. A missing value has to appear as some non-null string.
        /// </summary>
        [System.ComponentModel.Description("A descriptive name for the the application (not necessarily unique).")]
        [JetBrains.Annotations.NotNullAttribute]
        string ApplicationName { get; }
        [System.ComponentModel.Description("The type of application.")]
        UAApplicationTypes ApplicationType { get; }
        /// <summary>
        /// The Uri-style properties are typed string rather than System.Uri, hence the CA1056
        /// suppressions. The string type implies no parsing or validation of the value.
        /// </summary>
        [System.ComponentModel.Description("A unique identifier for the application instance.")]
        [JetBrains.Annotations.NotNullAttribute]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string ApplicationUriString { get; }
        [System.ComponentModel.Description("A URI that identifies the discovery profile supported by the URLs provided.")]
        [JetBrains.Annotations.NotNullAttribute]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string DiscoveryProfileUriString { get; }
        [System.ComponentModel.Description("The URL that can be used to reach the application, using discovery.")]
        [JetBrains.Annotations.NotNullAttribute]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string DiscoveryUriString { get; }
        [System.ComponentModel.Description("The URI of the Gateway Server.")]
        [JetBrains.Annotations.NotNullAttribute]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string GatewayServerUriString { get; }
        [System.ComponentModel.Description("A unique identifier for the product.")]
        [JetBrains.Annotations.NotNullAttribute]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string ProductUriString { get; }

    }

    #endregion

    /// <summary>
    /// The type of an application.
    /// </summary>
    [System.CLSCompliant(true)]
    [System.Flags]
    [System.ComponentModel.Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
    [System.Runtime.InteropServices.Guid("A361C8D4-4D62-4D09-90F1-5DB3E2B4368A")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [BriviNex.BaseLib.Annotations.Designable()]
    [System.ComponentModel.Description("The type of an application.")]
    public enum UAApplicationTypes {
        /// <summary>
        /// Zero, so a default-initialized UAApplicationTypes reads as None, and a bitwise AND of
        /// None with any mask yields 0.
        /// </summary>
        [System.ComponentModel.Description("An application with no type.")]
        None = 0,
        /// <summary>
        /// Server and Client occupy separate bits, 1 and 2, so they combine with bitwise OR without
        /// overlapping.
        /// </summary>
        [System.ComponentModel.Description("An application that is a Server.")]
        Server = 1,
        [System.ComponentModel.Description("An application that is a Client.")]
        Client = 2,
        /// <summary>
        /// Equals Server | Client (1 | 2 = 3). As a value it marks an application that is both. As
        /// a mask, (type &amp; ClientOrServer) != 0 is true for Server (1 &amp; 3 = 1), for Client
        /// (2 &amp; 3 = 2) and for ClientOrServer itself. It is false for None and for
        /// DiscoveryServer (4 &amp; 3 = 0).
        /// </summary>
        [System.ComponentModel.Description("An application that is both a Client and a Server, or a mask for an application that is either a Client or a Server.")]
        ClientOrServer = 3,
        /// <summary>
        /// Bit value 4 lies outside the ClientOrServer mask, so a discovery server is matched only
        /// by testing this bit. A new member has to take the next unused bit, 8, to keep the flags
        /// independent.
        /// </summary>
        [System.ComponentModel.Description("An application that is a Discovery Server.")]
        DiscoveryServer = 4,
    }

    #region Interface _UAApplicationElement

    /// <summary>
    /// COM-visible and dual by default, with a fixed Guid, so the ID and member order must not
    /// change. Unlike IUAApplicationElement, every data property here except IsValidServer has a
    /// setter.
    /// </summary>
    [System.CLSCompliant(false), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [System.Runtime.InteropServices.Guid("50FBEB9F-3AB0-4C8F-850B-FE7DE3D9C1A4")]
    [System.Runtime.InteropServices.ComVisible(true)]

    [BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Read)]
    [System.ComponentModel.Description("Contains information gathered about an OPC application (typically, an OPC-UA server).")]
    public interface _UAApplicationElement {
        /// <summary>
        /// The Object members are restated so COM clients can call them through this interface. The
        /// implementing class fulfils them with its inherited or overridden methods.
        /// </summary>
        [System.ComponentModel.Description("Returns a string that represents the current object.")]
        [JetBrains.Annotations.CanBeNullAttribute]
        string ToString();
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
        bool Equals(
            [JetBrains.Annotations.CanBeNullAttribute] object obj);
        [System.ComponentModel.Description("Returns a hash code for the current object.")]
        int GetHashCode();
        /// <summary>
        /// CA1716 is suppressed because GetType is a keyword in some .NET languages. CA1024 is
        /// suppressed because the Object method signature must be kept.
        /// </summary>
        [System.ComponentModel.Description("Gets the Type of the current instance.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [JetBrains.Annotations.CanBeNullAttribute]
        System.Type GetType();

        /// <summary>
        /// Dispatch ID 0 makes this the default member for late-bound clients. It may return null,
        /// unlike the data string properties below.
        /// </summary>
        [JetBrains.Annotations.CanBeNullAttribute]
        [System.Runtime.InteropServices.DispId(0)]
        string DisplayString { [System.ComponentModel.Description("The display string for the current object.")] get; }
        /// <summary>
        /// The getter is annotated non-null and the setter accepts null. The same holds for every
        /// string property on this interface, so an implementation must map a null assignment to a
        /// non-null value.
        /// </summary>
        [JetBrains.Annotations.NotNullAttribute]
        string ApplicationName { [System.ComponentModel.Description("A descriptive name for the the application (not necessarily unique).")] get; [JetBrains.Annotations.CanBeNullAttribute] set; }
        /// <summary>
        /// Any combination of UAApplicationTypes bits can be assigned, for example 3 for
        /// ClientOrServer or 5 for Server together with DiscoveryServer.
        /// </summary>
        UAApplicationTypes ApplicationType { [System.ComponentModel.Description("The type of application.")] get; set; }
        [JetBrains.Annotations.NotNullAttribute]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string ApplicationUriString { [System.ComponentModel.Description("A unique identifier for the application instance.")] get; [JetBrains.Annotations.CanBeNullAttribute] set; }
        [JetBrains.Annotations.NotNullAttribute]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string DiscoveryProfileUriString { [System.ComponentModel.Description("A URI that identifies the discovery profile supported by the URLs provided.")] get; [JetBrains.Annotations.CanBeNullAttribute] set; }
        [JetBrains.Annotations.NotNullAttribute]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string DiscoveryUriString { [System.ComponentModel.Description("The URL that can be used to reach the application, using discovery.")] get; [JetBrains.Annotations.CanBeNullAttribute] set; }
        [JetBrains.Annotations.NotNullAttribute]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string GatewayServerUriString { [System.ComponentModel.Description("The URI of the Gateway Server.")] get; [JetBrains.Annotations.CanBeNullAttribute] set; }
        /// <summary>
        /// No setter: a client cannot mark an element as a valid server directly through this
        /// interface.
        /// </summary>
        bool IsValidServer { [System.ComponentModel.Description("Determines whether this application element describes a valid server application.")] get; }
        [JetBrains.Annotations.NotNullAttribute]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string ProductUriString { [System.ComponentModel.Description("A unique identifier for the product.")] get; [JetBrains.Annotations.CanBeNullAttribute] set; }

        /// <summary>
        /// Takes no arguments and is annotated never to return null, so callers can use the
        /// resulting descriptor without a null check.
        /// </summary>
        [System.ComponentModel.Description("Converts an application element returned by discovery to an endpoint descriptor.")]
        [JetBrains.Annotations.NotNullAttribute]
        UAEndpointDescriptor ToUAEndpointDescriptor();

    }

    #endregion

    #region Interface _UAApplicationElementCollection

    /// <summary>
    /// The KeyedCollection attribute declares string keys and UAApplicationElement items, and
    /// AllowWiderInputs matches Add taking object. Add has no key argument, so each element's key
    /// must come from the element itself. Lookups by key use strings.
    /// </summary>
    [System.CLSCompliant(false), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [System.Runtime.InteropServices.Guid("77CE0F30-375B-4F26-A772-DB53BDEE0C60")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [BriviNex.BaseLib.Annotations.KeyedCollection(typeof(string), typeof(UAApplicationElement))]
    [BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Collection, AllowWiderInputs = true)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [System.ComponentModel.Description("A collection of application elements (typically servers), keyed by their discovery URLs.")]
    public interface _UAApplicationElementCollection {

        /// <summary>
        /// The indexer is get-only, so replacing an element means calling Remove with its key and
        /// then Add. The key may be null per its annotation, while the result is annotated
        /// non-null.
        /// </summary>
        [JetBrains.Annotations.NotNullAttribute]
        UAApplicationElement this[[JetBrains.Annotations.CanBeNullAttribute] string key] { [System.ComponentModel.Description("Gets the element with the specified key.")] get; }
        int Count { [System.ComponentModel.Description("Gets the number of elements actually contained in the collection.")] get; }
        /// <summary>
        /// A non-generic IEnumerator is exported to COM as IEnumVARIANT, which lets automation
        /// clients walk the collection with For Each.
        /// </summary>
        [JetBrains.Annotations.NotNullAttribute]
        [System.ComponentModel.Description("Returns an enumerator that iterates through a collection.")]
        System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// The item is passed as object and must not be null, so COM callers pass the element as a
        /// variant.
        /// </summary>
        [System.ComponentModel.Description("Adds an object to the end of the collection.")]
        void Add(
            [JetBrains.Annotations.NotNullAttribute] object item);
        [System.ComponentModel.Description("Removes all elements from the collection.")]
        void Clear();
        /// <summary>
        /// Contains and Remove look elements up by key string rather than by element, unlike Add.
        /// Remove reports through its bool result whether a matching element was found and removed.
        /// </summary>
        [System.ComponentModel.Description("Determines whether the collection contains an element with the specified key.")]
        bool Contains(
            [JetBrains.Annotations.CanBeNullAttribute] string key);
        [System.ComponentModel.Description("Removes the element with the specified key from the collection.")]
        bool Remove(
            [JetBrains.Annotations.CanBeNullAttribute] string key);

    }

    #endregion

}

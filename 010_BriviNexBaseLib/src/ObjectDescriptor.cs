/*
 * Re-declares Uri and UrlString with this type's designer, test and serialization attributes, and
 * both forward every read and write straight to the base members. Uri is excluded from XML and
 * data-contract serialization, so the URL travels only as UrlString.
 */
namespace BriviNex.BaseLib
{
    partial class ObjectDescriptor
    {
        #region Public Properties

        /// <exclude/>
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        [JetBrains.Annotations.CanBeNull]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability",
            "CA1903:UseOnlyApiFromTargetedFramework",
            MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        [System.ComponentModel.Category("URI Builder")]
        [System.ComponentModel.Description("Gets or sets the Uri instance for this resource descriptor.")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.
            Hidden)]
        public new System.Uri Uri
        {
            get
            {
                return base.Uri;
            }
            set
            {
                // OnPropertyChanged reacts only to the name "Uri", so the machine name, ProgID and
                // CLSID string follow a write here only if the base raises that event.
                base.Uri = value;
            }
        }

        /// <exclude/>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        [System.ComponentModel.Description("A URL string of the resource.")]
        [BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires",
            MessageId = "0#")]
        [System.ComponentModel.DefaultValue(ObjectDescriptor.DefaultUrlString)]
        [BriviNex.BaseLib.Testing.ValidValues(typeof(string))]
        [BriviNex.BaseLib.Testing.ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        public new string UrlString
        {
            get
            {
                BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();

                return base.UrlString;
            }
            set
            {
                // Null is rejected here before the base sees it; the default "dcom:" is the exact
                // text IsNull compares UrlString against.
                BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value, "value");
                base.UrlString = value;
            }
        }

        #endregion
    }
}

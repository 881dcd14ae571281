using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Network;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.DataAccess.AddressSpace;

namespace BriviNex.EasyOpc.Forms.Browsing
{
    /// <summary>
    /// Contains an OPC "Classic" user browse element, i.a. all available information obtained about a node.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [CLSCompliant(true)]
    [ComDefaultInterface(typeof(_OpcBrowseNodeElement))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5C0D47E7-60F9-4E2B-8714-9D1BC9E656D8")]
    [Description("Contains an OPC \"Classic\" user browse element, i.a. all available information obtained about a node.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
#if MONO
#else
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
#endif
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(OpcBrowseNodeElement))]
    [Instances("BriviNex.EasyOpcClassicFactory.Forms.Browsing.OpcBrowseNodeElementInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Annotations.Designable]
    public class OpcBrowseNodeElement : _OpcBrowseNodeElement
    {
        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public OpcBrowseNodeElement()
            : this(null, null, null, null, null, null, null, null, null)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="computerElement">The computer.</param>
        /// <param name="serverElement">The server.</param>
        /// <param name="daNodeElement">The OPC DA node (address-space branch or leaf).</param>
        /// <param name="daPropertyElement">The OPC DA property.</param>
        /// <param name="aeCategoryElement">The OPC AE category.</param>
        /// <param name="aeAttributeElement">The OPC AE attribute.</param>
        /// <param name="aeConditionElement">The OPC AE condition.</param>
        /// <param name="aeSubconditionElement">The OPC AE subcondition.</param>
        /// <param name="aeNodeElement">The OPC AE node (area or source).</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ae")]
        public OpcBrowseNodeElement([CanBeNull] ComputerElement computerElement,
            [CanBeNull] ServerElement serverElement,
            [CanBeNull] DANodeElement daNodeElement, [CanBeNull] DAPropertyElement daPropertyElement,
            [CanBeNull] AECategoryElement aeCategoryElement, [CanBeNull] AEAttributeElement aeAttributeElement,
            [CanBeNull] AEConditionElement aeConditionElement, [CanBeNull] AESubconditionElement aeSubconditionElement,
            [CanBeNull] AENodeElement aeNodeElement)
        {
            ComputerElement = computerElement;
            ServerElement = serverElement;

            DANodeElement = daNodeElement;
            DAPropertyElement = daPropertyElement;

            AECategoryElement = aeCategoryElement;
            AEAttributeElement = aeAttributeElement;
            AEConditionElement = aeConditionElement;
            AESubconditionElement = aeSubconditionElement;
            AENodeElement = aeNodeElement;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="browseNodeElement">The element to copy.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public OpcBrowseNodeElement([NotNull] OpcBrowseNodeElement browseNodeElement)
            : this(browseNodeElement.ComputerElement, browseNodeElement.ServerElement,
                browseNodeElement.DANodeElement, browseNodeElement.DAPropertyElement,
                browseNodeElement.AECategoryElement, browseNodeElement.AEAttributeElement,
                browseNodeElement.AEConditionElement, browseNodeElement.AESubconditionElement,
                browseNodeElement.AENodeElement)
        {
        }

        #endregion

        #region Fields

        /// <summary>
        /// Default value - intended for use in serialization.
        /// </summary>
        [NotNull]
        public static OpcBrowseNodeElement Default
        {
            get { return new OpcBrowseNodeElement(); }
        }

        #endregion

        #region Overloaded operators

        public static bool operator ==([CanBeNull] OpcBrowseNodeElement left, [CanBeNull] OpcBrowseNodeElement right)
        {
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] OpcBrowseNodeElement left, [CanBeNull] OpcBrowseNodeElement right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region "Computer" related

        private ComputerElement _computerElement;

        /// <summary>
        /// Contains information gathered about a computer.
        /// </summary>
        [Description("Contains information gathered about a computer.")]
        [ValidValue]
        [DefaultValue(null)]
        [ValidValues(typeof(ComputerElement))]
        [ValidValues("BriviNex.BaseLibFactory.Network.ComputerElementInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(true)]
        public ComputerElement ComputerElement
        {
            get { return _computerElement; }
            set { _computerElement = value; }
        }

        #endregion

        #region "Server" related

        private ServerElement _serverElement;

        /// <summary>
        /// Contains information gathered about an OPC server.
        /// </summary>
        [Description("Contains information gathered about an OPC server.")]
        [ValidValue]
        [DefaultValue(null)]
        [ValidValues("BriviNex.EasyOpcClassicFactory.ServerElementInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(true)]
        public ServerElement ServerElement
        {
            get { return _serverElement; }
            set { _serverElement = value; }
        }

        #endregion

        #region "Address Space" related

        private DANodeElement _daNodeElement;

        /// <summary>
        /// Contains information gathered about an OPC node (branch or leaf in OPC server's address space).
        /// </summary>
        [Description("Contains information gathered about an OPC node (branch or leaf in OPC server's address space).")]
        [ValidValue]
        [DefaultValue(null)]
        [ValidValues(typeof(DANodeElement))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.AddressSpace.DANodeElementInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(true)]
        public DANodeElement DANodeElement
        {
            get { return _daNodeElement; }
            set { _daNodeElement = value; }
        }

        #endregion

        #region "OPC DA properties" related

        private DAPropertyElement _daPropertyElement;

        /// <summary>
        /// Contains information gathered about an OPC property.
        /// </summary>
        [Description("Contains information gathered about an OPC property.")]
        [ValidValue]
        [DefaultValue(null)]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.AddressSpace.DAPropertyElementInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(true)]
        public DAPropertyElement DAPropertyElement
        {
            get { return _daPropertyElement; }
            set { _daPropertyElement = value; }
        }
        #endregion

        #region "AECategory" related

        private AECategoryElement _aeCategoryElement;

        /// <summary>
        /// Contains information gathered about an OPC event category.
        /// </summary>
        [Description("Contains information gathered about an OPC event category.")]
        [ValidValue]
        [DefaultValue(null)]
        [ValidValues("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.AddressSpace.AECategoryElementInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(true)]
        public AECategoryElement AECategoryElement
        {
            get { return _aeCategoryElement; }
            set { _aeCategoryElement = value; }
        }

        #endregion

        #region "AEAttribute" related

        private AEAttributeElement _aeAttributeElement;

        /// <summary>
        /// Contains information gathered about an OPC event attribute.
        /// </summary>
        [Description("Contains information gathered about an OPC event attribute.")]
        [ValidValue]
        [DefaultValue(null)]
        [ValidValues("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.AddressSpace.AEAttributeElementInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(true)]
        public AEAttributeElement AEAttributeElement
        {
            get { return _aeAttributeElement; }
            set { _aeAttributeElement = value; }
        }

        #endregion

        #region "AECondition" related

        private AEConditionElement _aeConditionElement;

        /// <summary>
        /// Contains information gathered about an OPC event condition.
        /// </summary>
        [Description("Contains information gathered about an OPC event condition.")]
        [ValidValue]
        [DefaultValue(null)]
        [ValidValues("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.AddressSpace.AEConditionElementInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(true)]
        public AEConditionElement AEConditionElement
        {
            get { return _aeConditionElement; }
            set { _aeConditionElement = value; }
        }

        #endregion

        #region "AESubcondition" related

        private AESubconditionElement _aeSubconditionElement;

        /// <summary>
        /// Contains information about an OPC event subcondition.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [Description("Contains information about an OPC event subcondition.")]
        [ValidValue]
        [DefaultValue(null)]
        [ValidValues("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.AddressSpace.AESubconditionElementInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(true)]
        public AESubconditionElement AESubconditionElement
        {
            get { return _aeSubconditionElement; }
            set { _aeSubconditionElement = value; }
        }

        #endregion

        #region "AENode" related

        private AENodeElement _aeNodeElement;

        /// <summary>
        /// Contains information gathered about an OPC node (area or source in OPC event server's area space).
        /// </summary>
        [Description("Contains information gathered about an OPC node (area or source in OPC event server's area space).")]
        [ValidValue]
        [DefaultValue(null)]
        [ValidValues(typeof(AENodeElement))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.AddressSpace.AENodeElementInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(true)]
        public AENodeElement AENodeElement
        {
            get { return _aeNodeElement; }
            set { _aeNodeElement = value; }
        }

        #endregion

        /// <summary>
        /// Defines value equality for the object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals((OpcBrowseNodeElement)obj);
        }

        /// <summary>
        /// Returns a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int result = ComputerElement != null ? ComputerElement.GetHashCode() : 0;
                result = (result * 397) ^ (ServerElement != null ? ServerElement.GetHashCode() : 0);

                result = (result * 397) ^ (DANodeElement != null ? DANodeElement.GetHashCode() : 0);
                result = (result * 397) ^ (DAPropertyElement != null ? DAPropertyElement.GetHashCode() : 0);

                result = (result * 397) ^ (AECategoryElement != null ? AECategoryElement.GetHashCode() : 0);
                result = (result * 397) ^ (AEAttributeElement != null ? AEAttributeElement.GetHashCode() : 0);
                result = (result * 397) ^ (AEConditionElement != null ? AEConditionElement.GetHashCode() : 0);
                result = (result * 397) ^ (AESubconditionElement != null ? AESubconditionElement.GetHashCode() : 0);
                result = (result * 397) ^ (AENodeElement != null ? AENodeElement.GetHashCode() : 0);
                return result;
            }
        }

        string _OpcBrowseNodeElement.DisplayString
        {
            get
            {
                return ToString();
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] OpcBrowseNodeElement other)
        {
            if (other == null)
                throw new ArgumentNullException("other");
            return Equals(ComputerElement, other.ComputerElement) &&
                   Equals(ServerElement, other.ServerElement) &&
                   Equals(DANodeElement, other.DANodeElement) && Equals(DAPropertyElement, other.DAPropertyElement) &&
                   Equals(AECategoryElement, other.AECategoryElement) &&
                   Equals(AEAttributeElement, other.AEAttributeElement) &&
                   Equals(AEConditionElement, other.AEConditionElement) &&
                   Equals(AESubconditionElement, other.AESubconditionElement) &&
                   Equals(AENodeElement, other.AENodeElement);
        }

        Type _OpcBrowseNodeElement.GetType()
        {
            return GetType();
        }
    }
}

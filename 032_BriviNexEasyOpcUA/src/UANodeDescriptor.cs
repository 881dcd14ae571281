/*
 * Holds UANodeDescriptor's state: a browse path, a node ID, and a flag telling the NodeId setter
 * whether a change handler is already attached to the current node ID. Each setter swaps the
 * stored object and calls OnPropertyChanged only when the new value differs by its type's !=
 * operator. The NodeId setter also moves the change handler from the old node ID to the new one.
 * HasBrowsePath, HasNodeId and IsNull read the parts' own IsNull, while the PropertyChanged event
 * keeps its handler list in a non-serialized field updated by compare-and-exchange loops.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    #region Class UANodeDescriptor

    // ReSharper disable RedundantNameQualifier
    // ReSharper disable RedundantUsingDirective
    /// <summary>Contains information necessary to identify a node in OPC address space.</summary>
    [CLSCompliant(true)]
    [Serializable]
    [Description("Contains information necessary to identify a node in OPC address space.")]
    [TypeConverter(typeof(UANodeDescriptorConverter))]
    [Editor("BriviNex.EasyOpc.UA.Design.UANodeDescriptorEditor, BriviNex.EasyOpcUADesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UANodeDescriptor))]
    [Guid("90BFBFFE-2E2A-4B09-818F-2994AFBEBA63")]
    [Designable]
    [Instances("BriviNex.EasyOpcUAFactory.UANodeDescriptorInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UANodeDescriptor))]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class UANodeDescriptor : _UANodeDescriptor, INotifyPropertyChanged
    {
        #region Fields

        // Kept non-null by the object invariant; it is replaced only through BrowsePath or the
        // constructors.
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UABrowsePath _browsePath;

        // True once a constructor or the deserialization callback has attached
        // NodeIdOnPropertyChanged to _nodeId; the NodeId setter unhooks and rehooks the handler
        // only while this is true.
        private bool _constructed;

        // Carries the NodeIdOnPropertyChanged subscription while _constructed is true.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private UANodeId _nodeId;

        #endregion

        #region Properties

        /// <summary>Specifies the browse path for the OPC-UA node.</summary>
        [Description("Specifies the browse path for the OPC-UA node.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [InvalidValue((string) null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UABrowsePathInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(UABrowsePath))]
        public UABrowsePath BrowsePath
        {
            get { return _browsePath; }
            // The old value is kept so that the notification fires only on a real change, as
            // decided by UABrowsePath's != operator.
            set
            {
                UABrowsePath oldValue = _browsePath;
                _browsePath = value;
                if (_browsePath != oldValue)
                    OnPropertyChanged("BrowsePath");
            }
        }

        /// <summary>A node Id. Stores an identifier for a node in a server's address space, together with a complete namespace URI.</summary>
        [Description("A node Id. Stores an identifier for a node in a server's address space, together with a complete namespace URI.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [InvalidValue((string) null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UANodeIdInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(UANodeId))]
        public UANodeId NodeId
        {
            get { return _nodeId; }
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            set
            {
                UANodeId oldValue = _nodeId;
                // Unhooks before replacing, so the old node ID no longer holds this descriptor's
                // handler. The step is skipped on an object created without a constructor, before
                // its deserialization callback has attached a handler.
                if (_constructed)
                    _nodeId.PropertyChanged -= NodeIdOnPropertyChanged;
                _nodeId = value;
                // The handler follows the new node ID, so the subscription always sits on whatever
                // _nodeId currently holds.
                if (_constructed)
                    _nodeId.PropertyChanged += NodeIdOnPropertyChanged;
                // Reads through the property getter, so this compares the new value with the old
                // one using UANodeId's != operator.
                if (NodeId != oldValue)
                    OnPropertyChanged("NodeId");
            }
        }

    /// <summary>Determines whether there is a non-null browse path in the descriptor.</summary>
    [XmlIgnore]
    [Category("Classification")]
    [DefaultValue(false)]
    [Description("Determines whether there is a non-null browse path in the descriptor.")]
    public bool HasBrowsePath
    {
      // Delegates to the browse path's own IsNull; no separate flag is stored.
      get { return (! BrowsePath.IsNull); }
    }

    /// <summary>Determines whether there is a non-null node ID in the descriptor.</summary>
    [XmlIgnore]
    [Category("Classification")]
    [DefaultValue(false)]
    [Description("Determines whether there is a non-null node ID in the descriptor.")]
    public bool HasNodeId
    {
      get { return (! NodeId.IsNull); }
    }

    /// <summary>Determines whether the node descriptor is null, i.e. specifies neither node ID nor a browse path.</summary>
    [XmlIgnore]
    [Category("Classification")]
    [DefaultValue(true)]
    [Description("Determines whether the node descriptor is null, i.e. specifies neither node ID nor a browse path.")]
    public bool IsNull
    {
      // True only when both parts report IsNull; for example, a non-null node ID combined with a
      // null browse path gives false.
      get { return (! HasBrowsePath) && (! HasNodeId); }
    }

        #endregion

    #region INotifyPropertyChanged Members

    // Marked NonSerialized, so subscribers are not written out and a deserialized descriptor
    // starts with none.
    [field: NonSerialized]
    private PropertyChangedEventHandler _propertyChanged;

    [Browsable(false)]
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
    {
      add
      {
        // Adds without a lock. It reads the current list, combines it with the new handler, and
        // publishes the result only if the field still holds what was read; otherwise
        // CompareExchange returns the newer list and the loop retries from it. Example: threads A
        // and B both read list L. A stores L+a. B's exchange then finds L+a instead of L and
        // fails, so B retries from L+a and stores L+a+b.
        PropertyChangedEventHandler originalHandler;
        PropertyChangedEventHandler comparedHandler = _propertyChanged;
        do
        {
          originalHandler = comparedHandler;
          var newHandler = (PropertyChangedEventHandler) Delegate.Combine(originalHandler, value);
          comparedHandler = Interlocked.CompareExchange(ref _propertyChanged, newHandler, originalHandler);
        } while ((object) comparedHandler != (object) originalHandler);
      }
      remove
      {
        // Uses the same retry loop with Delegate.Remove. Removing a handler that is not in the
        // list returns the list unchanged, so the exchange succeeds on the first pass.
        PropertyChangedEventHandler originalHandler;
        PropertyChangedEventHandler comparedHandler = _propertyChanged;
        do
        {
          originalHandler = comparedHandler;
          var newHandler = (PropertyChangedEventHandler) Delegate.Remove(originalHandler, value);
          comparedHandler = Interlocked.CompareExchange(ref _propertyChanged, newHandler, originalHandler);
        } while ((object) comparedHandler != (object) originalHandler);
      }
    }

    #endregion
  }

  #endregion
}

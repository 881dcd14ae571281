#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using BriviNex.BaseLib.Diagnostics.Contracts;

using JetBrains.Annotations;

#endregion

namespace BriviNex.BaseLib.ComponentModel
{
/// <summary>
/// Adapts a dictionary (an <see cref="IDictionary"/> object) so that it is possible to display it in a PropertyGrid.
/// </summary>
[ComVisible(false)]
public partial class DictionaryPropertyGridAdapter : ICustomTypeDescriptor
{
    /// <summary>
    /// Gets or sets a value indicating whether the items in the adapted dictionary are read-only.
    /// </summary>
    public bool ReadOnly { get; set; }

    /// <summary>
    /// Initializes the object with a dictionary (an <see cref="IDictionary"/> object) that will be adapted for display in a PropertyGrid.
    /// </summary>
    /// <param name="dictionary">  </param>
    public DictionaryPropertyGridAdapter([NotNull] IDictionary dictionary)
    {
        ContractUtils.RequiresNotNull(dictionary, "dictionary");
        // The reference is kept as is, so changes reach the caller's dictionary and its changes
        // show here.
        _dictionary = dictionary;
    }
    #region ICustomTypeDescriptor methods

    /// <summary>
    /// Gets the _dictionary _object.
    /// </summary>
    [NotNull]
    private readonly IDictionary _dictionary;

    /// <summary>
    /// Returns a string representing the name for this object instance.
    /// </summary>
    public string GetComponentName()
    {
        // Default. Maybe there is a more suitable value here.
        return TypeDescriptor.GetComponentName(this, true);
    }

    /// <summary>
    /// Returns the default event for this object instance.
    /// </summary>
    public EventDescriptor GetDefaultEvent()
    {
        // Passing true stops TypeDescriptor from calling back into this ICustomTypeDescriptor,
        // which would otherwise recurse. The other TypeDescriptor calls here pass true for the
        // same reason.
        return TypeDescriptor.GetDefaultEvent(this, true);
    }

    /// <summary>
    /// Returns a string representing the class name for this object instance.
    /// </summary>
    public string GetClassName()
    {
        // Default. Maybe there is a more suitable value here.
        return TypeDescriptor.GetClassName(this, true);
    }

    /// <summary>
    /// Returns a collection of custom events for this instance of a component by using the event description filter attributes identified by attributes.
    /// </summary>
    /// <param name="attributes"> An array of type Attribute that is used as a filter. </param>
    [CanBeNull]
    public EventDescriptorCollection GetEvents([CanBeNull] Attribute[] attributes)
    {
        return TypeDescriptor.GetEvents(this, attributes, true);
    }

    /// <summary>
    /// Returns a collection of custom events for this instance of a component.
    /// </summary>
    [CanBeNull]
    EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
    {
        return TypeDescriptor.GetEvents(this, true);
    }

    /// <summary>
    /// Gets the type converter for this object instance.
    /// </summary>
    public TypeConverter GetConverter()
    {
        return TypeDescriptor.GetConverter(this, true);
    }


    /// <summary>
    /// Returns an object that contains the property described by the property descriptor.
    /// </summary>
    /// <param name="pd"> </param>
    [CanBeNull]
    public object GetPropertyOwner([CanBeNull] PropertyDescriptor pd)
    {
        // Every property is owned by the dictionary, not by the adapter, so edits in the grid act
        // on the dictionary's entries. The pd argument is ignored.
        return _dictionary;
    }

    /// <summary>
    /// Returns a collection of attributes for this object instance. This cannot be overridden.
    /// </summary>
    [CanBeNull]
    public AttributeCollection GetAttributes()
    {
        return TypeDescriptor.GetAttributes(this, true);
    }

    /// <summary>
    /// Gets an editor of the specified type for the object instance when given the editor base type.
    /// </summary>
    /// <param name="editorBaseType"> </param>
    [CanBeNull]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
    public object GetEditor(Type editorBaseType)
    {
        return TypeDescriptor.GetEditor(this, editorBaseType, true);
    }

    /// <summary>
    /// Returns the property descriptor for the default property for the object instance.
    /// This has default implementation meaning null.
    /// </summary>
    public PropertyDescriptor GetDefaultProperty()
    {
        // With no default property, the grid selects none initially.
        return null;
    }

    /// <summary>
    /// Returns a collection of properties for the object instance. By default does not filter the properties.
    /// </summary>
    [CanBeNull]
    PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
    {
        // An empty attribute array means no filter applies.
        return ((ICustomTypeDescriptor)this).GetProperties(new Attribute[0]);
    }

    /// <summary>
    /// Object invariant
    /// </summary>
    [ContractInvariantMethod]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
        Contract.Invariant(_dictionary != null);
    }
    #endregion
}
}

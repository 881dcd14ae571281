using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using JetBrains.Annotations;


namespace BriviNex.BaseLib.Presentation.Design.ComponentModel
{

/// <summary>
/// Class providing context information about type.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1010:CollectionsShouldImplementGenericInterface", Justification = "This type does not represent a collection.")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "OK.")]
class EditorTypeDescriptorContext : ITypeDescriptorContext
{

    [CanBeNull]
    private readonly IReferenceService _referenceService;
    [CanBeNull]
    private readonly IDesignerHost _designerHost;


    /// <summary>
    /// Every argument may be null. The context offers no container and raises no change
    /// notifications.
    /// </summary>
    public EditorTypeDescriptorContext([CanBeNull] PropertyDescriptor propertyDescriptor, [CanBeNull] object instance,
        [CanBeNull] IReferenceService referenceService, [CanBeNull] IDesignerHost designerHost)
    {
        // PropertyDescriptor and Instance are fixed here and never change; Container is always
        // null.
        PropertyDescriptor = propertyDescriptor;
        Instance = instance;
        _referenceService = referenceService;
        _designerHost = designerHost;
    }



    /// <summary>
    /// The container representing this System.ComponentModel.ITypeDescriptorContext.
    ///  </summary>
    [CanBeNull]
    public IContainer Container => null;

    /// <summary>
    /// Gets the object that is connected with this type descriptor request.
    /// </summary>
    /// <value>The object that invokes the method on the System.ComponentModel.TypeDescriptor.
    /// This parameter is null if you do not pass an object when you request a System.ComponentModel.TypeConverter,
    /// System.ComponentModel.EventDescriptorCollection, or System.ComponentModel.PropertyDescriptorCollection.
    /// </value>
    [CanBeNull]
    public object Instance { get; }
            
    /// <summary>
    /// Gets the System.ComponentModel.PropertyDescriptor that is associated with the given context item.
    /// </summary>
    /// <value>The System.ComponentModel.PropertyDescriptor that describes the given context item.</value>
    public PropertyDescriptor PropertyDescriptor { get; }


    /// <summary>
    /// Gets the requested service, if it is available
    /// </summary>
    /// <param name="serviceType">The System.Type of service to get.</param>
    /// <returns>An instance of the service, if the service type is found; otherwise, null.</returns>
    [CanBeNull]
    public object GetService([NotNull] Type serviceType)
    {
        // Only these two services are exposed, matched by exact type. Any other type, including
        // IComponentChangeService, yields null.
        if (serviceType == typeof(IReferenceService))
            return _referenceService;

        if (serviceType == typeof(IDesignerHost))
            return _designerHost;

        return null;
    }

    /// <summary>
    /// Raises the notification that the value of the object changed.
    /// </summary>
    public void OnComponentChanged()
    {
    }

    /// <summary>
    /// Raises the notification that the value of the object is changing.
    /// </summary>
    /// <returns>
    /// true if this object can raise the System.ComponentModel.Design.IComponentChangeService.ComponentChanging
    /// event; false if this object cannot raise the event.This method always returns true.
    /// </returns>
    public bool OnComponentChanging()
    {
        // Always true, so editors go ahead with the edit. OnComponentChanged does nothing, so no
        // one is notified before or after the change.
        return true;
    }


}


}

using System;
using System.ComponentModel;
using JetBrains.Annotations;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal.Utilities;


namespace BriviNex.BaseLib.Presentation.Design.ComponentModel
{

/// <summary>
/// Class providing site for reference component.
/// </summary>
class ReferenceSite : ISite, INamedReference
{

    #region Construction
    /// <summary>
    /// A site that carries only a name. It has no component, no container and no services.
    /// </summary>
    public ReferenceSite([NotNull] string name)
    {
        Name = name;
    }
    #endregion


    #region Public Properties

    /// <summary>
    /// Gets the component in this site.
    /// </summary>
    /// <value><see langword="null" /> always.</value>
    [CanBeNull]
    public IComponent Component => null;

    /// <summary>
    /// Gets the <see cref="T:System.ComponentModel.IContainer" /> for the component.
    /// </summary>
    /// <value><see langword="null" /> always.</value>
    public IContainer Container => null;

    /// <summary>
    /// Gets a value indicating whether the component is currently in design mode.
    /// </summary>
    /// <value>true if the component is in design mode; false otherwise.</value>
    /// <remarks>Implementation delegates to <see cref="NameScopeHelper.IsDesignMode"/>.</remarks>
    public bool DesignMode => NameScopeHelper.IsDesignMode();

    /// <summary>
    /// Gets or sets the name of the component.
    /// </summary>
    /// <value>The name for this site or <see langword="null" /> if the component does not have a name.</value>
    [CanBeNull]
    public string Name { get; set; }
    #endregion


    #region Public Methods

    /// <summary>
    /// Retrieves the specified service.
    /// </summary>
    /// <param name="serviceType">The <see cref="Type" /> instance representing the type of service to retrieve.</param>
    /// <returns><see langword="null" /> always.</returns>
    [CanBeNull]
    public object GetService([NotNull] Type serviceType)
    {
        return null;
    }

    #endregion

    #region INamedReference Members

        public object GetCurrentReference()
        {
            // Holds no object, so CloneValue finds no clone through this reference and returns it
            // unchanged.
            return null;
        }

        public string GetReferenceName()
        {
            // A null Name yields an empty string rather than null.
            return Name ?? "";
        }

        #endregion
}

}

/*
 * Pairs a property name with the behavior flags that PresentationAdjustmentUtilities applies to
 * that property. Both are fixed at construction, and entries are registered per class through
 * PresentationAdjustment.AddProperty.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics;


namespace BriviNex.BaseLib.Presentation.Design.ComponentModel
{
/// <summary>
/// Property adjustment.
/// </summary>
[ComVisible(false)]
public class PropertyAdjustment
{

    #region Construction
    /// <summary>
    /// A behaviors value of None is accepted, but AdjustObject and GetObjectsForCloneName then skip
    /// the property.
    /// </summary>
    public PropertyAdjustment([NotNull] string name, PropertyBehaviors behaviors)
    {
        Always.RequiresNotNull(name, nameof(name));

        Name = name;
        Behaviors = behaviors;
    }
    #endregion


    #region Public Properties

    [NotNull]
    [Description("Specifies property name.")]
    public string Name { [Pure] get; }

    [DefaultValue(0)]
    [Description("Specifies property behaviors.")]
    public PropertyBehaviors Behaviors { [Pure] get; }
    #endregion


    /// <summary>
    /// By the TypeDescriptor ShouldSerialize convention, returning true means designers always
    /// serialize Name.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Code contracts.")]
    private bool ShouldSerializeName()
    {
        return true;
    }


    [UsedImplicitly]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Code contracts.")]
    private void ObjectInvariant()
    {
    }

}

}

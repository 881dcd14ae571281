#region Using Directives

using JetBrains.Annotations;

using BriviNex.BaseLib.Design;

#endregion

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.UA.Design
{
    /// <summary>
    /// <see cref="UITypeEditor"/> for <see cref="UADataChangeFilter"/> objects.
    /// </summary>

    public class UADataChangeFilterCreateOrRemoveEditor : CreateOrRemoveObjectEditor
    {
        /// <summary>
        /// When overridden in a derived class, instantiates a new object of an appropriate type.
        /// </summary>
        /// <returns>
        /// The object reference to an object of an appropriate type.
        /// </returns>

        [NotNull]
        protected override object CreateEditObject()
        {
            // A newly created filter always starts with the StatusValue trigger.
            return new UADataChangeFilter(UADataChangeTrigger.StatusValue);
        }

        /// <summary>
        /// Determines whether the referenced object is of the type handled by this editor.
        /// </summary>
        /// <param name="value">The referenced object.</param>

        protected override bool IsEditObject(object value)
        {
            // Null and values of any other type return false.
            return value is UADataChangeFilter;
        }
    }
}

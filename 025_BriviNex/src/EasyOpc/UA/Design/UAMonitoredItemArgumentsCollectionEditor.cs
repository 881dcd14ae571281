#region Using Directives

using System.Diagnostics.CodeAnalysis;
using System.Linq;

using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Forms;

using BriviNex.EasyOpc.UA.OperationModel;

#endregion

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.UA.Design
{
    /// <summary>
    /// A collection editor for <see cref="UAMonitoredItemArgumentsCollection"/> objects.
    /// </summary>

    public class UAMonitoredItemArgumentsCollectionEditor : CollectionEditor2
    {
        /// <summary>
        /// Constructs a new object.
        /// </summary>

        public UAMonitoredItemArgumentsCollectionEditor() : base(typeof(UAMonitoredItemArgumentsCollection))
        {
            SizeFactor = SizeFactors.Large;
            // The order of monitored items is not user-editable in this editor.
            SupportOrdering = false;
        }

        /// <summary>
        /// Sets the specified array of objects as the items of the edited collection.
        /// </summary>
        /// <param name="editValue">
        /// The collection object or instance of <see cref="CollectionBase"/> to
        /// set the items in, or <b>null</b> to create a new instance of the collection.
        /// </param>

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        protected override object SetItems(object editValue, object[] value)
        {
            // An existing collection is refilled in place and the same instance returned. Anything
            // else falls back to the base behavior.
            UAMonitoredItemArgumentsCollection result = editValue as UAMonitoredItemArgumentsCollection;
            if (result != null)
            {
                result.Clear();
                // Every item must be UAMonitoredItemArguments. Otherwise Cast throws
                // InvalidCastException while AddRange enumerates, after Clear has already run.
                result.AddRange(value.Cast<UAMonitoredItemArguments>());
                return editValue;
            }

            return base.SetItems(editValue, value);
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Drawing = System.Drawing;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.ObjectModel;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.OperationModel
{
    /// <summary>
    /// Represents a collection of <see cref="UAMonitoredItemArguments"/> objects.
    /// </summary>
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [Designable]
    [Editor("BriviNex.EasyOpc.UA.Design.UAMonitoredItemArgumentsCollectionEditor, BriviNex.EasyOpcUADesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(Drawing.Design.UITypeEditor))]
    [Serializable]
    public class UAMonitoredItemArgumentsCollection : ObservableRangeCollection<UAMonitoredItemArguments>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UAMonitoredItemArgumentsCollection"/> class.
        /// </summary>
        public UAMonitoredItemArgumentsCollection()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAMonitoredItemArgumentsCollection"/> class
        /// that contains elements copied from the specified list.
        /// </summary>
        /// <param name="list">The list whose elements are copied to the new list.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="list"/> is <b>null</b> (<b>Nothing</b> in Visual Basic).</exception>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public UAMonitoredItemArgumentsCollection([NotNull] List<UAMonitoredItemArguments> list)
            : base(list)
        {
            // Runs after the base constructor has already copied the list.
            ContractUtils.RequiresNotNull(list, nameof(list));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAMonitoredItemArgumentsCollection"/> class
        /// that contains elements copied from the specified collection and has sufficient capacity
        /// to accommodate the number of elements copied.
        /// </summary>
        /// <param name="collection">The collection whose elements are copied to the new list.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="collection"/> is <b>null</b> (<b>Nothing</b> in Visual Basic).</exception>
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Collections.ObjectModel.ObservableCollection`1<BriviNex.EasyOpc.UA.UAMonitoredItemArguments>.#.ctor(System.Collections.Generic.IEnumerable`1<BriviNex.EasyOpc.UA.UAMonitoredItemArguments>)")]
        public UAMonitoredItemArgumentsCollection([NotNull] IEnumerable<UAMonitoredItemArguments> collection)
            : base(collection)
        {
            // Checked after base(collection) has already enumerated it, so a null argument fails
            // in the base constructor first.
            ContractUtils.RequiresNotNull(collection, nameof(collection));
        }
    }
}

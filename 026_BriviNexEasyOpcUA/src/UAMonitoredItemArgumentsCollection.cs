using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.ObjectModel;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Collection of <see cref="UAMonitoredItemArguments"/> objects.
    /// </summary>
    [Serializable]
    public class UAMonitoredItemArgumentsCollection : ObservableRangeCollection<UAMonitoredItemArguments>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="UAMonitoredItemArgumentsCollection"/> class.
        /// </summary>
        public UAMonitoredItemArgumentsCollection()
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="UAMonitoredItemArgumentsCollection"/> class,
        /// from a specified collection to wrap.
        /// </summary>
        /// <param name="list">Collection to wrap.</param>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public UAMonitoredItemArgumentsCollection([NotNull] System.Collections.Generic.List<UAMonitoredItemArguments> list)
            : base(list)
        {
            // The base constructor runs before this check, so a null list reaches the base class
            // first; this check still documents and enforces the contract.
            Requires.NotNull(list, nameof(list));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="UAMonitoredItemArgumentsCollection"/> class,
        /// with the specified enumerable initial content.
        /// </summary>
        /// <param name="collection">Initial content.</param>
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework",
            MessageId = "System.Collections.ObjectModel.ObservableCollection`1<BriviNex.EasyOpc.UA.UAMonitoredItemArguments>.#.ctor(System.Collections.Generic.IEnumerable`1<BriviNex.EasyOpc.UA.UAMonitoredItemArguments>)")]
        public UAMonitoredItemArgumentsCollection([NotNull] System.Collections.Generic.IEnumerable<UAMonitoredItemArguments> collection)
            : base(collection)
        {
            // The base constructor has already enumerated the collection by the time this runs, so
            // a null argument may fail there first; the check states the non-null requirement.
            Requires.NotNull(collection, nameof(collection));
        }
    }
}

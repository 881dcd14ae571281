using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.ObjectModel;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Contracted collection class of <see cref="UAMonitoredItemArguments"/> structures.
    /// </summary>
    [Serializable]
    public class UAMonitoredItemArgumentsCollection : ObservableRangeCollection<UAMonitoredItemArguments>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public UAMonitoredItemArgumentsCollection()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="list">
        /// Original list, from which this collection is initialized.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public UAMonitoredItemArgumentsCollection([NotNull] List<UAMonitoredItemArguments> list)
            : base(list)
        {
            // The base constructor has already received the list by the time this runs, so the
            // contract states the rule rather than guarding the base call.
            ContractUtils.RequiresNotNull(list, nameof(list));
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="collection">
        /// Original collection, from which this collection is initialized.
        /// </param>
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework",
            MessageId =
                "System.Collections.ObjectModel.ObservableCollection`1<BriviNex.EasyOpc.UA.UAMonitoredItemArguments>.#.ctor(System.Collections.Generic.IEnumerable`1<BriviNex.EasyOpc.UA.UAMonitoredItemArguments>)")
        ]
        public UAMonitoredItemArgumentsCollection([NotNull] IEnumerable<UAMonitoredItemArguments> collection)
            : base(collection)
        {
            // Any sequence is accepted, including an empty one, which gives an empty collection;
            // only a null sequence breaks the rule.
            ContractUtils.RequiresNotNull(collection, nameof(collection));
        }
    }
}

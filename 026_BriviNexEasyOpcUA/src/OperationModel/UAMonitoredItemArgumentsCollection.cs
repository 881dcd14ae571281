using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Drawing.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.ObjectModel;

namespace BriviNex.EasyOpc.UA.OperationModel
{
    /// <summary>
    /// Serializable collection of <see cref="UAMonitoredItemArguments"/>.
    /// </summary>
    [Serializable]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [Designable]
    [Editor("BriviNex.EasyOpc.UA.Design.UAMonitoredItemArgumentsCollectionEditor, BriviNex.EasyOpcUADesign", typeof(UITypeEditor))]
    public class UAMonitoredItemArgumentsCollection : ObservableRangeCollection<UAMonitoredItemArguments>
    {
        // ------------------------------------------------------------------------
        /// <summary>
        /// Default constructor.
        /// </summary>
        public UAMonitoredItemArgumentsCollection()
        {
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Copy constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public UAMonitoredItemArgumentsCollection([NotNull] List<UAMonitoredItemArguments> list)
            : base(list)
        {
            // Code contracts
            Contract.Requires<ArgumentNullException>(list != null, "list");
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Copy (deep) constructor.
        /// </summary>
        /// <param name="collection">
        /// The collection to copy.
        /// </param>
        /// <remarks>
        /// Each element of the passed collection is copied using a member-wise copy.
        /// </remarks>
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Collections.ObjectModel.ObservableCollection`1<BriviNex.EasyOpc.UA.UAMonitoredItemArguments>.#.ctor(System.Collections.Generic.IEnumerable`1<BriviNex.EasyOpc.UA.UAMonitoredItemArguments>)")]
        public UAMonitoredItemArgumentsCollection([NotNull] IEnumerable<UAMonitoredItemArguments> collection)
            : base(collection)
        {
            // Code contracts
            Contract.Requires<ArgumentNullException>(collection != null, "collection");
        }

        // ----------------------------------------------------------------------
    }
}

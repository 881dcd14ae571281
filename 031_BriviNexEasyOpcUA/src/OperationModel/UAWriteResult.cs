using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.OperationModel;

namespace BriviNex.EasyOpc.UA.OperationModel
{
    /// <summary>
    /// The result of a write into an attribute of a node, or its failure.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAWriteResult : OperationResult
    {
        /// <summary>
        /// Creates a successful result.
        /// </summary>
        public UAWriteResult([CanBeNull] object state)
            : base(state)
        {
        }

        /// <summary>
        /// Creates a failed result.
        /// </summary>
        public UAWriteResult([CanBeNull] object state, [NotNull] Exception exception, int errorCode)
            : base(state, exception, errorCode)
        {
            Contract.Requires<ArgumentNullException>(exception != null, "exception");
        }
    } // UAWriteResult
}

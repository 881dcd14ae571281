using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.OperationModel
{
    /// <summary>
    /// Arguments for changing an existing item subscription: its handle and the new group parameters.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Arguments for changing an existing item subscription.")]
    public class DAHandleGroupArguments : OperationArguments
    {
        [NotNull]
        private DAGroupParameters _groupParameters = new DAGroupParameters();

        /// <summary>Default constructor.</summary>
        public DAHandleGroupArguments()
        {
        }

        /// <summary>Constructor from a subscription handle and new group parameters.</summary>
        public DAHandleGroupArguments(int handle, [NotNull] DAGroupParameters groupParameters)
            : this(handle, groupParameters, null)
        {
        }

        /// <summary>Constructor from a subscription handle, new group parameters and a state object.</summary>
        public DAHandleGroupArguments(int handle, [NotNull] DAGroupParameters groupParameters, [CanBeNull] object state)
        {
            Handle = handle;
            GroupParameters = groupParameters;
            State = state;
        }

        /// <summary>The handle of the item subscription.</summary>
        [Description("The handle of the item subscription.")]
        public int Handle { get; set; }

        /// <summary>The new group parameters (update rate, percent deadband ...).</summary>
        [NotNull]
        [Description("The new group parameters.")]
        public DAGroupParameters GroupParameters
        {
            get { return _groupParameters; }
            set { if (value == null) throw new ArgumentNullException("value"); _groupParameters = value; }
        }
    } // DAHandleGroupArguments
}

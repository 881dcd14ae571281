/*
 * Keeps the most recently chosen DA node and property descriptors in static properties shared
 * across the process. DANodeDescriptorEditor stores each node confirmed in its dialog into
 * NodeDescriptor.
 */
#region Using directives

using System.Diagnostics;
using JetBrains.Annotations;
using BriviNex.EasyOpc.DataAccess;

#endregion

namespace BriviNex.EasyOpc.Design.DataAccess
{
    public static class RecentValues
    {
        #region Public Static Properties _______________________________________

        /// <seealso cref="NodeDescriptor"/>
        [CanBeNull]
        public static DANodeDescriptor NodeDescriptor
        {
            get { return _nodeDescriptor; }
            // The setter stores a copy made by the copy constructor, so later changes to the
            // caller's object do not reach the stored value; assigning null clears it.
            set { _nodeDescriptor = value == null ? null : new DANodeDescriptor(value); }
        }

        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static DANodeDescriptor _nodeDescriptor;

        /// <seealso cref="PropertyDescriptor"/>
        [CanBeNull]
        public static DAPropertyDescriptor PropertyDescriptor
        {
            get { return _propertyDescriptor; }
            set { _propertyDescriptor = value == null ? null : new DAPropertyDescriptor(value); }
        }

        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static DAPropertyDescriptor _propertyDescriptor;

        #endregion
    }
}

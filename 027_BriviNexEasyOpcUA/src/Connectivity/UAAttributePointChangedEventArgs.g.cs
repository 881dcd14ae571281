using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.BaseLib.Diagnostics.Contracts;

#region Ignore doc warnings

#pragma warning disable CS1574, CS1584, CS1581, CS1580

#endregion

namespace BriviNex.EasyOpc.UA.Connectivity
{
    // ReSharper disable CheckNamespace

    /// <summary>
    /// Provides information about the OPC-UA attribute point changed event. 
    /// </summary>
    /// <remarks>
    /// This class is a member of the OPC-UA Point Framework. It represents the arguments that are passed to
    /// the <see cref="UAPointSubscriber"/><c>PointChanged</c> event handler, which is executed whenever a subscription linked with the 
    /// point generates a notification. 
    /// </remarks>
    // ReSharper restore CheckNamespace
    [CLSCompliant(true)]
    [ComVisible(false)]
    public class UAAttributePointChangedEventArgs : PointChangedEventArgs<UAAttributePoint, UAAttributePointSubscribeParameters, UAAttributePointSubscribeArguments>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UAAttributePointChangedEventArgs"/> class.
        /// </summary>
        /// <param name="state">
        /// A user-defined state object that is passed to the event handler.
        /// </param>
        /// <param name="itemPoint">
        /// The item point that has changed.
        /// </param>
        /// <param name="itemPointSubscribeParameters">
        /// Defines the parameters of the subscribe operation.
        /// </param>
        /// <param name="itemPointSubscribeArguments">
        /// Arguments of the subscribe operation that has been performed to get the point's notifications.
        /// </param>
        public UAAttributePointChangedEventArgs([CanBeNull] object state,
            [NotNull] UAAttributePoint itemPoint, [NotNull] UAAttributePointSubscribeParameters itemPointSubscribeParameters,
            [NotNull] UAAttributePointSubscribeArguments itemPointSubscribeArguments)
            : base(state, itemPoint, itemPointSubscribeParameters, itemPointSubscribeArguments)
        {
            ContractUtils.RequiresNotNull(itemPoint, "itemPoint");
            ContractUtils.RequiresNotNull(itemPointSubscribeParameters, "itemPointSubscribeParameters");
            ContractUtils.RequiresNotNull(itemPointSubscribeArguments, "itemPointSubscribeArguments");
        }
    }
}

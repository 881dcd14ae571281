using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
	/// <summary>
	/// Represents an item that has changed.
	/// </summary>
	/// <remarks>
	/// Refer to <see cref="BriviNex.BaseLib.Connectivity.Point.PointChangedEventArgs"/> for more information.
	/// </remarks>
	/// <preliminary/>
	[CLSCompliant(true)]
	[ComVisible(false)]
	public class DAItemPointChangedEventArgs : BaseLib.Connectivity.Point.PointChangedEventArgs<DAItemPoint, DAItemPointSubscribeParameters, DAItemPointSubscribeArguments>
	{
		/// <summary>
		/// Constructor with parameters.
		/// </summary>
		/// <param name="state">Object that the client supplied when initiating the operation (subscribe).
		/// Can be <c>null</c>.</param>
		/// <param name="itemPoint"><see cref="DAItemPoint"/> object that has changed.
		/// Cannot be <c>null</c>.</param>
		/// <param name="itemPointSubscribeParameters"><see cref="DAItemPointSubscribeParameters"/> object that was used when initiating the subscription.
		/// Cannot be <c>null</c>.</param>
		/// <param name="itemPointSubscribeArguments"><see cref="DAItemPointSubscribeArguments"/> object that contain the information received from the server.
		/// Cannot be <c>null</c>.</param>
		public DAItemPointChangedEventArgs([CanBeNull] object state, [NotNull] DAItemPoint itemPoint, [NotNull] DAItemPointSubscribeParameters itemPointSubscribeParameters, [NotNull] DAItemPointSubscribeArguments itemPointSubscribeArguments)
			: base(state, itemPoint, itemPointSubscribeParameters, itemPointSubscribeArguments)
		{
			// The base constructor runs before these checks, so the base receives the arguments
			// first; these contracts document and enforce the non-null rule for callers of this
			// type.
			Contract.Requires<ArgumentNullException>(itemPoint != null, "itemPoint");
			// The parameters object is the one supplied when the subscription was made, not a copy
			// produced by the server.
			Contract.Requires<ArgumentNullException>(itemPointSubscribeParameters != null, "itemPointSubscribeParameters");
			// The arguments object carries what the server reported and is filled in place before
			// this event is raised.
			Contract.Requires<ArgumentNullException>(itemPointSubscribeArguments != null, "itemPointSubscribeArguments");
		}
	}
}

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Threading.Tasks;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
	/// <summary>
	/// Reads OPC-DA item points (and property points), collecting the reads made while frozen into multiple-item calls.
	/// </summary>
	[CLSCompliant(true)]
	[ComVisible(false)]
	public class DAPointReader : CumulativePointActor, IPointReader
	{
		public DAPointReader([NotNull] IEasyDAClient client)
		{
			// All reads go through this client, so it is required up front.
			Contract.Requires<ArgumentNullException>(client != null, "client");

			this.Client = client;
		}

		[NotNull]
		public IEasyDAClient Client { get; private set; }

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		void IPointReader.Read(object point, object parameters, object arguments)
		{
			Contract.Requires<ArgumentNullException>(point != null, "point");
			Contract.Requires<ArgumentNullException>(arguments != null, "arguments");

			// Item points are read, property points have their value got; the casts in PerformActs rely on this.
			if (!(point is DAItemPoint) && !(point is DAPropertyPoint))
				throw new NotSupportedException(String.Format(CultureInfo.CurrentCulture, "The OPC-DA point reader does not support reading from a point of type \"{0}\".", point.GetType()));

			base.Act(point, parameters, arguments);
		}

		public void Read([NotNull] DAItemPoint point,
					[NotNull] DAItemPointReadParameters itemPointReadParameters,
					[NotNull] DAItemPointReadArguments itemPointReadArguments)
		{
			Contract.Requires<ArgumentNullException>(point != null, "point");
			Contract.Requires<ArgumentNullException>(itemPointReadParameters != null, "itemPointReadParameters");
			Contract.Requires<ArgumentNullException>(itemPointReadArguments != null, "itemPointReadArguments");

			((IPointReader) this).Read(point, itemPointReadParameters, itemPointReadArguments);
		}

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected override void PerformActs(IEnumerable<ActRecord> acts)
		{
			// Reads are split into batches: value-only item reads, full (VTQ) item reads, and property values.
			Contract.Requires<ArgumentNullException>(acts != null, "acts");

			var readItemValueArgumentsList = new List<DAReadItemArguments>();
			var readItemArgumentsList = new List<DAReadItemArguments>();
			var propertyArgumentsList = new List<DAPropertyArguments>();

			foreach (ActRecord actRecord in acts)
			{
				var propertyPoint = actRecord.Point as DAPropertyPoint;
				if (propertyPoint != null)
				{
					propertyArgumentsList.Add(new DAPropertyArguments(propertyPoint.ServerDescriptor, propertyPoint.NodeDescriptor,
						propertyPoint.PropertyDescriptor, actRecord.Arguments));
					continue;
				}

				var itemPoint = (DAItemPoint)actRecord.Point;
				var itemPointReadParameters = (actRecord.Parameters as DAItemPointReadParameters) ?? new DAItemPointReadParameters();
				var readItemArguments = new DAReadItemArguments(itemPoint.ServerDescriptor, itemPoint.ItemDescriptor,
					itemPointReadParameters, actRecord.Arguments);
				if (itemPointReadParameters.ValueOnly)
					readItemValueArgumentsList.Add(readItemArguments);
				else
					readItemArgumentsList.Add(readItemArguments);
			}

			// Each batch goes to the client as one multiple-item call; an empty batch makes no call.
			var actions = new List<Action>();
			if (readItemValueArgumentsList.Count > 0)
				actions.Add(() => Client.ReadMultipleItemValues(readItemValueArgumentsList.ToArray()).ForEach(ProcessResult));
			if (readItemArgumentsList.Count > 0)
				actions.Add(() => Client.ReadMultipleItems(readItemArgumentsList.ToArray()).ForEach(ProcessResult));
			if (propertyArgumentsList.Count > 0)
				actions.Add(() => Client.GetMultiplePropertyValues(propertyArgumentsList.ToArray()).ForEach(ProcessResult));

			ParallelUtilities.OptimizedInvoke(actions.ToArray());
		}

		private static void ProcessResult([NotNull] DAVtqResult vtqResult)
		{
			// The state is the read arguments object passed when the batch was built.
			((DAItemPointReadArguments)vtqResult.State).Assign(vtqResult);
		}

		private static void ProcessResult([NotNull] ValueResult valueResult)
		{
			// The state is the read arguments of an item point (value-only read) or of a property point.
			var itemPointReadArguments = valueResult.State as DAItemPointReadArguments;
			if (itemPointReadArguments != null)
				itemPointReadArguments.Assign(valueResult);
			else
				((DAPropertyPointReadArguments)valueResult.State).Assign(valueResult);
		}
	}
}

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading.Tasks;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
	/// <summary>
	/// Serves as a point actor (<see cref="IPointWriter"/>) for the OPC-DA specific type
	/// that is <see cref="DAItemPoint"/>.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	/// <preliminary/>
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[CLSCompliant(true)]
	[ComVisible(false)]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public class DAPointWriter : CumulativePointActor, IPointWriter
	{
		/// <summary>
		/// Constructor with parameter for setting a custom client.
		/// </summary>
		/// <param name="client">An instance of an OPC-DA client.
		/// Cannot be <c>null</c>.</param>
		public DAPointWriter([NotNull] IEasyDAClient client)
		{
			// All writes go through this client, so it is required up front.
			Contract.Requires<ArgumentNullException>(client != null, "client");

			this.Client = client;
		}

		
		/// <summary>
		/// Processes the information of the finished (i.e. either ended with success or failure) operation.
		/// </summary>
		/// <param name="operationResult">An object holding the information regarding the operation result.
		/// Cannot be <c>null</c>.</param>
		private static void ProcessResult([NotNull] OperationResult operationResult)
		{
			// The state is the write arguments object passed when the batch was built, so results
			// are written back into the caller's arguments in place.
			DAItemPointWriteArguments itemPointWriteArguments = (DAItemPointWriteArguments)operationResult.State;
			itemPointWriteArguments.Assign(operationResult);
		}


		/// <summary>
		/// Refer to <see cref="IEasyActor.Client"/> for more information.
		/// </summary>
		[NotNull]
		public IEasyDAClient Client { get; private set; }

		/// <summary>
		/// Refer to <see cref="IPointWriter.Write"/> for more information.
		/// </summary>
		/// <exception cref="NotSupportedException">
		/// The type of the <paramref name="point"/> argument is such that the point cannot be handled
		/// by the point actor.
		/// </exception>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		void IPointWriter.Write(object point, object parameters, object arguments)
		{
			// Null checks precede the type test so a null point yields ArgumentNullException
			// instead of NotSupportedException.
			Contract.Requires<ArgumentNullException>(point != null, "point");
			Contract.Requires<ArgumentNullException>(parameters != null, "parameters");
			Contract.Requires<ArgumentNullException>(arguments != null, "arguments");

			// Only DAItemPoint is accepted, which the casts in PerformActs rely on.
			if (!(point is DAItemPoint))
				throw new NotSupportedException(String.Format(CultureInfo.CurrentCulture, "The OPC-DA point writer does not support writing to a point of type \"{0}\".", point.GetType()));

			// The base records the act; the client write happens later in PerformActs, possibly
			// batched with other writes.
			base.Act(point, parameters, arguments);
		}


		/// <summary>
		/// Strongly-typed variant of <see cref="IPointWriter.Write"/>.
		/// </summary>
		public void Write([NotNull] DAItemPoint point,
					[NotNull] DAItemPointWriteParameters itemPointWriteParameters,
					[NotNull] DAItemPointWriteArguments itemPointWriteArguments)
		{
			Contract.Requires<ArgumentNullException>(point != null, "point");
			Contract.Requires<ArgumentNullException>(itemPointWriteParameters != null, "itemPointWriteParameters");
			Contract.Requires<ArgumentNullException>(itemPointWriteArguments != null, "itemPointWriteArguments");

			((IPointWriter) this).Write(point,  itemPointWriteParameters, itemPointWriteArguments);
		}


		/// <summary>
		/// Carries out multiple operations in a single call, as part of an asynchronous operation.
		/// </summary>
		/// <param name="acts">An enumeration of operation data, for each operation to carry out.
		/// Cannot be <c>null</c>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="acts"/> is <c>null</c>.</exception>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected override void PerformActs(IEnumerable<ActRecord> acts)
		{
			// Writes are split into two batches because value-only writes and value-with-quality
			// writes use different client calls.
			Contract.Requires<ArgumentNullException>(acts != null, "acts");

			List<DAItemValueArguments> itemValueArgumentsList = new List<DAItemValueArguments>();
			List<DAItemVtqArguments> itemVtqArgumentsList = new List<DAItemVtqArguments>();

			foreach (ActRecord actRecord in acts)
			{
				// These casts assume every record came through the type-checked Write path.
				DAItemPoint itemPoint = (DAItemPoint)actRecord.Point;
				DAItemPointWriteParameters itemPointWriteParameters = (DAItemPointWriteParameters)actRecord.Parameters;
				DAItemPointWriteArguments itemPointWriteArguments = (DAItemPointWriteArguments)actRecord.Arguments;

				// When ValueOnly is set, only Value is sent and any quality or timestamp in the
				// arguments is ignored.
				if (itemPointWriteParameters.ValueOnly)
				{
					DAItemValueArguments itemValueArguments = new DAItemValueArguments(
						itemPoint.ServerDescriptor,
						itemPoint.ItemDescriptor,
						itemPointWriteArguments.Value,
						itemPointWriteArguments);
					itemValueArgumentsList.Add(itemValueArguments);
				}
				else
				{
					DAItemVtqArguments itemVtqArguments = new DAItemVtqArguments(
						itemPoint.ServerDescriptor,
						itemPoint.ItemDescriptor,
						itemPointWriteArguments.Vtq,
						itemPointWriteArguments);
					itemVtqArgumentsList.Add(itemVtqArguments);
				}
			}

			var actions = new List<Action>();
			int itemValueCount = itemValueArgumentsList.Count;
			// An empty group adds no action, so no client call is made for it; with no acts at all
			// nothing is invoked.
			if (itemValueCount > 0)
				actions.Add(() =>
								{
									DAItemValueArguments[] itemValueArgumentsArray = itemValueArgumentsList.ToArray();
									OperationResult[] itemValueOperationResultArray =
										this.Client.WriteMultipleItemValues(itemValueArgumentsArray);
									// Each result's state is the arguments object passed in, so
									// ProcessResult updates the matching caller arguments even
									// without position matching.
									itemValueOperationResultArray.ForEach(ProcessResult);
								});
			int itemVtqCount = itemVtqArgumentsList.Count;
			if (itemVtqCount > 0)
				actions.Add(() =>
								{
									DAItemVtqArguments[] itemVtqArgumentsArray = itemVtqArgumentsList.ToArray();
									OperationResult[] itemVtqOperationResultArray = this.Client.WriteMultipleItems(itemVtqArgumentsArray);
									itemVtqOperationResultArray.ForEach(ProcessResult);
								});

			// The two batches may run in parallel, so there is no ordering between value-only and
			// value-with-quality writes, even for the same item.
			ParallelUtilities.OptimizedInvoke(actions.ToArray());
		}
	}
}

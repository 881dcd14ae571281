using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;

namespace BriviNex.BaseLib.Threading.Tasks
{
/// <summary>
///     Provides additional utilities for the functionality built in the TPL/PLINQ system: namespaces
///     System.Threading.Tasks and System.Linq - namely the ParallelLoopResult type.
/// </summary>
/// <seealso cref="System.Threading.Tasks.Parallel" />
/// <seealso cref="System.Threading.Tasks.ParallelLoopResult" />
/// <seealso cref="System.Threading.Tasks.ParallelOptions" />
/// <seealso cref="System.Linq.ParallelEnumerable" />
[ComVisible(false)]
public static class ParallelUtilities
{
	/// <summary>
	///     Executes each of the provided actions, possibly/maybe in a optimized way, e.g. without
	///     creating tasks for each action, etc.
	/// </summary>
	/// <param name="actions">The actions to executes.</param>
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
	public static void OptimizedInvoke([NotNull] params Action[] actions)
	{
		// The params array itself must be non-null, while single entries are checked only below.
		ContractUtils.RequiresNotNull(actions, "actions");
		// Only the one-action case is checked, so with two or more actions a null entry passes.
		// After the null check above, the actions == null term never matters.
		Contract.Requires<ArgumentException>(actions == null || actions.Length != 1 || actions[0] != null, "A single action must not be null for parallel optimized invoke.");

		// A single action runs on the calling thread, without a task.
		if (actions.Length == 1)
			actions[0]();
		else
			System.Threading.Tasks.Parallel.Invoke(actions);
	}
}
}

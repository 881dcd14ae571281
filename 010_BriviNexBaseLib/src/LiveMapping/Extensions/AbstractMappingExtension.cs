/*
 * Extension methods that find which object a mapping is linked to. GetTargetObject reads the
 * object from the mapping's linking target, and BelongsTo compares that object by reference with a
 * given one, optionally walking up through the parent mappings.
 */
namespace BriviNex.BaseLib.LiveMapping.Extensions
{
	using System.Diagnostics.CodeAnalysis;
	using System;
	using System.Diagnostics.Contracts;
	using System.Runtime.InteropServices;

	using JetBrains.Annotations;

	using BriviNex.BaseLib.Diagnostics.Contracts;

	/// <summary>
	/// Provides extension methods for mapping context.
	/// </summary>
	[ComVisible(false)]
	public static class AbstractMappingExtension
	{
		/// <summary>
		/// Only the starting mapping must have a linking target; a parent without one is skipped.
		/// With recurse false the loop checks one mapping; with recurse true, a chain child,
		/// parent, root is checked level by level until a match or a null parent.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames",
			Justification = "Parameter name.")]
		public static bool BelongsTo([NotNull] this AbstractMapping abstractMapping,
			[NotNull] object targetObject, bool recurse)
		{
			ContractUtils.RequiresNotNull(abstractMapping, "abstractMapping");
			ContractUtils.RequiresNotNull(targetObject, "targetObject");
			Contract.Requires<ArgumentException>(
				(abstractMapping.LinkingTarget != null),
				"Cannot determine whether the mapping belongs to a target object, because there is no linking target.");

			// With recurse, a mapping of a sub-object belongs to the object through the chain of its parents.
			for (AbstractMapping mapping = abstractMapping; mapping != null; mapping = recurse ? mapping.Parent : null)
				if ((mapping.LinkingTarget != null) && ReferenceEquals(mapping.GetTargetObject(), targetObject))
					return true;
			// Reached when no mapping in the chain points to targetObject by reference; an equal
			// but distinct object does not count.
			return false;
		}

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[NotNull]
		public static object GetTargetObject([NotNull] this AbstractMapping abstractMapping)
		{
			ContractUtils.RequiresNotNull(abstractMapping, "abstractMapping");
			Contract.Requires<ArgumentException>(
				(abstractMapping.LinkingTarget != null),
				"Cannot get a target object from the mapping when there is no linking target.");
			ContractUtils.EnsuresNotNullResult<object>();
			var objectMemberMappingTarget = abstractMapping.LinkingTarget as ObjectMemberMappingTarget;
			if (objectMemberMappingTarget != null)
				return objectMemberMappingTarget.TargetObject;
			// Any linking target that is not an ObjectMemberMappingTarget is cast to
			// ExtenderPropertyMappingTarget, so any other kind of target makes this cast throw
			// InvalidCastException.
			return ((ExtenderPropertyMappingTarget)abstractMapping.LinkingTarget).TargetObject;
		}
	}
}

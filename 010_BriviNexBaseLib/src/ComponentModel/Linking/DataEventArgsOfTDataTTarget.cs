/*
 * Narrows the target object to TTarget the same way the parent narrows the data, by hiding the
 * base TargetObject with a typed getter.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
#pragma warning disable 1591
namespace BriviNex.BaseLib.ComponentModel.Linking
{
	[ComVisible(false)]
	public class DataEventArgs<TData, TTarget> : DataEventArgs<TData>
		where TTarget : class
	{
		public DataEventArgs([CanBeNull] TData data, [CanBeNull] TTarget targetObject) : base(data, targetObject)
		{}

		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		[CanBeNull]
		public new TTarget TargetObject
		{
			// The cast cannot fail for instances made through this constructor, which only takes a
			// TTarget; a null target stays null because TTarget is limited to reference types.
			get { return (TTarget) base.TargetObject; }
		}

	} // class DataEventArgs<TData, TTarget>

} // namespace BriviNex.BaseLib.ComponentModel.Linking
#pragma warning restore 1591

/*
 * Gives the event data a typed getter by hiding the base Data property; the constructor only
 * accepts a TData, so the stored object is a TData or null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
#pragma warning disable 1591
namespace BriviNex.BaseLib.ComponentModel.Linking
{
	[ComVisible(false)]
	public class DataEventArgs<TData> : DataEventArgs
	{
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		public DataEventArgs([CanBeNull] TData data, [CanBeNull] Object targetObject) : base(data, targetObject)
		{}

		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		[CanBeNull]
		public new TData Data
		{
			get
			{
				var data = base.Data;
				// A null stored value skips the cast and comes back as default(TData), which for a
				// reference type is null.
				if (data == null)
					return default(TData);
				return (TData) data;
			}
		}

	} // class DataEventArgs<TData>

} // namespace BriviNex.BaseLib.ComponentModel.Linking
#pragma warning restore 1591

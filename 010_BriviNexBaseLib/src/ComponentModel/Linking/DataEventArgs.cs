/*
 * Carries an optional data value and the object a link points at as event arguments, with both set
 * once in the constructor and either allowed to be null. The two generic subclasses reuse this
 * storage and only add typed getters over it, so whatever is stored here is what they cast.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using System.ComponentModel;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;
#pragma warning disable 1591
namespace BriviNex.BaseLib.ComponentModel.Linking
{
	/// <summary>
	/// The expandable converter lets a property grid unfold an instance to show both properties.
	/// </summary>
	[CLSCompliant(true)]
	[ComVisible(false)]
	[Designable]
	[SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DataEventArgs : EventArgs
	{
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		public DataEventArgs([CanBeNull] Object data, [CanBeNull] Object targetObject)
		{
			Data = data;
			TargetObject = targetObject;
		}

		[Description("The data of the event.")]
		[DefaultValue(null)]
		[CanBeNull]
		public Object Data { get; private set; }

		[Description("The target object of the linking.")]
		[DefaultValue(null)]
		[CanBeNull]
		public Object TargetObject { get; private set; }

	} // class DataEventArgs

} // namespace BriviNex.BaseLib.ComponentModel.Linking
#pragma warning restore 1591

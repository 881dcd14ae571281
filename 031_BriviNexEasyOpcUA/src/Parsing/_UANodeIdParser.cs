using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Parsing
{
	#region Interface _UANodeIdParser

	/// <summary>
	/// Dual (scripting+automation) interface for the <see cref="UANodeIdParser"/> class.
	/// </summary>
	/// <seealso cref="UANodeIdParser"/>
	/// <seealso cref="UANodeIdParser.DefaultInstance()"/>
	[ComVisible(true)]
	[Guid("4A66442A-68A8-4FCD-BB63-F4DA1BC8CE2A")]
	[InterfaceKind(ComInterfaceKind.Class)]
	[CLSCompliant(false)]
	[Description("A parser for OPC-UA node IDs.")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
	public interface _UANodeIdParser
	{
		#region Methods, inherited from System.Object

		/// <summary>
		/// Determines whether the specified <see cref="Object"/> is equal to the current <see cref="Object"/>.
		/// </summary>
		/// <param name="obj">The object to compare with the current object.</param>
		/// <returns>
		/// <b>true</b> if the specified <see cref="Object"/> is equal to the current object; otherwise, <b>false</b>.
		/// </returns>
		/// <seealso cref="M:Object.Equals(Object)"/>
		[Description("Determines whether the specified object is equal to the current object.")]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
		bool Equals([CanBeNull] object obj);

		/// <summary>
		/// Serves as a hash function for a particular type, suitable for use in hashing
		/// algorithms and data structures like a hash table.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="Object"/>.
		/// </returns>
		/// <seealso cref="M:Object.GetHashCode()"/>
		[Description("Returns a hash code for the current object.")]
		int GetHashCode();

		/// <summary>
		/// Gets the <see cref="T:Type"/> of the current instance.
		/// </summary>
		/// <returns>
		/// The exact runtime type of the current instance.
		/// </returns>
		/// <seealso cref="M:Object.GetType()"/>
		[CanBeNull]
		[Description("Gets the Type of the current instance.")]
		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		new Type GetType();

        #endregion

		#region Properties

		/// <summary>
		/// Gets the display string for the current object.
		/// </summary>
		/// <value>
		/// String containing a human-readable display string describing the current object, useful for diagnostic
		/// purposes.
		/// </value>
		[DispId(0)]
		[CanBeNull]
		string DisplayString { [Description("The display string for the current object.")] get; }

		/// <summary>
		/// Gets or sets the default namespace to be used if no namespace is specified in the input string.
		/// </summary>
		/// <value>
		/// Default namespace.
		/// </value>
		[CanBeNull]
		[SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
		string DefaultNamespaceUriString { [Description("The default namespace to be used if no namespace is specified in the input string.")] get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Parses a string containing an OPC-UA node Id (its expanded text), and returns a corresponding node Id object.
		/// </summary>
		/// <param name="s">String representation of the node Id.</param>
		/// <returns>Node Id object.</returns>
		/// <exception cref="UANodeIdFormatException">
		/// The string does not have a correct format of a node Id.
		/// </exception>
		/// <seealso cref="M:UANodeIdParser.Parse(String)"/>
		[Description("Parses a string containing an OPC-UA node Id (its expanded text), and returns a corresponding node Id object.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "s")]
		[NotNull]
		UANodeId Parse([CanBeNull] string s);

		/// <summary>
		/// Converts the string representation of an OPC-UA node Id to equivalent node Id object.
		/// A return value indicates whether the conversion succeeded.
		/// </summary>
		/// <param name="s">A string containing a node Id to convert.</param>
		/// <param name="nodeId">[out] Parameter that receives the node Id, if the string represents one in a valid format; null otherwise.</param>
		/// <returns>StringParsingError object if an error occurred (not throwing any exception inside this method); null otherwise.</returns>
		/// <seealso cref="M:UANodeIdParser.TryParse(String,out UANodeId)"/>
		[Description("Converts the string representation of an OPC-UA node Id to equivalent node Id object. A return value indicates whether the conversion succeeded.")]
		[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "s")]
		[CanBeNull]
		StringParsingError TryParse([CanBeNull] string s, [CanBeNull] out object nodeId);

        #endregion
	}

	#endregion
}

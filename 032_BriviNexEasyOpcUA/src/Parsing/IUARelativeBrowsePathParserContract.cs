/*
 * Declares the Code Contracts preconditions for the browse path parser interface. Any
 * implementation must receive a non-null input string and a non-null target collection.
 */
using System.Diagnostics.Contracts;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Parsing
{
	/// <summary>
	/// Contract class for IUARelativeBrowsePathParser.
	/// </summary>
	[ContractClassFor(typeof(IUARelativeBrowsePathParser))]
	internal abstract class IUARelativeBrowsePathParserContract : IUARelativeBrowsePathParser
	{
		protected IUARelativeBrowsePathParserContract()
		{
		}

		#region Implementation of IUARelativeBrowsePathParser

		public IStringParsingError TryParse(string value, string defaultNamespaceUriString,
			UABrowsePathElementCollection browsePathElementCollection)
		{
			ContractUtils.RequiresNotNull(value, "value");
			ContractUtils.RequiresNotNull(browsePathElementCollection, "browsePathElementCollection");

			// The return value is not used; only the preconditions above matter to the contract
			// tools.
			return default(IStringParsingError);
		}

		#endregion
	}
}

/*
 * Builds a DesignerVerb with the given handler, after passing the caption text through the
 * MakeNonBreakable string extension; text and handler must be non-null by contract.
 */
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Extensions;

namespace BriviNex.BaseLib.Design.Utilities
{

public static class DesignerVerbUtilities
{
	/// <summary>
	/// Creates a non-breakable version of a texted designer verb.
	/// </summary>
	[NotNull]
	public static System.ComponentModel.Design.DesignerVerb CreateNonBreakable(
		[NotNull]
		string text,
		[NotNull]
		System.EventHandler handler
		)
	{
		Contract.Requires<System.ArgumentNullException>(text != null, "text");
		Contract.Requires<System.ArgumentNullException>(handler != null, "handler");

		string nonBreakableText = text.MakeNonBreakable();
		return new System.ComponentModel.Design.DesignerVerb(nonBreakableText, handler);
	}
}

}

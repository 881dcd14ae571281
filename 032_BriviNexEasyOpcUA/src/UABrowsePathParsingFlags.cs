/*
 * Flags enum that selects browse-path parsing options, shown in designers with a flags editor.
 * None (0) asks for the plain syntax, and ExtendedSyntax (1) is the only option bit.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;

namespace BriviNex.EasyOpc.UA
{
    [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, " + ThisAssembly.BaseLibDesignProjectName + ", Version=" + ThisAssembly.BaseLibDesignVersion + ", Culture=neutral, PublicKeyToken=" + ThisAssembly.AssemblyKeyPublicToken, typeof(UITypeEditor))]
    [Flags]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
    public enum UABrowsePathParsingFlags
    {
        None = 0,
        ExtendedSyntax = 1,
    }
}

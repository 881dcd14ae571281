#region Using directives

using System.Diagnostics.CodeAnalysis;

#endregion

namespace BriviNex.EasyOpc.DataAccess.Forms
{
    /// <summary>
    /// Contains various components whose purpose is to simplify the browsing
    /// of and reading/writing of OPC Data Access items.
    /// </summary>
    class NamespaceDoc
    {
    }
}

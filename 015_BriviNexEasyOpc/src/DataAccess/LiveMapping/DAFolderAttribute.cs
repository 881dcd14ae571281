using System;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// Maps the member to an OPC-DA folder: the object in the member is mapped as a sub-object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class DAFolderAttribute : Attribute
    {
    } // DAFolderAttribute
}

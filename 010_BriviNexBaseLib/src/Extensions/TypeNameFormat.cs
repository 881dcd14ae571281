using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Net.Composition;
using BriviNex.BaseLib.ObjModel.Common;
using BriviNex.BaseLib.Reflection;
namespace BriviNex.BaseLib.Extensions
{
    /// <summary>
    /// Specifies what kind of format to use for a type name when producing name strings.
    /// </summary>
    [ComVisible(false)]
    public enum TypeNameFormat
    {
        /// <summary>
        /// No type name will be displayed.
        /// </summary>
        None,

        /// <summary>
        /// The type name will be fully qualified, i.e. it will include namespace name and type name.
        /// </summary>
        FullyQualified,

        /// <summary>
        /// The bame will be unqualified, i.e. only type name (excluding namespace) will be displayed.
        /// </summary>
        Unqualified,

        /// <summary>
        /// The displayed name will be fully qualified if there are other types with the same type name.
        /// Otherwise it will be unqualified (only type name will be displayed, namespace will be omitted).
        /// </summary>
        QualifiedAsNeeded,
    }
}

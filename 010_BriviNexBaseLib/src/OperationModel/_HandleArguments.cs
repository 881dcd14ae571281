#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

#endregion

namespace BriviNex.BaseLib.OperationModel
{
    /// <summary>
    /// Holds an integer handle as an
    /// argument to some operation.
    /// </summary>
    /// <seealso cref="T:BriviNex.BaseLib.OperationModel._OperationArguments"/>
    /// <seealso cref="T:BriviNex.BaseLib.OperationModel.OperationArguments"/>
    /// <seealso cref="T:BriviNex.BaseLib.OperationModel.HandleArguments"/>
    [Guid(AssemblyInfo.HandleArgumentsInterfaceGuid)]
    [ComVisible(true)]
    public interface _HandleArguments : _OperationArguments
    {
        #region Public properties

        // ReSharper disable once InconsistentNaming
        /// <summary>
        /// Gets the display string of the <see cref="HandleArguments"/>
        /// instance.
        /// </summary>
        /// <value>
        /// The display string for the <see cref="HandleArguments"/>
        /// object.
        /// </value>
        [NotNull]
        string DisplayString
        {
            get;
        }

        #endregion

        #region GetType method

        /// <summary>
        /// PRIVATE.
        /// </summary>
        /// <returns>
        /// The type of the current instance.
        /// </returns>
        [Obsolete("This member is not callable in public contexts.", true)]
        [Browsable(false)]
        [SuppressMessage("Microsoft.Design", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Type")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
        [SuppressMessage("BriviNex.Design", "CX2006:ComInterfaceGetType")]
        new Type GetType();

        #endregion

        #region COM-only overloaded methods

        #region Equals overload for COM

#pragma warning disable 108, 109 // "new" hides inherited member.
        /// <summary>
        /// COM/VBScript-only method. Clients should use the <see cref="HandleArguments.Equals(object)"/>
        /// overload then, or one of the language-specific equality operators (such as <c>==</c>).
        /// </summary>
        /// <param name="value">value
        /// </param>
        // ReSharper disable once ParameterHidesMember
        [DispId(-514)]
        new bool Equals(object value);
#pragma warning restore 108, 109 // "new" hides inherited member.
        #endregion

        #region GetHashCode overload for COM

#pragma warning disable 108, 109 // "new" hides inherited member.
        /// <summary>
        /// COM (but not .NET) method.
        /// </summary>
        [DispId(-517)]
        new int GetHashCode();
#pragma warning restore 108, 109 // "new" hides inherited member.
        #endregion

        #region ToString overload for COM

#pragma warning disable 108, 109 // "new" hides inherited member.
        /// <summary>
        /// COM (but not .NET) method.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/>that represents the current <see cref="T:BriviNex.BaseLib.OperationModel.HandleArguments"/>.
        /// </returns>
        [DispId(TypeLibVersionConstants.ToStringMethodDispId)]
        new string ToString();
#pragma warning restore 108, 109 // "new" hides inherited member.
        #endregion

        #endregion
    }
}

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
    #region Interface _UAQualifiedNameParser

    /// <summary>
    /// Dual (scripting+automation) interface for the <see cref="UAQualifiedNameParser"/> class.
    /// </summary>
    /// <seealso cref="UAQualifiedNameParser"/>
    /// <seealso cref="UAQualifiedNameParser.DefaultInstance()"/>
    [ComVisible(true)]
    [Guid("17B3E4AF-76E9-440D-8B76-117E574F0574")]
    [InterfaceKind(ComInterfaceKind.Class)]
    [CLSCompliant(false)]
    [Description("A parser for OPC-UA qualified names.")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    public interface _UAQualifiedNameParser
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
        /// Gets or sets the default namespace URI to be used if no namespace is specified in the input string.
        /// </summary>
        /// <value>
        /// A string containing the URI, or null if no default namespace is to be used.
        /// </value>
        /// <seealso cref="UAQualifiedNameParser.DefaultNamespaceUriString"/>
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string DefaultNamespaceUriString { [Description("The default namespace to be used if no namespace is specified in the input string.")] get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Parses a string containing a qualified name, and returns a corresponding qualified name object.
        /// </summary>
        /// <param name="expandedText">String representation of the qualified name.</param>
        /// <returns>Qualified name.</returns>
        /// <exception cref="UAQualifiedNameFormatException">
        /// The string does not have a correct format of a qualified name.
        /// </exception>
        /// <seealso cref="UAQualifiedNameParser.Parse"/>
        [Description("Parses a string containing a qualified name, and returns a corresponding qualified name object.")]
        [NotNull]
        UAQualifiedName Parse([CanBeNull] string expandedText);

        /// <summary>
        /// Converts the string representation of a qualified name to equivalent qualified name object.
        /// A return value indicates whether the conversion succeeded.
        /// </summary>
        /// <param name="s">A string containing a qualified name to convert.</param>
        /// <param name="qualifiedName">[out] Parameter that receives the qualified name, if the string represents one in a valid format; null otherwise.</param>
        /// <returns>StringParsingError object if an error occurred (not throwing any exception inside this method); null otherwise.</returns>
        /// <seealso cref="UAQualifiedNameParser.TryParse"/>
        [Description("Converts the string representation of a qualified name to equivalent qualified name object. A return value indicates whether the conversion succeeded.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "s")]
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        _StringParsingError TryParse([CanBeNull] string s, [CanBeNull] out object qualifiedName);

        #endregion
    }

    #endregion
}

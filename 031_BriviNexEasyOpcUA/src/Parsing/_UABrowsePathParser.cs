using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Parsing
{
    #region Interface _UABrowsePathParser

    /// <summary>
    /// Dual (scripting+automation) interface (VB&gt;VBA mode) for the <see cref="UABrowsePathParser"/> class.
    /// </summary>
    /// <seealso cref="UABrowsePathParser"/>
    /// <seealso cref="UABrowsePathParser.DefaultInstance();"/>
    [ComVisible(true)]
    [Guid("7535B40D-25FC-4689-93FC-DA9D3C0654FB")]
    [InterfaceKind(ComInterfaceKind.Class)]
    [CLSCompliant(false)]
    [Description("A parser for OPC-UA browse paths (the result is always an absolute path).")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    public interface _UABrowsePathParser
    {
        #region Methods

        /// <summary>
        /// Determines whether the specified <see cref="Object"/> is equal to the current <see cref="Object"/>.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// <b>true</b> if the specified object is equal to the current object;
        /// otherwise, <b>false</b>.
        /// </returns>
        /// <seealso cref="M:Object.Equals(Object)"/>
        [Description("Determines whether the specified object is equal to the current object.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        bool Equals([CanBeNull] object obj);

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="Object"/>.
        /// </returns>
        /// <seealso cref="M:Object.GetHashCode()"/>
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();

        /// <summary>
        /// Gets the <see cref="Type"/> of the current instance.
        /// </summary>
        /// <returns>
        /// The exact runtime type of the current instance.
        /// </returns>
        /// <seealso cref="M:Object.GetType()"/>
        [Description("Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [CanBeNull]
        Type GetType();

        #endregion

        #region Properties

        /// <summary>
        /// Gets the display string for the current object.
        /// </summary>
        /// <value>
        /// String containing a human-readable display string describing the current object,
        /// useful for diagnostic purposes.
        /// </value>
        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        /// <summary>
        /// Gets or sets the base path to be used for expressions containing relative paths.
        /// </summary>
        /// <value>
        /// A base browse path.
        /// </value>
        /// <seealso cref="UABrowsePathParser.BasePath"/>
        /// <seealso cref="UABrowsePathParser.ParseRelative"/>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UABrowsePath BasePath { [Description("The base path for relative input paths. A null browse path if none given.")] get; set; }

        /// <summary>
        /// Gets or sets the namespace URI to be used with all elements that do not explicitly specify a namespace.
        /// </summary>
        /// <value>
        /// A string containing the URI, or null if no default namespace is to be used with any of elements.
        /// </value>
        /// <seealso cref="UABrowsePathParser.DefaultNamespaceUriString"/>
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string DefaultNamespaceUriString { [Description("The namespace URI to be used with all elements that do not explicitly specify a namespace.")] get; set; }

        /// <summary>
        /// Gets or sets the parsing flags to be used by the current instance.
        /// </summary>
        /// <value>
        /// Bitmap constant containing bit flag constants <see cref="UABrowsePathParsingFlags"/>.
        /// </value>
        /// <seealso cref="UABrowsePathParser.ParsingFlags"/>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        UABrowsePathParsingFlags ParsingFlags { [Description("The parsing flags to be used.")] get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Determines whether a given browse path string determines an absolute browse path.
        /// </summary>
        /// <param name="value">The string to test.</param>
        /// <returns>
        /// True if the given string determines an absolute browse path; false if it determines a relative browse path.
        /// </returns>
        /// <seealso cref="UABrowsePathParser.IsAbsolute"/>
        [Description("Determines whether a given browse path string determines an absolute browse path.")]
        bool IsAbsolute([CanBeNull] string value);

        /// <summary>
        /// Parses a string containing an absolute browse path, and returns a corresponding browse path object.
        /// </summary>
        /// <param name="value">String representation of the browse path, with text elements separated by '.'.</param>
        /// <returns>Browse path object.</returns>
        /// <exception cref="BrowsePathFormatException">
        /// The string does not have a correct format of a browse path.
        /// </exception>
        /// <seealso cref="UABrowsePathParser.Parse"/>
        [NotNull]
        [Description("Parses a string containing an absolute browse path, and returns a corresponding browse path object.")]
        UABrowsePath Parse([CanBeNull] string value);

        /// <summary>
        /// Parses a string containing a relative browse path, and returns a corresponding browse path element collection.
        /// </summary>
        /// <param name="value">String representation of the browse path element collection, with text elements separated by '.'.</param>
        /// <returns>Browse path element collection object.</returns>
        /// <exception cref="BrowsePathFormatException">
        /// The string does not have a correct format of a relative browse path.
        /// </exception>
        /// <seealso cref="UABrowsePathParser.ParseRelative"/>
        [NotNull]
        [Description("Parses a string containing a relative browse path, and returns a corresponding browse path element collection.")]
        UABrowsePathElementCollection ParseRelative([CanBeNull] string value);

        /// <summary>
        /// Attempts to parse a string containing an absolute browse path.
        /// </summary>
        /// <param name="value">String representation of the browse path, with text elements separated by '.'.</param>
        /// <param name="browsePath">[out] Parameter that receives the browse path, if the string represents one in a valid format; null otherwise.</param>
        /// <returns>StringParsingError object if an error occurred (not throwing any exception inside this method); null otherwise.</returns>
        /// <seealso cref="UABrowsePathParser.TryParse"/>
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
        [Description("Attempts to parse a string containing an absolute browse path.")]
        StringParsingError TryParse([CanBeNull] string value, [NotNull] out object browsePath);

        /// <summary>
        /// Attempts to parse a string containing a relative browse path.
        /// </summary>
        /// <param name="value">String representation of the browse path element collection, with text elements separated by '.'.</param>
        /// <param name="browsePathElementCollection">Parameter that receives the browse path element collection, if the string represents one in a valid format; null otherwise.</param>
        /// <returns>StringParsingError object if an error occurred (not throwing any exception inside this method); null otherwise.</returns>
        /// <seealso cref="UABrowsePathParser.TryParseRelative"/>
        [CanBeNull]
        [Description("Attempts to parse a string containing a relative browse path.")]
        StringParsingError TryParseRelative([CanBeNull] string value, [NotNull] object browsePathElementCollection);

        #endregion
    }

    #endregion
}

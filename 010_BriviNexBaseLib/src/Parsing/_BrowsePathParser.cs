using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Collections.Specialized;


namespace BriviNex.BaseLib.Parsing
{
    /// <summary>
    /// A parser for browse paths (the result is always an absolute path)
    /// </summary>
    /// <unmanaged-prefix>BriviNex_BaseLib_Parsing</unmanaged-prefix>
    [ComVisible(true), Guid("5887D9FC-816A-4DB5-BD30-807651217EBE"),
    InterfaceKind(ComInterfaceKind.ClassInterfaceEmulationTarget)]
    [Description("A parser for browse paths (the result is always an absolute path).")]
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [ContractClass(typeof(BrowsePathParserContract))]
    public interface _BrowsePathParser
    {
        /// <summary>
        /// Gets the Type of the current instance.
        /// </summary>
        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();

        /// <summary>
        /// The display string for the current object.
        /// </summary>
        [CanBeNull]
        [DispId(0)]
        string DisplayString
        {
            // The description sits on the getter rather than the property, which is where COM
            // clients reading the type library will see it.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary>
        /// The base path for relative input paths. A <c>null</c> reference if none given.
        /// </summary>
        [CanBeNull]
        BrowsePath BasePath
        {
            // Getting this returns null when no base is set, so relative input has nothing to
            // resolve against.
            [Description("The base path for relative input paths. A <c>null</c> reference if none given.")]
            get;
            // Setting null clears the base path; relative strings then have no anchor for an
            // absolute result.
            set;
        }

        /// <summary>
        /// How many levels above the base path can be referenced.
        /// </summary>
        int MaximumParentDepth
        {
            // A value of 2 lets a relative path climb at most two levels above the base path; per
            // the summary, references past that depth exceed the limit.
            [Description("How many levels above the base path can be referenced.")]
            get;
            // The range of accepted values for this setter is left to the implementing class.
            set;
        }

        /// <summary>
        /// Determines whether a given browse path string determines an absolute browse path.
        /// </summary>
        [Description("Determines whether a given browse path string determines an absolute browse path.")]
        bool IsAbsolute([CanBeNull] string value);

        /// <summary>
        /// Parses a string containing an absolute browse path, and returns a corresponding browse path object.
        /// </summary>
        [NotNull]
        [Description("Parses a string containing an absolute browse path, and returns a corresponding browse path object.")]
        BrowsePath Parse([CanBeNull] string value);

        /// <summary>
        /// Parses a string containing a relative browse path, and returns a corresponding browse path element collection.
        /// </summary>
        [NotNull]
        [Description("Parses a string containing a relative browse path, and returns a corresponding browse path element collection.")]
        StringCollection ParseRelative([CanBeNull] string value);

        /// <summary>
        /// Attempts to parse a string containing an absolute browse path.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
        [CanBeNull]
        [Description("Attempts to parse a string containing an absolute browse path.")]
        StringParsingError TryParse([CanBeNull] string value, [CanBeNull] out object browsePath);

        /// <summary>
        /// Attempts to parse a string containing a relative browse path.
        /// </summary>
        [CanBeNull]
        [Description("Attempts to parse a string containing a relative browse path.")]
        StringParsingError TryParseRelative([CanBeNull] string value, [NotNull] object stringCollection);
    }
}

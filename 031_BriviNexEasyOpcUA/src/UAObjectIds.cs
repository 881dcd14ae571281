/*
 * Exposes well-known OPC UA object node identifiers from the Opc.Ua.ObjectIds table as UANodeId
 * values, with one static read-only property per identifier. Each getter wraps the matching
 * library constant in a new UANodeId on every read, so the class holds no state and its properties
 * can be read in any order. Several short names (Root, Objects, Types, Views, ObjectTypes,
 * VariableTypes, DataTypes, ReferenceTypes) are obsolete aliases. Each alias reads the same
 * constant as its ...Folder counterpart, so moving callers to the new name changes no value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using Opc.Ua;

#pragma warning disable 1591 // Missing XML comment for publicly visible type or member

using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    public static partial class UAObjectIds
    {
        /// <summary>
        /// NotNull tells analysis tools that callers need no null check, and the getter bears this
        /// out because it returns the result of a constructor call. The SuppressMessage list
        /// silences code-analysis naming and security rules for this member only; the same set
        /// repeats on every property below.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId DefaultBinary
        {
            // A new UANodeId is allocated on each access. Two reads of DefaultBinary are therefore
            // never the same object reference, and a caller that mutates one result leaves later
            // reads unaffected.
            get { return new UANodeId(Opc.Ua.ObjectIds.DefaultBinary); }
        }

        /// <summary>
        /// Same pattern as DefaultBinary, but it wraps the library's DefaultXml object id instead
        /// of the binary one.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId DefaultXml
        {
            // Each access builds a new wrapper, so callers that need one shared instance should
            // read the property once and keep the result.
            get { return new UANodeId(Opc.Ua.ObjectIds.DefaultXml); }
        }

        /// <summary>
        /// The underscore in the name mirrors the library constant ModellingRule_Mandatory. This is
        /// why CA1707 (identifiers should not contain underscores) is among the suppressed rules.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public static UANodeId ModellingRule_Mandatory
        {
            // The argument is the library constant of the same name, so the UANodeId here always
            // stands for the same node as Opc.Ua.ObjectIds.ModellingRule_Mandatory.
            get { return new UANodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory); }
        }

        /// <summary>
        /// Companion to ModellingRule_Mandatory; it wraps the library's Optional modelling-rule
        /// object id.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId ModellingRule_Optional
        {
            // A fresh wrapper is returned per read, exactly as in the other getters.
            get { return new UANodeId(Opc.Ua.ObjectIds.ModellingRule_Optional); }
        }

        /// <summary>
        /// This name also carries an underscore taken from the library constant, so it is covered
        /// by the same CA1707 suppression.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId ModellingRule_ExposesItsArray
        {
            // Direct one-to-one mapping to Opc.Ua.ObjectIds.ModellingRule_ExposesItsArray, with no
            // transformation of the id.
            get { return new UANodeId(Opc.Ua.ObjectIds.ModellingRule_ExposesItsArray); }
        }

        /// <summary>
        /// Wraps the CardinalityRestriction modelling-rule object id, following the same attribute
        /// and naming pattern as the other ModellingRule_ members.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId ModellingRule_CardinalityRestriction
        {
            // No caching: every read constructs a new UANodeId from the library constant.
            get { return new UANodeId(Opc.Ua.ObjectIds.ModellingRule_CardinalityRestriction); }
        }

        /// <summary>
        /// MandatoryShared is a separate library constant from ModellingRule_Mandatory, so the two
        /// properties are not aliases of each other.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ModellingRule_MandatoryShared
        {
            // Returns a new UANodeId around the MandatoryShared constant on each call.
            get { return new UANodeId(Opc.Ua.ObjectIds.ModellingRule_MandatoryShared); }
        }

        /// <summary>
        /// Placeholder variant of the optional modelling rule. It is distinct from
        /// ModellingRule_Optional because it wraps a different library constant.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public static UANodeId ModellingRule_OptionalPlaceholder
        {
            // Built fresh on each read from Opc.Ua.ObjectIds.ModellingRule_OptionalPlaceholder.
            get { return new UANodeId(Opc.Ua.ObjectIds.ModellingRule_OptionalPlaceholder); }
        }

        /// <summary>
        /// Placeholder variant of the mandatory modelling rule. Like the others, it maps one-to-one
        /// to the library constant of the same name.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        public static UANodeId ModellingRule_MandatoryPlaceholder
        {
            // A new wrapper is produced per access; equal ids read at different times are still
            // separate objects.
            get { return new UANodeId(Opc.Ua.ObjectIds.ModellingRule_MandatoryPlaceholder); }
        }

        /// <summary>
        /// This is the preferred name for the root folder node; the obsolete Root property below
        /// points callers here.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        public static UANodeId RootFolder
        {
            // Wraps Opc.Ua.ObjectIds.RootFolder. Root reads this same constant, so both return
            // equal ids.
            get { return new UANodeId(Opc.Ua.ObjectIds.RootFolder); }
        }

        /// <summary>
        /// Obsolete alias kept only so existing callers still build; the attribute message steers
        /// them to RootFolder. Because it is not marked as an error, existing uses still compile.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), Obsolete("Use RootFolder instead.")]
        public static UANodeId Root
        {
            // Deliberately reads RootFolder rather than a separate constant, which keeps this
            // alias from drifting from RootFolder.
            get { return new UANodeId(Opc.Ua.ObjectIds.RootFolder); }
        }

        /// <summary>
        /// Preferred name for the objects folder node; Objects is its obsolete alias.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId ObjectsFolder
        {
            // Wraps Opc.Ua.ObjectIds.ObjectsFolder in a new UANodeId per read.
            get { return new UANodeId(Opc.Ua.ObjectIds.ObjectsFolder); }
        }

        /// <summary>
        /// Obsolete short alias of ObjectsFolder. Replacing uses of it with ObjectsFolder changes
        /// no returned value.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), Obsolete("Use ObjectsFolder instead.")]
        public static UANodeId Objects
        {
            // Uses the same ObjectsFolder constant as ObjectsFolder, not a constant named Objects.
            get { return new UANodeId(Opc.Ua.ObjectIds.ObjectsFolder); }
        }

        /// <summary>
        /// Preferred name for the types folder; the obsolete Types property forwards to the same
        /// constant.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        public static UANodeId TypesFolder
        {
            // A new wrapper around Opc.Ua.ObjectIds.TypesFolder is built on each access.
            get { return new UANodeId(Opc.Ua.ObjectIds.TypesFolder); }
        }

        /// <summary>
        /// Obsolete alias of TypesFolder. Its Obsolete attribute sits in the same bracket list as
        /// the suppressions, so it is easy to miss when editing.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), Obsolete("Use TypesFolder instead.")]
        public static UANodeId Types
        {
            // Reads the TypesFolder constant, matching TypesFolder exactly.
            get { return new UANodeId(Opc.Ua.ObjectIds.TypesFolder); }
        }

        /// <summary>
        /// Preferred name for the views folder node.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ViewsFolder
        {
            // Wraps Opc.Ua.ObjectIds.ViewsFolder in a new UANodeId per read.
            get { return new UANodeId(Opc.Ua.ObjectIds.ViewsFolder); }
        }

        /// <summary>
        /// Obsolete alias that points callers to ViewsFolder.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), Obsolete("Use ViewsFolder instead.")]
        public static UANodeId Views
        {
            // Same constant as ViewsFolder, so callers can move to ViewsFolder without any change
            // in behaviour.
            get { return new UANodeId(Opc.Ua.ObjectIds.ViewsFolder); }
        }

        /// <summary>
        /// Preferred name for the object types folder; ObjectTypes is its alias.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        public static UANodeId ObjectTypesFolder
        {
            // A new wrapper around Opc.Ua.ObjectIds.ObjectTypesFolder is returned each time.
            get { return new UANodeId(Opc.Ua.ObjectIds.ObjectTypesFolder); }
        }

        /// <summary>
        /// Obsolete alias of ObjectTypesFolder; here the Obsolete attribute appears in the middle
        /// of the suppression list.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), Obsolete("Use ObjectTypesFolder instead."), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        public static UANodeId ObjectTypes
        {
            // Reads ObjectTypesFolder, so it stays in step with the preferred property.
            get { return new UANodeId(Opc.Ua.ObjectIds.ObjectTypesFolder); }
        }

        /// <summary>
        /// Preferred name for the variable types folder node.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId VariableTypesFolder
        {
            // Wraps Opc.Ua.ObjectIds.VariableTypesFolder, fresh per read.
            get { return new UANodeId(Opc.Ua.ObjectIds.VariableTypesFolder); }
        }

        /// <summary>
        /// Obsolete alias that directs callers to VariableTypesFolder.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), Obsolete("Use VariableTypesFolder instead."), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId VariableTypes
        {
            // Reads the same VariableTypesFolder constant as the preferred property.
            get { return new UANodeId(Opc.Ua.ObjectIds.VariableTypesFolder); }
        }

        /// <summary>
        /// Preferred name for the data types folder; DataTypes is the obsolete alias.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId DataTypesFolder
        {
            // Builds a new UANodeId from Opc.Ua.ObjectIds.DataTypesFolder on each access.
            get { return new UANodeId(Opc.Ua.ObjectIds.DataTypesFolder); }
        }

        /// <summary>
        /// Obsolete alias of DataTypesFolder; both return equal identifiers.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), Obsolete("Use DataTypesFolder instead.")]
        public static UANodeId DataTypes
        {
            // Uses DataTypesFolder rather than a separate constant, so this alias cannot point at
            // a different node.
            get { return new UANodeId(Opc.Ua.ObjectIds.DataTypesFolder); }
        }

        /// <summary>
        /// Preferred name for the reference types folder node.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ReferenceTypesFolder
        {
            // Wraps Opc.Ua.ObjectIds.ReferenceTypesFolder in a new UANodeId per read.
            get { return new UANodeId(Opc.Ua.ObjectIds.ReferenceTypesFolder); }
        }

        /// <summary>
        /// Obsolete alias of ReferenceTypesFolder, and the last of the short-name aliases in this
        /// class.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), Obsolete("Use ReferenceTypesFolder instead.")]
        public static UANodeId ReferenceTypes
        {
            // Reads the ReferenceTypesFolder constant, the same one the preferred property uses.
            get { return new UANodeId(Opc.Ua.ObjectIds.ReferenceTypesFolder); }
        }
    }
}

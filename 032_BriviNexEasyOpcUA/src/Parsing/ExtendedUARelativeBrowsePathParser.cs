/*
 * Keeps a qualified-name parser and a node-id parser, both required to be non-null and fixed at
 * construction, and classifies characters for relative browse paths. A character counts as a name
 * character when it is not one of the reserved characters, because the string-validity check
 * accepts every character.
 */
using System;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.StringParsing;

namespace BriviNex.EasyOpc.UA.Parsing
{
    [Serializable]
    internal class ExtendedUARelativeBrowsePathParser : IUARelativeBrowsePathParser
    {
        #region Construction

        /// <summary>
        /// Uses the Standard instance of each component parser.
        /// </summary>
        public ExtendedUARelativeBrowsePathParser()
            : this(UAQualifiedNameParser.Standard, UANodeIdParser.Standard)
        {
        }

        public ExtendedUARelativeBrowsePathParser([NotNull] IUAQualifiedNameParser qualifiedNameParser, [NotNull] UANodeIdParser nodeIdParser)
        {
            // Contract
            ContractUtils.RequiresNotNull(qualifiedNameParser, "qualifiedNameParser");
            ContractUtils.RequiresNotNull(nodeIdParser, "nodeIdParser");

            // Middle
            QualifiedNameParser = qualifiedNameParser;
            NodeIdParser = nodeIdParser;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The private setter is assigned only by the constructor, so the non-null invariant below
        /// holds for the object's lifetime.
        /// </summary>
        [NotNull]
        public UANodeIdParser NodeIdParser { get; private set; }

        [NotNull]
        public IUAQualifiedNameParser QualifiedNameParser { get; private set; }

        #endregion

        #region Internal

        /// <summary>
        /// For example, 'a' and a space are name characters while '/' and '#' are not, because
        /// IsValidStringCharacter returns true for every input.
        /// </summary>
        private static bool IsNameChar(char ch)
        {
            return IsValidStringCharacter(ch) && !IsReservedChar(ch);
        }

        private static bool IsReservedChar(char ch)
        {
            // A character is reserved when it occurs anywhere in this set of eight characters,
            // found by an ordinal IndexOf on the char.
            const string startReservedSequence = "/.<>:#!&";
            return (startReservedSequence.IndexOf(ch) >= 0);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "ch")]
        private static bool IsValidStringCharacter(char ch)
        {
            // Middle
            return true;
        }

        #endregion

        #region Contract

        [System.Diagnostics.Contracts.ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            #region Code Contracts

            Contract.Invariant(NodeIdParser != null);
            Contract.Invariant(QualifiedNameParser != null);

            #endregion // Code Contracts
        }

        #endregion // Contract
    }
}

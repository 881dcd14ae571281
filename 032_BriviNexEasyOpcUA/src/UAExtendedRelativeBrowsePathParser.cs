/*
 * Decides which characters may appear in a name inside an extended relative browse path: any
 * character that is not a reserved path delimiter.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.EasyOpc.UA
//
// Parser of extended relative browse paths.
//
{
    partial class UAExtendedRelativeBrowsePathParser : IUARelativeBrowsePathParser
    {
        /// <summary>
        /// Accepts every character, so IsNameChar depends only on the reserved-character check.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "ch")]
        private static bool IsValidStringCharacter(char ch)
        {
            return (true);
        } // IsValidStringCharacter

        private static bool IsNameChar(char ch)
        {
            return (IsValidStringCharacter(ch) && !IsReservedChar(ch));
        } // IsNameChar

        /// <summary>
        /// The reserved set is / . &lt; &gt; : # ! and &amp;; IndexOf gives -1 for any other
        /// character, so 'a' is a name character and '#' is not.
        /// </summary>
        private static bool IsReservedChar(char ch)
        {
            return (("/.<>:#!&".IndexOf(ch)) >= 0);
        } // IsReservedChar
    } // UAExtendedRelativeBrowsePathParser
} // BriviNex.EasyOpc.UA

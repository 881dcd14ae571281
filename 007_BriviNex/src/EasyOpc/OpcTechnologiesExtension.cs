using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc
{
    /// <summary>
    /// Display texts of <see cref="OpcTechnologies"/> values.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(true)]
    public static class OpcTechnologiesExtension
    {
        /// <summary>
        /// Returns the text shown to the user for the technologies, e.g. "OPC Classic (COM), OPC XML-DA".
        /// </summary>
        [NotNull]
        public static string GetDisplayText(this OpcTechnologies technologies)
        {
            var texts = new List<string>();
            if ((technologies & OpcTechnologies.Classic) != 0)
                texts.Add("OPC Classic (COM)");
            if ((technologies & OpcTechnologies.Xml) != 0)
                texts.Add("OPC XML-DA");
            return (texts.Count == 0) ? "None" : string.Join(", ", texts);
        }
    } // OpcTechnologiesExtension
}

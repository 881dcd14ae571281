using System.Collections.Generic;
using System.Text.RegularExpressions;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Text
{
    /// <summary>
    /// Expands macro references of the form <c>$(Name)</c> in strings, with the values of defined macros.
    /// </summary>
    public class MacroExpander
    {
        /// <summary>Defines (or redefines) a macro.</summary>
        public void DefineMacro([NotNull] string name, [CanBeNull] string value)
        {
            _macros[name] = value ?? "";
        }

        /// <summary>
        /// The string with each reference to a defined macro replaced by its value; references to undefined macros
        /// stay as they are.
        /// </summary>
        [NotNull]
        public string ExpandString([NotNull] string s)
        {
            return MacroRegex.Replace(s, match => _macros.TryGetValue(match.Groups[1].Value, out string value) ? value : match.Value);
        }

        /// <summary>
        /// Like <see cref="ExpandString(string)"/>; also gives the names of the referenced macros that are not defined.
        /// </summary>
        [NotNull]
        public string ExpandString([NotNull] string s, [NotNull] out IEnumerable<string> undefinedMacroNames)
        {
            var undefinedNames = new List<string>();
            undefinedMacroNames = undefinedNames;
            return MacroRegex.Replace(s, match =>
            {
                string name = match.Groups[1].Value;
                if (_macros.TryGetValue(name, out string value))
                    return value;
                if (!undefinedNames.Contains(name))
                    undefinedNames.Add(name);
                return match.Value;
            });
        }

        [NotNull] private static readonly Regex MacroRegex = new Regex(@"\$\(([^)]*)\)");

        [NotNull] private readonly Dictionary<string, string> _macros = new Dictionary<string, string>();
    } // MacroExpander
}

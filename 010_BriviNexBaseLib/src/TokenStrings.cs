namespace BriviNex.BaseLib
{
    /// <summary>
    /// Utilities for converting between a string encoded as a sequence of string tokens ('words' or 'syllables') and its individual component(s).
    /// </summary>
    /// <remarks>
    /// <para>
    /// String tokenization is the entry point for the procedures Join(...), Split(...) and SplitMaxParts(...),
    /// which convert between a sequence of string tokens and the resulting string, or vice versa.
    /// These algorithms deal with quoting and ensure that a sequence of arbitrary strings is parsed correctly
    /// even if the tokens contain spaces, commas, or other potentially confusing characters.
    /// </para>
    /// </remarks>
    public static class TokenStrings
    {
    }
}

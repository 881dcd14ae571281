namespace BriviNex.BaseLib.Parsing
{
    /// <summary>
    /// Interface that represents scanners (analysis of text into tokens).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IScanner<out TToken>
    {
        /// <summary>
        /// Gets a Boolean value indicating whether scanning is at end and there are no more tokens.
        /// </summary>
        /// <value><see langword="true" /> if scanning is at end; otherwise, <see langword="false" />.</value>
        bool AtEnd { get; }

        /// <summary>
        /// Advances to the next text fragment in the input, scanning further.
        /// </summary>
        void Advance();

        /// <summary>
        /// Gets an object representing the current text fragment and the token value associated with it.
        /// </summary>
        /// <value>The token associated with the current text fragment.</value>
        /// <remarks>If scanning is at end, the value of this property is a null reference.</remarks>
        [JetBrains.Annotations.CanBeNull]
        TToken Current { get; }
    } // interface IScanner<out TToken>
} // namespace BriviNex.BaseLib.Parsing

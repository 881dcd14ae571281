using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Parsing
{
    /// <summary>
    /// A standard implementation of the IScanner interface, that uses an IEnumerator
    /// to enumerate the tokens.
    /// </summary>
#if INCLUDE_BASE_TYPES
    public
#else
    [ComVisible(false)]
    public
#endif
    class Scanner<TToken> : IScanner<TToken>
    {
        /// <summary>
        /// The enumerator object.
        /// </summary>
        [NotNull]
        private readonly IEnumerator<TToken> _enumerator;

        /// <summary>
        /// The current token.
        /// </summary>
        [CanBeNull]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TToken _current;


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="enumerator">The enumerator.</param>
        public Scanner([NotNull] IEnumerator<TToken> enumerator)
        {
            if (enumerator == null)
                throw new ArgumentNullException("enumerator");
            Contract.EndContractBlock();
            _enumerator = enumerator;
        }

        /// <summary>
        /// Gets a value indicating whether the scanner is at end of the sequence.
        /// </summary>
        /// <value>true if the scanner is at end of the sequence; otherwise, false.</value>
        public bool AtEnd { get; private set; }

        /// <summary>
        /// Gets the current token.
        /// null if the scanner IsAtEnd.
        /// </summary>
        /// <value>The current.</value>
        [CanBeNull]
        public TToken Current
        {
            get { return _current; }
        }

        /// <summary>
        /// Advances to the next token.
        /// </summary>
        public void Advance()
        {
            if (AtEnd)
                return;

            InternalAdvance();
        }

        /// <summary>
        /// Actual internal implementation of advancement to the next token.
        /// </summary>
        private void InternalAdvance()
        {
            AtEnd = !_enumerator.MoveNext();
            _current = AtEnd ? default(TToken) : _enumerator.Current;
        }

        /// <summary>
        /// Object invariant.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(_enumerator != null);
        }
     
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            if (AtEnd)
                return "AtEnd";

            return string.Format(CultureInfo.InvariantCulture, "Current: {0}", Current);
        }
    }
}

/*
 * Holds the update guards, equality, change notice and designer defaults that the URL-string and
 * part properties share. While UpdatingUrlString is above zero, part setters do not rebuild
 * UrlString; while UpdatingUri is above zero, setting UrlString does not refill the parts.
 * InitialScheme is the fallback scheme and the baseline for the Reset/ShouldSerialize pairs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib
{
    partial class ResourceDescriptor
    {
        [CanBeNull]
        protected virtual string InitialScheme
        {
            // Null here, so UpdateUrlString falls back to the void scheme when no scheme is set; a
            // subclass can override this to supply its own.
            get { return null; }
        }

        [CanBeNull]
        protected string InitialSchemeAndAuthority
        {
            // With no authority the result is the scheme plus a colon, e.g. "http" gives "http:";
            // a null scheme gives null.
            get { return GetSchemeAndAuthority(this.InitialScheme, null); }
        }

        /// <summary>
        /// Nesting counters: each Begin call must be matched by an End call, as the UrlString
        /// setter does in try/finally, or updates stay blocked.
        /// </summary>
        protected int UpdatingUri { get; set; }

        protected int UpdatingUrlString { get; set; }

        protected void BeginUpdatingUri()
        {
            this.UpdatingUri++;
        }

        protected void BeginUpdatingUrlString()
        {
            this.UpdatingUrlString++;
        }

        protected void EndUpdatingUri()
        {
            this.UpdatingUri--;
        }

        protected void EndUpdatingUrlString()
        {
            this.UpdatingUrlString--;
        }

        /// <summary>
        /// Determines whether the specified <c>ResourceDescriptor</c> instance is equal to this instance.
        /// </summary>
        /// <param name="other">
        /// The object to compare with the current instance.
        /// </param>
        /// <returns>
        /// Boolean value that indicates whether the specified <c>ResourceDescriptor</c> instance is equal
        /// to this instance.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] ResourceDescriptor other)
        {
            #region Require

            ContractUtils.RequiresNotNull(other, nameof(other));

            #endregion

            // Case-sensitive comparison of the URL strings.
            return String.Equals(UrlString, other.UrlString, StringComparison.Ordinal);
        }

        protected void OnPropertyChanged([NotNull] string propertyName)
        {
            #region Require

            ContractUtils.RequiresNotNull(propertyName, nameof(propertyName));

            #endregion

            lm?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        protected void ResetScheme()
        {
            this.Scheme = this.InitialScheme;
        }

        /// <summary>
        /// Designer convention: Scheme is written only when it differs from InitialScheme, and
        /// ResetScheme restores it.
        /// </summary>
        protected bool ShouldSerializeScheme()
        {
            return this.Scheme != this.InitialScheme;
        }

        protected void ResetSchemeAndAuthority()
        {
            this.SchemeAndAuthority = this.InitialSchemeAndAuthority;
        }

        protected bool ShouldSerializeSchemeAndAuthority()
        {
            return this.SchemeAndAuthority != this.InitialSchemeAndAuthority;
        }

        protected void ResetUri()
        {
            this._uri = null;
        }

        protected bool ShouldSerializeUri()
        {
            return this.Uri != null;
        }
    }
}

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel.Linking;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// Contains information about a linking error.
    /// </summary>
    [Designable]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable", Justification = "By assigning the [Designable] attribute, the DesignableTypeBaseDesignable is suppressed anyway.")]
    [CLSCompliant(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ComVisible(false)]
    public class EventLinkingErrorEventArgs : EventArgs
    {
        /// <summary>Initializes a new instance of the <see cref="T:BriviNex.BaseLib.LiveBinding.EventLinkingErrorEventArgs"/> class.</summary>
        /// <param name="linkingException">The member linking exception that has caused this error.</param>
        /// <exception cref="T:System.ArgumentNullException">
        ///     <para><i>linkingException</i> is <b>null</b>.</para>
        /// </exception>
        public EventLinkingErrorEventArgs([NotNull] MemberLinkingException linkingException)
        {
            // This check matches the [NotNull] promise on LinkingException, which the object
            // invariant below depends on.
            ContractUtils.RequiresNotNull(linkingException, "linkingException");
            LinkingException = linkingException;
        }

        /// <summary>The member linking exception that has caused this error.</summary>
        [Description("The member linking exception that has caused this error.")]
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public MemberLinkingException LinkingException { get; private set; }

        /// <summary>
        /// Code Contracts calls this method after each public member, so the unused-code warning
        /// does not apply.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Code Contracts")]
        [UsedImplicitly, ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // Event handlers may read LinkingException without checking for null; this invariant
            // is what holds them to that.
            Contract.Invariant(LinkingException != null);
        }
    }
}

using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.EasyOpc.UA.Browsing;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// <para>Serves for creating UA-specific presentation of an endpoint node.</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class UAEndpointBrowseNodeContent : EndpointBrowseNodeContent
    {
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="UAEndpointBrowseNodeContent"/>
        /// class based on UA endpoint browse node.</para>
        /// </summary>
        /// <param name="endpointBrowseNode">
        /// <para>The UA endpoint browse node.</para>
        /// </param>
        public UAEndpointBrowseNodeContent([NotNull] UAEndpointBrowseNode endpointBrowseNode)
            : base(endpointBrowseNode)
        {
            // The base constructor has already run by the time this check executes, so the base
            // sees the argument first.
            Contract.Requires<ArgumentNullException>(endpointBrowseNode != null, "endpointBrowseNode");
        }

        /// <summary>
        /// <para>Returns the rich-text representation of a UA endpoint node.</para>
        /// </summary>
        /// <param name="endpointBrowseNode">
        /// <para><see cref="UAEndpointBrowseNode"/> object whose rich-text representation is returned.</para>
        /// </param>
        /// <param name="presentationScheme">
        /// <para>Desired appearance of the returned object.</para>
        /// </param>
        /// <returns>
        /// <para>The rich-text representation of the <see cref="UAEndpointBrowseNode"/> object.</para>
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public static string GetRichText([NotNull] UAEndpointBrowseNode endpointBrowseNode, [NotNull] PresentationScheme presentationScheme)
        {
            // Both arguments are required; neither has a fallback when null.
            Contract.Requires<ArgumentNullException>(endpointBrowseNode != null, "endpointBrowseNode");
            Contract.Requires<ArgumentNullException>(presentationScheme != null, "presentationScheme");

            // An endpoint node that carries an application element is rendered as that
            // application; only a node without one falls back to the generic endpoint rendering
            // below.
            var applicationElement = endpointBrowseNode.ApplicationElement;
            // The cast to the base type selects the base overload; without it this call would
            // resolve to this method again and recurse without end.
            return (applicationElement != null) ? UAApplicationElementContent.GetRichText(applicationElement, presentationScheme) :
                GetRichText((EndpointBrowseNode) endpointBrowseNode, presentationScheme);
        }
    }
}

using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.Reactive;
using BriviNex.EasyOpc.UA.Subscriptions;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Modelling
{
    /// <summary>
    /// Associates a type with an OPC-UA type definition.
    /// </summary>
    /// <remarks>
    /// This attribute only has compile-time effect. Serialization, reflection/late binding is not supported.
    /// </remarks>
    /// <example>
    /// <code source="..\..\Extensions\examples\ExampleModelling.cs" region="UAModelObject.Basic" lang="CS" title="Sample code"/>
    /// <code source="..\..\Extensions\examples\ExampleModelling.cs" region="UAModelObject.Basic" lang="VB.NET" title="Sample code"/>
    /// </example>
    /// <seealso cref="UAPropertyNode{TValue,TAttribute}"/>
    /// <seealso cref="UAModelObject{TNode,TValue}"/>
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false, AllowMultiple = true)]
    [SuppressMessage("BriviNex.Design", "CX1000:EqualityInDerivedType")]
    [MeansImplicitUse]
    public sealed class UATypeDefinitionIdAttribute : Attribute
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="expandedText">Expanded text of the type definition Id encoded in URI-like (RFC 2396) canonical form.</param>
        public UATypeDefinitionIdAttribute([NotNull] string expandedText)
        {
            // Only null is rejected here. The text is not parsed or validated, so malformed ids
            // are accepted as they are.
            ContractUtils.RequiresNotNull(expandedText, nameof(expandedText));
            ExpandedText = expandedText;
        }

        /// <summary>
        /// Expanded text of the type definition Id encoded in URI-like (RFC 2396) canonical form.
        /// </summary>
        [NotNull]
        public string ExpandedText { get; private set; }

        /// <summary>
        /// Object invariant method required by Code Contracts.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // Holds because the constructor rejects null and the setter is private.
            Contract.Invariant(ExpandedText != null);
        }
    }
}

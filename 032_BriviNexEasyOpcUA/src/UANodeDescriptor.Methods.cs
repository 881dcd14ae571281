/*
 * Gives UANodeDescriptor its behaviour: cloning through the copy constructor, matching against
 * another descriptor, value equality and hashing over the node ID and browse path, and the
 * argument string that ToString and the COM DisplayString return. The explicit _UANodeDescriptor
 * members forward to these public methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    public partial class UANodeDescriptor
    {
        #region Methods

        // Clone

        /// <summary>
        /// Clones the node descriptor.
        /// </summary>
        /// <returns>Returns the cloned object.</returns>
        [NotNull]
        public UANodeDescriptor Clone()
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<BriviNex.EasyOpc.UA.UANodeDescriptor>();
            return new UANodeDescriptor(this);
        }

        /// <summary>Determines whether the node descriptor matches another node descriptor.</summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [Description("Determines whether the node descriptor matches another node descriptor.")]
        public bool Match([NotNull] UANodeDescriptor other)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(other, nameof(other));
            Contract.EndContractBlock();
            // The browse path wins: when it is set, the node ID is never consulted, and when
            // neither part is set, this descriptor matches any other. Only this descriptor's parts
            // decide which test runs, not the other descriptor's parts.
            if (!BrowsePath.IsNull)
                return BrowsePath.Match(other.BrowsePath);
            if (!NodeId.IsNull)
                return NodeId.Match(other.NodeId);
            return true;
        }

        // Equals, Equality, HashCode

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UANodeDescriptor nodeDescriptor)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            Contract.EndContractBlock();

            // Compares each part with its own type's == operator, so equality is exactly as strict
            // as UANodeId and UABrowsePath define it.
            return
                (NodeId == nodeDescriptor.NodeId)
                &&
                (BrowsePath == nodeDescriptor.BrowsePath);
        }

        public override bool Equals(object obj)
        {
            // The exact runtime type comparison means a derived descriptor never equals a base
            // one, even with the same parts, which keeps Equals symmetric.
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;

            return MembersEqual((UANodeDescriptor) obj);
        }

        public override int GetHashCode()
        {
            // Combines with XOR the hashes of the same two members that MembersEqual compares.
            return (NodeId.GetHashCode())
              ^ (BrowsePath.GetHashCode());
        }

        // MakeArgumentString

        [NotNull]
        public virtual string MakeArgumentString(bool informativeOnly)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<System.String>();
            string result;
            // Preference order: first the browse path string on its own if it contains no comma;
            // then the node ID string if it has no comma or is already wrapped in braces;
            // otherwise a braced, comma-joined combination of the two.
            if (!String.IsNullOrEmpty(result = BrowsePath.ArgumentString)
              && (result.IndexOf(',') < 0))
                return result;
            if (!String.IsNullOrEmpty(result = NodeId.ArgumentString)
              && ((result.IndexOf(',') < 0) || ((result.Length >= 2) && (result[0] == '{') && (result[result.Length-1] == '}'))))
                return result;
            // If nothing suitable found, construct a quoted combination of the node ID and a browse path
            var validValueStrings = new List<string>();
            if (!String.IsNullOrEmpty(result = NodeId.ArgumentString))
                validValueStrings.Add(result);
            if (!String.IsNullOrEmpty(result = BrowsePath.ArgumentString))
                validValueStrings.Add(result);
            // Example: with node ID string "a,b" and browse path string "c,d", both strings are
            // skipped by the tests above, the list holds both, and the result is "{a,b,c,d}". If
            // both strings are empty, the result is "{}".
            return '{'+String.Join(",", validValueStrings.ToArray())+'}';
        }

        /// <summary>
        /// Converts the node descriptor to its equivalent string representation.
        /// </summary>
        /// <returns>The equivalent string representation.</returns>
        [NotNull]
        public override string ToString()
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<System.String>();
            // Returns the informative form of the argument string.
            return MakeArgumentString(true);
        }

        #endregion //Methods

        #region Implementation of _UANodeDescriptor

        string _UANodeDescriptor.DisplayString
        {
            get
            {
                BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<System.String>();
                return ToString();
            }
        }

        System.Type _UANodeDescriptor.GetType()
        {
            return GetType();
        }

        bool _UANodeDescriptor.Match(object other)
        {
            // The cast throws InvalidCastException for an object that is not a UANodeDescriptor. A
            // null passes the cast and is then rejected by Match's precondition.
            return Match((UANodeDescriptor) other);
        }

        #endregion //Implementation of _UANodeDescriptor
    }
}

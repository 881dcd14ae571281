#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

#endregion

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// A set of <see cref="BriviNex.EasyOpc.DataAccess.DAPropertyId"/> objects.
    /// </summary>
    [Serializable]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class DAPropertyIdSet : HashSet<DAPropertyId>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyIdSet"/> class that is empty and uses the
        /// default equality comparer for the set type.
        /// </summary>
        public DAPropertyIdSet()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyIdSet"/> class that uses the default equality
        /// comparer, contains elements copied from the specified collection, and has
        /// sufficient capacity to accommodate the number of elements copied.
        /// </summary>
        /// <param name="collection">The collection whose elements are copied to the new set.</param>
        public DAPropertyIdSet([NotNull] IEnumerable<DAPropertyId> collection)
            : base(collection)
        {
            // The base constructor runs first and already throws ArgumentNullException for a null
            // collection. This line restates that precondition. Duplicates in the collection are
            // kept once.
            ContractUtils.RequiresNotNull(collection, "collection");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyIdSet"/> class with serialized data.
        /// </summary>
        /// <param name="info">A <see cref="T:System.Runtime.Serialization.SerializationInfo"/> object containing the information required to serialize the <see cref="T:System.Collections.Generic.HashSet`1"/>. </param>
        /// <param name="context">A <see cref="T:System.Runtime.Serialization.StreamingContext"/> structure containing the source and destination of the serialized stream associated with the <see cref="T:System.Collections.Generic.HashSet`1"/>. </param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="info"/> parameter is null. </exception>
        /// <exception cref="T:System.Runtime.Serialization.SerializationException">The elements of the <see cref="T:System.Collections.Generic.HashSet`1"/> have already been deserialized. </exception><PermissionSet><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1"/></PermissionSet>
        protected DAPropertyIdSet([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Base constructor arguments are evaluated first, so this check runs only after the
            // base has received info.
            ContractUtils.RequiresNotNull(info, "info");
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        /// <param name="first">The first object.</param>
        /// <param name="second">The second object.</param>
        /// <returns>True if the objects are not equal.</returns>
        public static bool operator !=([CanBeNull] DAPropertyIdSet first, [CanBeNull] DAPropertyIdSet second)
        {
            // Defined through == so the two operators always give opposite answers, nulls
            // included.
            return !(first == second);
        }

        /// <summary>
        /// Union operator.
        /// </summary>
        /// <param name="first">The first object</param>
        /// <param name="second">The second object</param>
        /// <returns>A new set containing the elements of both sets.</returns>
        [NotNull]
        public static DAPropertyIdSet operator +([NotNull] DAPropertyIdSet first, [NotNull] DAPropertyIdSet second)
        {
            // Both operands are required; a null set is not treated as empty.
            ContractUtils.RequiresNotNull(first, "first");
            ContractUtils.RequiresNotNull(second, "second");
            ContractUtils.EnsuresNotNullResult<DAPropertyIdSet>();

            // Copying first before UnionWith leaves both operands unchanged. For example, {1, 2} +
            // {2, 3} gives a new set {1, 2, 3}, while first is still {1, 2}.
            DAPropertyIdSet resultSet = new DAPropertyIdSet(first);
            resultSet.UnionWith(second);
            return resultSet;
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        /// <param name="first">The first item</param>
        /// <param name="second">The second item</param>
        /// <returns>True if the objects are equal.</returns>
        public static bool operator ==([CanBeNull] DAPropertyIdSet first, [CanBeNull] DAPropertyIdSet second)
        {
            // Binds to the typed static Equals below, not object.Equals, because both arguments
            // are DAPropertyIdSet.
            return Equals(first, second);
        }

        /// <summary>
        /// Returns a new set containing the elements of both the first and the second set.
        /// </summary>
        /// <param name="first">The first item.</param>
        /// <param name="second">The second item.</param>
        /// <returns>The union of the two sets.</returns>
        [NotNull]
        public static DAPropertyIdSet Add([NotNull] DAPropertyIdSet first, [NotNull] DAPropertyIdSet second)
        {
            ContractUtils.RequiresNotNull(first, "first");
            ContractUtils.RequiresNotNull(second, "second");
            ContractUtils.EnsuresNotNullResult<DAPropertyIdSet>();

            // Same result as the + operator: a new set, with neither argument modified.
            return first + second;
        }

        /// <summary>
        /// A static equals method - returns true if the values passed are equal.
        /// </summary>
        /// <param name="first">The first item.</param>
        /// <param name="second">The second item.</param>
        /// <returns>True if the values are considered equal.</returns>
        public static bool Equals([CanBeNull] DAPropertyIdSet first, [CanBeNull] DAPropertyIdSet second)
        {
            // The same instance, or both null, counts as equal.
            if (ReferenceEquals(first, second))
                return true;

            // Exactly one side is null here, so the result is false without dereferencing.
            if (ReferenceEquals(first, null) || ReferenceEquals(second, null))
                return false;

            // Dispatches to the instance override, which checks the runtime type and then the
            // contents.
            return first.Equals(second);
        }

        /// <summary>
        /// The overridden equals.
        /// </summary>
        /// <param name="obj">The object to compare to.</param>
        /// <returns>True if the object equals this one.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // An exact type match is required, so a plain HashSet or a derived set with the same
            // ids is never equal to this set.
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;

            DAPropertyIdSet otherAddressSpaceElementAttributes = (DAPropertyIdSet)obj;

            // SetEquals ignores order and duplicates: {1, 2} equals {2, 1}.
            return SetEquals(otherAddressSpaceElementAttributes);
        }
    }
}

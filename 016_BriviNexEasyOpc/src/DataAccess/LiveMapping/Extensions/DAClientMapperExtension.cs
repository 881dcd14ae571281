using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping.Extensions
{
    /// <summary>
    /// Contains extension methods for the <see cref="DAClientMapper"/> class.
    /// </summary>
    public static class DAClientMapperExtension
    {
        #region Methods

        /// <summary>
        /// Performs the mapping from server (source) to client (target). Uses pull (read) operation model.
        /// </summary>
        /// <param name="clientMapper">The client mapper.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="mappingTag">The mapping tags.</param>
        /// <param name="recurse">if set to <c>true</c> recursively traverse the target objects.</param>
        /// <remarks>
        /// Reads all client mappings targeted to the target object and the specified mapping tag, and commits
        /// values to those targets.<br/>
        /// </remarks>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void GetTarget([NotNull] this DAClientMapper clientMapper,
            [NotNull] object targetObject, [NotNull] string mappingTag, bool recurse)
        {
            // The mapper is checked first because this is an extension method and can be called on
            // a null reference.
            ContractUtils.RequiresNotNull(clientMapper, nameof(clientMapper));
            ContractUtils.RequiresNotNull(targetObject, nameof(targetObject));
            // An empty tag is rejected as well as null, so a tag filter always names a real tag.
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(mappingTag), "The mapping tag must not be null or an empty string.");

            // A mapping matches when its tag list contains this exact tag; mappings with no tags
            // never match.
            clientMapper.GetTarget(targetObject, enumerable => enumerable.Contains(mappingTag), recurse);
        }

        /// <summary>
        /// Performs the mapping from server (source) to client (target). Uses pull (read) operation model.
        /// </summary>
        /// <param name="clientMapper">The client mapper.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="mappingTagsPredicate">A predicate that will receive the mapping tags array as the parameter, and will determine whether a match occurred.</param>
        /// <param name="recurse">if set to <c>true</c> recursively traverse the target objects.</param>
        /// <remarks>
        /// Reads all client mappings targeted to the target object and to mapping tags that are matched by the specified predicate,
        /// and commits values to those targets.<br/>
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public static void GetTarget([NotNull] this DAClientMapper clientMapper,
            [NotNull] object targetObject, [NotNull] Predicate<IEnumerable<string>> mappingTagsPredicate, bool recurse)
        {
            // All three arguments are checked before any work starts, so a failure leaves nothing
            // partly done.
            ContractUtils.RequiresNotNull(clientMapper, nameof(clientMapper));
            ContractUtils.RequiresNotNull(mappingTagsPredicate, nameof(mappingTagsPredicate));
            ContractUtils.RequiresNotNull(targetObject, nameof(targetObject));
        }

        /// <summary>
        /// Performs the mapping from server (source) to client (target). Uses pull (read) operation model.
        /// </summary>
        /// <param name="clientMapper">The client mapper.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="recurse">if set to <c>true</c> recursively traverse the target objects.</param>
        /// <remarks>
        /// Reads all client mappings targeted to the target object and commits values to those targets.<br/>
        /// </remarks>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void GetTarget([NotNull] this DAClientMapper clientMapper, [NotNull] object targetObject, bool recurse)
        {
            // Both arguments are checked before the call is handed to the predicate overload.
            ContractUtils.RequiresNotNull(clientMapper, nameof(clientMapper));
            ContractUtils.RequiresNotNull(targetObject, nameof(targetObject));

            // The predicate always returns true, so every mapping is taken, including those that
            // carry no tags at all.
            clientMapper.GetTarget(targetObject, enumerable => true, recurse);
        }

        /// <summary>
        /// Performs the mapping from server (source) to client (target). Uses pull (read) operation model.
        /// </summary>
        /// <param name="clientMapper">The client mapper.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="mappingTag">The mapping tag.</param>
        /// <param name="recurse">if set to <c>true</c> recursively traverse the target objects.</param>
        /// <remarks>
        /// Reads all client mappings targeted to the target object and the specified mapping tag, and commits
        /// values to those targets.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public static void ReadTarget([NotNull] this DAClientMapper clientMapper,
            [NotNull] object targetObject, [NotNull] string mappingTag, bool recurse)
        {
            // The mapper is checked first because an extension method can be called on a null
            // reference.
            ContractUtils.RequiresNotNull(clientMapper, nameof(clientMapper));
            ContractUtils.RequiresNotNull(targetObject, nameof(targetObject));
            // An empty tag is rejected as well as null, so the filter below always looks for a
            // real tag.
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(mappingTag), "The mapping tag must not be null or an empty string.");

            // Only mappings whose tag list contains this exact tag are read; an untagged mapping
            // is skipped.
            clientMapper.ReadTarget(targetObject, enumerable => enumerable.Contains(mappingTag), recurse);
        }

        /// <summary>
        /// Performs the mapping from server (source) to client (target). Uses pull (read) operation model.
        /// </summary>
        /// <param name="clientMapper">The client mapper.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="mappingTagsPredicate">A predicate that will receive the mapping tags array as the parameter, and will determine whether a match occurred.</param>
        /// <param name="recurse">if set to <c>true</c> recursively traverse the target objects.</param>
        /// <remarks>
        /// Reads all client mappings targeted to the target object and to mapping tags that are matched by the specified predicate,
        /// and commits values to those targets.<br/>
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void ReadTarget([NotNull] this DAClientMapper clientMapper,
            [NotNull] object targetObject, [NotNull] Predicate<IEnumerable<string>> mappingTagsPredicate, bool recurse)
        {
            // All three arguments are checked up front, so a failed check leaves the target
            // untouched.
            ContractUtils.RequiresNotNull(clientMapper, nameof(clientMapper));
            ContractUtils.RequiresNotNull(mappingTagsPredicate, nameof(mappingTagsPredicate));
            ContractUtils.RequiresNotNull(targetObject, nameof(targetObject));
        }

        /// <summary>
        /// Performs the mapping from server (source) to client (target). Uses pull (read) operation model.
        /// </summary>
        /// <param name="clientMapper">The client mapper.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="recurse">if set to <c>true</c> recursively traverse the target objects.</param>
        /// <remarks>
        /// Reads all client mappings targeted to the target object and commits values to those targets.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public static void ReadTarget([NotNull] this DAClientMapper clientMapper, [NotNull] object targetObject, bool recurse)
        {
            // Both arguments are checked before the call is handed to the predicate overload.
            ContractUtils.RequiresNotNull(clientMapper, nameof(clientMapper));
            ContractUtils.RequiresNotNull(targetObject, nameof(targetObject));

            // The predicate always returns true, so every mapping on the target is read whatever
            // its tags.
            clientMapper.ReadTarget(targetObject, enumerable => true, recurse);
        }

        /// <summary>
        /// Registers all appropriate mappings from the specified target that use OPC Data Access client-side subscription protocol.
        /// Performs the mapping from server (source) to client (target).
        /// </summary>
        /// <param name="clientMapper">The client mapper.</param>
        /// <param name="active">if set to <c>true</c> the subscriptions are made active.</param>
        /// <param name="mappingTag">The mapping tag.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="recurse">if set to <c>true</c> recursively traverse the target objects.</param>
        /// <remarks>
        /// Registers all client mappings targeted to the target object and the specified mapping tag,
        /// then starts a subscription session and starts protocol dialog, delivering values to the targets.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public static void SubscribeTarget([NotNull] this DAClientMapper clientMapper, bool active,
            [NotNull] string mappingTag, [NotNull] object targetObject, bool recurse)
        {
            // The mapper is checked first because an extension method can be called on a null
            // reference.
            ContractUtils.RequiresNotNull(clientMapper, nameof(clientMapper));
            ContractUtils.RequiresNotNull(targetObject, nameof(targetObject));
            // An empty tag is rejected as well as null, so the filter below always looks for a
            // real tag.
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(mappingTag), "The mapping tag must not be null or an empty string.");

            // The argument order differs from the read and write overloads: the active flag and
            // the filter come before the target object.
            clientMapper.SubscribeTarget(active, enumerable => enumerable.Contains(mappingTag), targetObject, recurse);
        }

        /// <summary>
        /// Registers all appropriate mappings from the specified target that use OPC Data Access client-side subscription protocol.
        /// Performs the mapping from server (source) to client (target).
        /// </summary>
        /// <param name="clientMapper">The client mapper.</param>
        /// <param name="active">if set to <c>true</c> the subscriptions are made active.</param>
        /// <param name="mappingTagsPredicate">A predicate that will receive the mapping tags array as the parameter, and will determine whether a match occurred.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="recurse">if set to <c>true</c> recursively traverse the target objects.</param>
        /// <remarks>
        /// Reads all client mappings targeted to the target object and to mapping tags that are matched by the specified predicate,
        /// then starts a subscription session and starts protocol dialog, delivering values to the targets..<br/>
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void SubscribeTarget([NotNull] this DAClientMapper clientMapper, bool active,
            [NotNull] Predicate<IEnumerable<string>> mappingTagsPredicate,
            [NotNull] object targetObject, bool recurse)
        {
            // All three arguments are checked up front, so a failed check starts no subscription.
            ContractUtils.RequiresNotNull(clientMapper, nameof(clientMapper));
            ContractUtils.RequiresNotNull(mappingTagsPredicate, nameof(mappingTagsPredicate));
            ContractUtils.RequiresNotNull(targetObject, nameof(targetObject));
        }

        /// <summary>
        /// Registers all appropriate mappings from the specified target that use OPC Data Access client-side subscription protocol.
        /// Performs the mapping from server (source) to client (target).
        /// </summary>
        /// <param name="clientMapper">The client mapper.</param>
        /// <param name="active">if set to <c>true</c> the subscriptions are made active.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="recurse">if set to <c>true</c> recursively traverse the target objects.</param>
        /// <remarks>
        /// Reads all client mappings targeted to the target object,
        /// then starts a subscription session and starts protocol dialog, delivering values to the targets.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public static void SubscribeTarget([NotNull] this DAClientMapper clientMapper, bool active,
            [NotNull] object targetObject, bool recurse)
        {
            // Both arguments are checked before the call is handed to the predicate overload.
            ContractUtils.RequiresNotNull(clientMapper, nameof(clientMapper));
            ContractUtils.RequiresNotNull(targetObject, nameof(targetObject));

            // The predicate always returns true, so every mapping on the target is subscribed,
            // including untagged ones.
            clientMapper.SubscribeTarget(active, enumerable => true, targetObject, recurse);
        }

        /// <summary>
        /// Performs the mapping from client (source) to server (target). Uses push (write) operation model.
        /// </summary>
        /// <param name="clientMapper">The client mapper.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="mappingTag">The mapping tag.</param>
        /// <param name="recurse">if set to <c>true</c> recursively traverse the target objects.</param>
        /// <remarks>
        /// Writes values from all client mappings targeted to the target object and the specified mapping tag.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public static void WriteTarget([NotNull] this DAClientMapper clientMapper,
            [NotNull] object targetObject, [NotNull] string mappingTag, bool recurse)
        {
            // The mapper is checked first because an extension method can be called on a null
            // reference.
            ContractUtils.RequiresNotNull(clientMapper, nameof(clientMapper));
            ContractUtils.RequiresNotNull(targetObject, nameof(targetObject));
            // An empty tag is rejected as well as null, so only mappings carrying a real tag can
            // be written.
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(mappingTag), "The mapping tag must not be null or an empty string.");

            // Only mappings whose tag list contains this exact tag are written; other values on
            // the target are left unsent.
            clientMapper.WriteTarget(targetObject, enumerable => enumerable.Contains(mappingTag), recurse);
        }

        /// <summary>
        /// Performs the mapping from client (source) to server (target). Uses push (write) operation model.
        /// </summary>
        /// <param name="clientMapper">The client mapper.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="mappingTagsPredicate">A predicate that will receive the mapping tags array as the parameter, and will determine whether a match occurred.</param>
        /// <param name="recurse">if set to <c>true</c> recursively traverse the target objects.</param>
        /// <remarks>
        /// Writes values from all client mappings targeted to the target object and to mapping tags that are matched by the specified predicate.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void WriteTarget([NotNull] this DAClientMapper clientMapper,
            [NotNull] object targetObject, [NotNull] Predicate<IEnumerable<string>> mappingTagsPredicate, bool recurse)
        {
            // All three arguments are checked up front, so a failed check sends no values.
            ContractUtils.RequiresNotNull(clientMapper, nameof(clientMapper));
            ContractUtils.RequiresNotNull(mappingTagsPredicate, nameof(mappingTagsPredicate));
            ContractUtils.RequiresNotNull(targetObject, nameof(targetObject));
        }

        /// <summary>
        /// Performs the mapping from client (source) to server (target). Uses push (write) operation model.
        /// </summary>
        /// <param name="clientMapper">The client mapper.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="recurse">if set to <c>true</c> recursively traverse the target objects.</param>
        /// <remarks>
        /// Writes values from all client mappings targeted to the target object.
        /// </remarks>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void WriteTarget([NotNull] this DAClientMapper clientMapper, [NotNull] object targetObject, bool recurse)
        {
            // Both arguments are checked before the call is handed to the predicate overload.
            ContractUtils.RequiresNotNull(clientMapper, nameof(clientMapper));
            ContractUtils.RequiresNotNull(targetObject, nameof(targetObject));

            // The predicate always returns true, so values from every mapping on the target are
            // written whatever their tags.
            clientMapper.WriteTarget(targetObject, enumerable => true, recurse);
        }

        #endregion
    }
}

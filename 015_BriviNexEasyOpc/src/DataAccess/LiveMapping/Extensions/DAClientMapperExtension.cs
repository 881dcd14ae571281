using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using JetBrains.Annotations;

using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.LiveMapping.Extensions;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping.Extensions
{
    /// <summary>
    /// Extensions to <see cref="DAClientMapper"/>.
    /// </summary>
    public static class DAClientMapperExtension
    {
        /// <summary>
        /// Performs the <see cref="DAClientMapping.GetProperty" /> operation for the specified object.
        /// </summary>
        /// <param name="clientMapper">Client mapper object to work on.</param>
        /// <param name="targetObject">Target object on which to apply the operation.</param>
        /// <param name="mappingTag">Mapping tag to use for the operation.</param>
        /// <param name="recurse">Value indicating whether the operation should perform so-called recursive synchronization.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public static void GetTarget([NotNull] this DAClientMapper clientMapper, [NotNull] object targetObject,
            [NotNull] string mappingTag, bool recurse)
        {
            if (clientMapper == null)
                throw new ArgumentNullException(nameof(clientMapper));
            if (targetObject == null)
                throw new ArgumentNullException(nameof(targetObject));
            // Null and empty tags are both rejected with ArgumentException, not
            // ArgumentNullException, so callers see one exception type for either case.
            if (string.IsNullOrEmpty(mappingTag))
                throw new ArgumentException("The mapping tag must not be null or an empty string.", nameof(mappingTag));

            // A single tag becomes a predicate that accepts a mapping whose tag set contains it,
            // so this overload behaves exactly like the predicate overload with that test. The
            // empty-tag check above keeps an empty string from acting as a tag.
            GetTarget(clientMapper, targetObject, enumerable => enumerable.Contains(mappingTag), recurse);
        }

        /// <summary>
        /// Performs the <see cref="DAClientMapping.GetProperty" /> operation for the specified object.
        /// </summary>
        /// <param name="clientMapper">Client mapper object to work on.</param>
        /// <param name="targetObject">Target object on which to apply the operation.</param>
        /// <param name="mappingTagsPredicate">Predicate defining mapping tags to use for the operation.</param>
        /// <param name="recurse">Value indicating whether the operation should perform so-called recursive synchronization.</param>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void GetTarget([NotNull] this DAClientMapper clientMapper, [NotNull] object targetObject,
         [NotNull] Predicate<IEnumerable<string>> mappingTagsPredicate, bool recurse)
        {
            if (clientMapper == null)
                throw new ArgumentNullException(nameof(clientMapper));
            // The predicate is checked before the target object here, so when both are null the
            // exception names the predicate, while the tag overloads name the target object first.
            if (mappingTagsPredicate == null)
                throw new ArgumentNullException(nameof(mappingTagsPredicate));
            if (targetObject == null)
                throw new ArgumentNullException(nameof(targetObject));

            // Filtering runs first and decides which mappings of the target, and of nested objects
            // when recurse is true, take part; the get then runs only on that filtered set. If no
            // tag set passes the predicate, the get receives an empty set.
            clientMapper.Get(clientMapper.FilterMappings<IDAClientMapping>(targetObject, mappingTagsPredicate, recurse));
        }

        /// <summary>
        /// Performs the <see cref="DAClientMapping.GetProperty" /> operation for the specified object.
        /// </summary>
        /// <param name="clientMapper">Client mapper object to work on.</param>
        /// <param name="targetObject">Target object on which to apply the operation.</param>
        /// <param name="recurse">Value indicating whether the operation should perform so-called recursive synchronization.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public static void GetTarget([NotNull] this DAClientMapper clientMapper, [NotNull] object targetObject,
            bool recurse)
        {
            if (clientMapper == null)
                throw new ArgumentNullException(nameof(clientMapper));
            if (targetObject == null)
                throw new ArgumentNullException(nameof(targetObject));

            // The accept-all predicate ignores tags entirely, so every mapping of the target is
            // included, even one that carries no tags.
            GetTarget(clientMapper, targetObject, e => true, recurse);
        }

        /// <summary>
        /// Performs the <see cref="DAClientMapping.ReadItem" /> operation for the specified object.
        /// </summary>
        /// <param name="clientMapper">Client mapper object to work on.</param>
        /// <param name="targetObject">Target object on which to apply the operation.</param>
        /// <param name="mappingTag">Mapping tag to use for the operation.</param>
        /// <param name="recurse">Value indicating whether the operation should perform so-called recursive synchronization.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public static void ReadTarget([NotNull] this DAClientMapper clientMapper, [NotNull] object targetObject,
            [NotNull] string mappingTag, bool recurse)
        {
            if (clientMapper == null)
                throw new ArgumentNullException(nameof(clientMapper));
            if (targetObject == null)
                throw new ArgumentNullException(nameof(targetObject));
            if (string.IsNullOrEmpty(mappingTag))
                throw new ArgumentException("The mapping tag must not be null or an empty string.", nameof(mappingTag));

            // Same single-tag filtering as for the get, handed to the predicate overload of the
            // read.
            ReadTarget(clientMapper, targetObject, enumerable => enumerable.Contains(mappingTag), recurse);
        }

        /// <summary>
        /// Performs the <see cref="DAClientMapping.ReadItem" /> operation for the specified object.
        /// </summary>
        /// <param name="clientMapper">Client mapper object to work on.</param>
        /// <param name="targetObject">Target object on which to apply the operation.</param>
        /// <param name="mappingTagsPredicate">Predicate defining mapping tags to use for the operation.</param>
        /// <param name="recurse">Value indicating whether the operation should perform so-called recursive synchronization.</param>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void ReadTarget([NotNull] this DAClientMapper clientMapper, [NotNull] object targetObject,
                 [NotNull] Predicate<IEnumerable<string>> mappingTagsPredicate, bool recurse)
        {
            if (clientMapper == null)
                throw new ArgumentNullException(nameof(clientMapper));
            if (mappingTagsPredicate == null)
                throw new ArgumentNullException(nameof(mappingTagsPredicate));
            if (targetObject == null)
                throw new ArgumentNullException(nameof(targetObject));

            // Only mappings that pass the filter are read; recurse decides whether nested objects
            // are walked as well.
            clientMapper.Read(clientMapper.FilterMappings<IDAClientMapping>(targetObject, mappingTagsPredicate, recurse));
        }

        /// <summary>
        /// Performs the <see cref="DAClientMapping.ReadItem" /> operation for the specified object.
        /// </summary>
        /// <param name="clientMapper">Client mapper object to work on.</param>
        /// <param name="targetObject">Target object on which to apply the operation.</param>
        /// <param name="recurse">Value indicating whether the operation should perform so-called recursive synchronization.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void ReadTarget([NotNull] this DAClientMapper clientMapper, [NotNull] object targetObject,
            bool recurse)
        {
            if (clientMapper == null)
                throw new ArgumentNullException(nameof(clientMapper));
            if (targetObject == null)
                throw new ArgumentNullException(nameof(targetObject));

            // With no tag filter, every mapping of the target, and of nested objects when recurse
            // is set, is read.
            ReadTarget(clientMapper, targetObject, e => true, recurse);
        }

        /// <summary>
        /// Performs the <see cref="DAClientMapping.SubscribeItem" /> or <see cref="DAClientMapping.UnsubscribeItem" /> operation
        /// for the specified object.
        /// </summary>
        /// <param name="clientMapper">Client mapper object to work on.</param>
        /// <param name="active">Value indicating which operation to perform (active >== subscribe; inactive == unsubscribe).</param>
        /// <param name="mappingTag">Mapping tag to use for the operation.</param>
        /// <param name="targetObject">Target object on which to apply the operation.</param>
        /// <param name="recurse">Value indicating whether the operation should perform so-called recursive synchronization.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public static void SubscribeTarget([NotNull] this DAClientMapper clientMapper, bool active, [NotNull] string mappingTag,
            [NotNull] object targetObject, bool recurse)
        {
            if (clientMapper == null)
                throw new ArgumentNullException(nameof(clientMapper));
            if (targetObject == null)
                throw new ArgumentNullException(nameof(targetObject));
            if (string.IsNullOrEmpty(mappingTag))
                throw new ArgumentException("The mapping tag must not be null or an empty string.", nameof(mappingTag));

            // Unlike the other operations, the active flag comes before the tag and the target
            // object in this parameter list; it picks subscribe when true and unsubscribe when
            // false.
            SubscribeTarget(clientMapper, active, enumerable => enumerable.Contains(mappingTag), targetObject,
                recurse);
        }

        /// <summary>
        /// Performs the <see cref="DAClientMapping.SubscribeItem" /> or <see cref="DAClientMapping.UnsubscribeItem" /> operation
        /// for the specified object.
        /// </summary>
        /// <param name="clientMapper">Client mapper object to work on.</param>
        /// <param name="active">Value indicating which operation to perform (active >== subscribe; inactive == unsubscribe).</param>
        /// <param name="mappingTagsPredicate">Predicate defining mapping tags to use for the operation.</param>
        /// <param name="targetObject">Target object on which to apply the operation.</param>
        /// <param name="recurse">Value indicating whether the operation should perform so-called recursive synchronization.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        public static void SubscribeTarget([NotNull] this DAClientMapper clientMapper, bool active,
            [NotNull] Predicate<IEnumerable<string>> mappingTagsPredicate,
            [NotNull] object targetObject, bool recurse)
        {
            if (clientMapper == null)
                throw new ArgumentNullException(nameof(clientMapper));
            if (mappingTagsPredicate == null)
                throw new ArgumentNullException(nameof(mappingTagsPredicate));
            if (targetObject == null)
                throw new ArgumentNullException(nameof(targetObject));

            // The same filtered set goes to subscribe or unsubscribe depending on active, so the
            // same tag and recurse arguments undo an earlier subscribe exactly when active is
            // false.
            clientMapper.Subscribe(active, clientMapper.FilterMappings<IDAClientMapping>(targetObject,
                mappingTagsPredicate, recurse));
        }

        /// <summary>
        /// Performs the <see cref="DAClientMapping.SubscribeItem" /> or <see cref="DAClientMapping.UnsubscribeItem" /> operation
        /// for the specified object.
        /// </summary>
        /// <param name="clientMapper">Client mapper object to work on.</param>
        /// <param name="active">Value indicating which operation to perform (active >== subscribe; inactive == unsubscribe).</param>
        /// <param name="targetObject">Target object on which to apply the operation.</param>
        /// <param name="recurse">Value indicating whether the operation should perform so-called recursive synchronization.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public static void SubscribeTarget([NotNull] this DAClientMapper clientMapper, bool active,
            [NotNull] object targetObject, bool recurse)
        {
            if (clientMapper == null)
                throw new ArgumentNullException(nameof(clientMapper));
            if (targetObject == null)
                throw new ArgumentNullException(nameof(targetObject));

            // Accept-all filter, so every mapping is subscribed or unsubscribed together according
            // to active.
            SubscribeTarget(clientMapper, active, e => true, targetObject, recurse);
        }

        /// <summary>
        /// Performs the <see cref="DAClientMapping.WriteItem" /> operation for the specified object.
        /// </summary>
        /// <param name="clientMapper">Client mapper object to work on.</param>
        /// <param name="targetObject">Target object on which to apply the operation.</param>
        /// <param name="mappingTag">Mapping tag to use for the operation.</param>
        /// <param name="recurse">Value indicating whether the operation should perform so-called recursive synchronization.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public static void WriteTarget([NotNull] this DAClientMapper clientMapper, [NotNull] object targetObject,
            [NotNull] string mappingTag, bool recurse)
        {
            if (clientMapper == null)
                throw new ArgumentNullException(nameof(clientMapper));
            if (targetObject == null)
                throw new ArgumentNullException(nameof(targetObject));
            if (string.IsNullOrEmpty(mappingTag))
                throw new ArgumentException("The mapping tag must not be null or an empty string.", nameof(mappingTag));

            // Same single-tag filtering as the other operations, leading to the predicate overload
            // of the write.
            WriteTarget(clientMapper, targetObject, enumerable => enumerable.Contains(mappingTag), recurse);
        }

        /// <summary>
        /// Performs the <see cref="DAClientMapping.WriteItem" /> operation for the specified object.
        /// </summary>
        /// <param name="clientMapper">Client mapper object to work on.</param>
        /// <param name="targetObject">Target object on which to apply the operation.</param>
        /// <param name="mappingTagsPredicate">Predicate defining mapping tags to use for the operation.</param>
        /// <param name="recurse">Value indicating whether the operation should perform so-called recursive synchronization.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        public static void WriteTarget([NotNull] this DAClientMapper clientMapper, [NotNull] object targetObject,
            [NotNull] Predicate<IEnumerable<string>> mappingTagsPredicate, bool recurse)
        {
            if (clientMapper == null)
                throw new ArgumentNullException(nameof(clientMapper));
            if (mappingTagsPredicate == null)
                throw new ArgumentNullException(nameof(mappingTagsPredicate));
            if (targetObject == null)
                throw new ArgumentNullException(nameof(targetObject));

            // Only the mappings that pass the filter are written, with nested objects included
            // when recurse is true.
            clientMapper.Write(clientMapper.FilterMappings<IDAClientMapping>(targetObject, mappingTagsPredicate, recurse));
        }

        /// <summary>
        /// Performs the <see cref="DAClientMapping.WriteItem" /> operation for the specified object.
        /// </summary>
        /// <param name="clientMapper">Client mapper object to work on.</param>
        /// <param name="targetObject">Target object on which to apply the operation.</param>
        /// <param name="recurse">Value indicating whether the operation should perform so-called recursive synchronization.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void WriteTarget([NotNull] this DAClientMapper clientMapper, [NotNull] object targetObject,
            bool recurse)
        {
            if (clientMapper == null)
                throw new ArgumentNullException(nameof(clientMapper));
            if (targetObject == null)
                throw new ArgumentNullException(nameof(targetObject));

            // With no tag filter, every mapping of the target is written.
            WriteTarget(clientMapper, targetObject, e => true, recurse);
        }
    }
}

using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.LiveMapping.Extensions;

namespace BriviNex.EasyOpc.UA.LiveMapping.Extensions
{
    /// <summary>
    /// Extensions methods for the <see cref="UAMapper" /> class.
    /// </summary>
    public static class UAMapperExtension
    {
        /// <summary>
        /// Reads selected data items associated with mapping that contains the specified mapping tag.
        /// </summary>
        /// <param name="mapper">The <see cref="UAClientMapper"/>instance.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="mappingTag">The mapping tag.</param>
        /// <param name="recurse">if set to <c>true</c> then the operation will be recursively applied on all sub-objects.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void ReadTarget([NotNull] this UAClientMapper mapper, [NotNull] object targetObject, [NotNull] string mappingTag, bool recurse)
        {
            Contract.Requires<System.ArgumentNullException>(mapper != null, "mapper");
            Contract.Requires<System.ArgumentNullException>(targetObject != null, "targetObject");
            // An empty tag is rejected here although the predicate overload would accept a
            // predicate matching it.
            Contract.Requires<System.ArgumentException>(!string.IsNullOrEmpty(mappingTag), "The mapping tag must not be null or an empty string.");

            // Contains here is the LINQ sequence test on the mapping's tags, so the match is exact
            // and case-sensitive for strings.
            ReadTarget(mapper, targetObject, enumerable => enumerable.Contains(mappingTag), recurse);
        }

        /// <summary>
        /// Reads selected data items associated with mappings that contain a mapping tag selected by the specified predicate.
        /// </summary>
        /// <param name="mapper">The <see cref="UAClientMapper"/>instance.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="mappingTagsPredicate">The mapping tags predicate.</param>
        /// <param name="recurse">if set to <c>true</c> then the operation will be recursively applied on all sub-objects</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void ReadTarget([NotNull] this UAClientMapper mapper, [NotNull] object targetObject, [NotNull] System.Predicate<IEnumerable<string>> mappingTagsPredicate, bool recurse)
        {
            Contract.Requires<System.ArgumentNullException>(mapper != null, "mapper");
            Contract.Requires<System.ArgumentNullException>(mappingTagsPredicate != null, "mappingTagsPredicate");
            Contract.Requires<System.ArgumentNullException>(targetObject != null, "targetObject");

            // Only UAMapping instances on the target, and on sub-objects when recurse is true, are
            // passed on; mappings whose tags fail the predicate are skipped.
            mapper.Read(mapper.FilterMappings<UAMapping>(targetObject, mappingTagsPredicate, recurse));
        }

        /// <summary>
        /// Reads all data items associated with <see cref="UAMapping"/>(s).
        /// </summary>
        /// <param name="mapper">The <see cref="UAClientMapper"/> instance.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="recurse">if set to <c>true</c> then the operation will be recursively applied on all sub-objects</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void ReadTarget([NotNull] this UAClientMapper mapper, [NotNull] object targetObject, bool recurse)
        {
            Contract.Requires<System.ArgumentNullException>(mapper != null, "mapper");
            Contract.Requires<System.ArgumentNullException>(targetObject != null, "targetObject");

            // The predicate ignores the tags, so every UAMapping is selected, including those with
            // no tags.
            ReadTarget(mapper, targetObject, e => true, recurse);
        }

        /// <summary>
        /// Subscribes data items associated with mapping that contains the specified mapping tag.
        /// </summary>
        /// <param name="mapper">The <see cref="UAClientMapper"/> instance.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="active">if set to <c>true</c> then the mappings will be subscribed, 
        /// otherwise the mappings will be unsubscribed.
        /// </param>
        /// <param name="mappingTag">The mapping tag.</param>
        /// <param name="recurse">if set to <c>true</c> then the operation will be recursively applied on all sub-objects</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void SubscribeTarget([NotNull] this UAClientMapper mapper, bool active, [NotNull] object targetObject, [NotNull] string mappingTag, bool recurse)
        {
            Contract.Requires<System.ArgumentNullException>(mapper != null, "mapper");
            Contract.Requires<System.ArgumentNullException>(targetObject != null, "targetObject");
            // An empty tag is rejected here although the predicate overload would accept a
            // predicate matching it.
            Contract.Requires<System.ArgumentException>(!string.IsNullOrEmpty(mappingTag), "The mapping tag must not be null or an empty string.");

            // The same exact tag match as ReadTarget; active decides between subscribing and
            // unsubscribing the matches.
            SubscribeTarget(mapper, active, targetObject, enumerable => enumerable.Contains(mappingTag), recurse);
        }

        /// <summary>
        /// Subscribes the data items associated with mappings that contain a mapping tag selected by the specified predicate.
        /// </summary>
        /// <param name="mapper">The <see cref="UAClientMapper"/> instance.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="active">if set to <c>true</c> then the mappings will be subscribed, 
        /// otherwise the mappings will be unsubscribed.
        /// </param>
        /// <param name="mappingTagsPredicate">The mapping tags predicate.</param>
        /// <param name="recurse">if set to <c>true</c> then the operation will be recursively applied on all sub-objects</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void SubscribeTarget([NotNull] this UAClientMapper mapper, bool active, [NotNull] object targetObject, [NotNull] System.Predicate<IEnumerable<string>> mappingTagsPredicate, bool recurse)
        {
            Contract.Requires<System.ArgumentNullException>(mapper != null, "mapper");
            Contract.Requires<System.ArgumentNullException>(mappingTagsPredicate != null, "mappingTagsPredicate");
            Contract.Requires<System.ArgumentNullException>(targetObject != null, "targetObject");

            // The filtered mappings go to Subscribe together with the active flag, so one call
            // either subscribes or unsubscribes all of them.
            mapper.Subscribe(active, mapper.FilterMappings<UAMapping>(targetObject, mappingTagsPredicate, recurse));
        }

        /// <summary>
        /// Subscribes data items associated with <see cref="UAMapping"/>(s).
        /// </summary>
        /// <param name="mapper">The <see cref="UAClientMapper"/> instance.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="active">if set to <c>true</c> then the data items will be subscribed, 
        /// otherwise the data items will be unsubscribed.
        /// </param>
        /// <param name="recurse">if set to <c>true</c> then the operation will be recursively applied on all sub-objects</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void SubscribeTarget([NotNull] this UAClientMapper mapper, bool active, [NotNull] object targetObject, bool recurse)
        {
            Contract.Requires<System.ArgumentNullException>(mapper != null, "mapper");
            Contract.Requires<System.ArgumentNullException>(targetObject != null, "targetObject");

            // The predicate ignores the tags, so every UAMapping on the target is subscribed or
            // unsubscribed.
            SubscribeTarget(mapper, active, targetObject, e => true, recurse);
        }


        /// <summary>
        /// Writes data items associated with mapping that contains the specified mapping tag.
        /// </summary>
        /// <param name="mapper">The <see cref="UAClientMapper" /> instance.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="mappingTag">The mapping tag.</param>
        /// <param name="recurse">if set to <c>true</c> then the operation will be recursively applied on all sub-objects.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public static void WriteTarget([NotNull] this UAClientMapper mapper, [NotNull] object targetObject, [NotNull] string mappingTag, bool recurse)
        {
            Contract.Requires<System.ArgumentNullException>(mapper != null, "mapper");
            Contract.Requires<System.ArgumentNullException>(targetObject != null, "targetObject");
            // An empty tag is rejected here although the predicate overload would accept a
            // predicate matching it.
            Contract.Requires<System.ArgumentException>(!string.IsNullOrEmpty(mappingTag), "The mapping tag must not be null or an empty string.");

            WriteTarget(mapper, targetObject, enumerable => enumerable.Contains(mappingTag), recurse);
        }

        /// <summary>
        /// Writes data items associated with mappings that contain a mapping tag selected by the specified predicate.
        /// </summary>
        /// <param name="mapper">The <see cref="UAClientMapper"/> instance.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="mappingTagsPredicate">The mapping tags predicate.</param>
        /// <param name="recurse">if set to <c>true</c> then the operation will be recursively applied on all sub-objects</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void WriteTarget([NotNull] this UAClientMapper mapper, [NotNull] object targetObject, [NotNull] System.Predicate<IEnumerable<string>> mappingTagsPredicate, bool recurse)
        {
            Contract.Requires<System.ArgumentNullException>(mapper != null, "mapper");
            Contract.Requires<System.ArgumentNullException>(mappingTagsPredicate != null, "mappingTagsPredicate");
            Contract.Requires<System.ArgumentNullException>(targetObject != null, "targetObject");

            // Only the filtered UAMapping instances are written; with recurse false sub-objects
            // are left out.
            mapper.Write(mapper.FilterMappings<UAMapping>(targetObject, mappingTagsPredicate, recurse));
        }

        /// <summary>
        /// Writes data items associated with <see cref="UAMapping"/>(s).
        /// </summary>
        /// <param name="mapper">The <see cref="UAClientMapper"/> instance.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="recurse">if set to <c>true</c> then the operation will be recursively applied on all sub-objects</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void WriteTarget([NotNull] this UAClientMapper mapper, [NotNull] object targetObject, bool recurse)
        {
            Contract.Requires<System.ArgumentNullException>(mapper != null, "mapper");
            Contract.Requires<System.ArgumentNullException>(targetObject != null, "targetObject");

            // The predicate ignores the tags, so every UAMapping on the target is written.
            WriteTarget(mapper, targetObject, e => true, recurse);
        }
    }
}

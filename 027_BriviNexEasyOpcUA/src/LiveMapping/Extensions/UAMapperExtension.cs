using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.LiveMapping.Extensions
{

/// <summary>
/// Helper extension methods for <see cref="UAClientMapper"/> class.
/// </summary>
public static class UAMapperExtension
{
    #region 'Read' Extensions

    /// <summary>
    /// Executes Read on the mapper to query server data by mapping tag.
    /// </summary>
    /// <param name="mapper"> The mapper object to use. </param>
    /// <param name="targetObject"> The target object that receives data being obtained. </param>
    /// <param name="mappingTag"> The mapping tag to match when selecting mappings. </param>
    /// <param name="recurse"> Whether to include all sub-objects (recursively). </param>
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        // Contracts provide the validation.
    public static void ReadTarget([NotNull] this UAClientMapper mapper, [NotNull] object targetObject, [NotNull] string mappingTag, bool recurse)
    {
        ContractUtils.RequiresNotNull(mapper, "mapper");
        ContractUtils.RequiresNotNull(targetObject, "targetObject");
        // IsNullOrEmpty rejects both null and "" with ArgumentException, not
        // ArgumentNullException, so callers catching by type must handle both cases alike.
        Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(mappingTag), "The mapping tag must not be null or an empty string.");
    }

    /// <summary>
    /// Executes Read on the mapper to query server data matching the mapping tags predicate.
    /// </summary>
    /// <param name="mapper"> The mapper object to use. </param>
    /// <param name="targetObject"> The target object that receives data being obtained. </param>
    /// <param name="mappingTagsPredicate"> The predicate to match when selecting mappings. </param>
    /// <param name="recurse"> Whether to include all sub-objects (recursively). </param>
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        // Consistent with the Where LINQ operator.
    public static void ReadTarget([NotNull] this UAClientMapper mapper, [NotNull] object targetObject, [NotNull] Predicate<IEnumerable<string>> mappingTagsPredicate, bool recurse)
    {
        // The mapper is checked first, then the predicate, then the target, so with several null
        // arguments the error names the predicate before the target.
        ContractUtils.RequiresNotNull(mapper, "mapper");
        ContractUtils.RequiresNotNull(mappingTagsPredicate, "mappingTagsPredicate");
        ContractUtils.RequiresNotNull(targetObject, "targetObject");
    }

    /// <summary>
    /// Executes Read on the mapper to query server data.
    /// </summary>
    /// <param name="mapper"> The mapper object to use. </param>
    /// <param name="targetObject"> The target object that receives data being obtained. </param>
    /// <param name="recurse"> Whether to include all sub-objects (recursively). </param>
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        // Contracts provide the validation.
    public static void ReadTarget([NotNull] this UAClientMapper mapper, [NotNull] object targetObject, bool recurse)
    {
        // With no tag or predicate given, this overload applies no tag filter to the mappings.
        ContractUtils.RequiresNotNull(mapper, "mapper");
        ContractUtils.RequiresNotNull(targetObject, "targetObject");
    }

    #endregion

    #region 'Subscribe' Extensions

    /// <summary>
    /// Executes Subscribe on the mapper to query server data by mapping tag.
    /// </summary>
    /// <param name="mapper"> The mapper object to use. </param>
    /// <param name="active"> Whether to activate or deactivate the subscription. </param>
    /// <param name="targetObject"> The target object that receives data being obtained. </param>
    /// <param name="mappingTag"> The mapping tag to match when selecting mappings. </param>
    /// <param name="recurse"> Whether to include all sub-objects (recursively). </param>
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        // Contracts provide the validation.
    public static void SubscribeTarget([NotNull] this UAClientMapper mapper, bool active, [NotNull] object targetObject,
        [NotNull] string mappingTag, bool recurse)
    {
        // A null or empty tag fails with ArgumentException only after mapper and target have
        // passed their null checks.
        ContractUtils.RequiresNotNull(mapper, "mapper");
        ContractUtils.RequiresNotNull(targetObject, "targetObject");
        Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(mappingTag), "The mapping tag must not be null or an empty string.");
    }

    /// <summary>
    /// Executes Subscribe on the mapper to query server data matching the mapping tags predicate.
    /// </summary>
    /// <param name="mapper"> The mapper object to use. </param>
    /// <param name="active"> Whether to activate or deactivate the subscription. </param>
    /// <param name="targetObject"> The target object that receives data being obtained. </param>
    /// <param name="mappingTagsPredicate"> The predicate to match when selecting mappings. </param>
    /// <param name="recurse"> Whether to include all sub-objects (recursively). </param>
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        // Consistent with the Where LINQ operator.
    public static void SubscribeTarget([NotNull] this UAClientMapper mapper, bool active, [NotNull] object targetObject,
        [NotNull] Predicate<IEnumerable<string>> mappingTagsPredicate, bool recurse)
    {
        // The predicate receives a mapping's whole tag set as one IEnumerable of strings, so it
        // decides per mapping, not per tag.
        ContractUtils.RequiresNotNull(mapper, "mapper");
        ContractUtils.RequiresNotNull(mappingTagsPredicate, "mappingTagsPredicate");
        ContractUtils.RequiresNotNull(targetObject, "targetObject");
    }

    /// <summary>
    /// Executes Subscribe on the mapper to query server data.
    /// </summary>
    /// <param name="mapper"> The mapper object to use. </param>
    /// <param name="active"> Whether to activate or deactivate the subscription. </param>
    /// <param name="targetObject"> The target object that receives data being obtained. </param>
    /// <param name="recurse"> Whether to include all sub-objects (recursively). </param>
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        // Contracts provide the validation.
    public static void SubscribeTarget([NotNull] this UAClientMapper mapper, bool active, [NotNull] object targetObject,
        bool recurse)
    {
        // The active flag and recurse are passed through unchecked; either value is accepted.
        ContractUtils.RequiresNotNull(mapper, "mapper");
        ContractUtils.RequiresNotNull(targetObject, "targetObject");
    }

    #endregion

    #region 'Write' Extensions

    /// <summary>
    /// Executes Write on the mapper to query server data by mapping tag.
    /// </summary>
    /// <param name="mapper"> The mapper object to use. </param>
    /// <param name="targetObject"> The target object that receives data being obtained. </param>
    /// <param name="mappingTag"> The mapping tag to match when selecting mappings. </param>
    /// <param name="recurse"> Whether to include all sub-objects (recursively). </param>
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        // Contracts provide the validation.
    public static void WriteTarget([NotNull] this UAClientMapper mapper, [NotNull] object targetObject, [NotNull] string mappingTag, bool recurse)
    {
        // Uses the same tag rule as Read and Subscribe: a null or empty tag is an
        // ArgumentException.
        ContractUtils.RequiresNotNull(mapper, "mapper");
        ContractUtils.RequiresNotNull(targetObject, "targetObject");
        Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(mappingTag), "The mapping tag must not be null or an empty string.");
    }

    /// <summary>
    /// Executes Write on the mapper to query server data matching the mapping tags predicate.
    /// </summary>
    /// <param name="mapper"> The mapper object to use. </param>
    /// <param name="targetObject"> The target object that receives data being obtained. </param>
    /// <param name="mappingTagsPredicate"> The predicate to match when selecting mappings. </param>
    /// <param name="recurse"> Whether to include all sub-objects (recursively). </param>
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        // Consistent with the Where LINQ operator.
    public static void WriteTarget([NotNull] this UAClientMapper mapper, [NotNull] object targetObject,
        [NotNull] Predicate<IEnumerable<string>> mappingTagsPredicate, bool recurse)
    {
        // The argument order of the checks matches the Read and Subscribe predicate overloads, so
        // all three report the same first failure for the same nulls.
        ContractUtils.RequiresNotNull(mapper, "mapper");
        ContractUtils.RequiresNotNull(mappingTagsPredicate, "mappingTagsPredicate");
        ContractUtils.RequiresNotNull(targetObject, "targetObject");
    }

    /// <summary>
    /// Executes Write on the mapper to query server data.
    /// </summary>
    /// <param name="mapper"> The mapper object to use. </param>
    /// <param name="targetObject"> The target object that receives data being obtained. </param>
    /// <param name="recurse"> Whether to include all sub-objects (recursively). </param>
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        // Contracts provide the validation.
    public static void WriteTarget([NotNull] this UAClientMapper mapper, [NotNull] object targetObject, bool recurse)
    {
        // This overload applies no tag filter, so every mapping on the target is selected.
        ContractUtils.RequiresNotNull(mapper, "mapper");
        ContractUtils.RequiresNotNull(targetObject, "targetObject");
    }
    #endregion
}

}

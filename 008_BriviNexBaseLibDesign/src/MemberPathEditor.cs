namespace BriviNex.BaseLib.Design
{
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Reflection;
using System.Windows.Forms.Design;

using JetBrains.Annotations;

using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Testing;

#endregion

/// <summary>
/// Represents a member path editor for display in the Properties window.
/// </summary>
[CLSCompliant(false)]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public class MemberPathEditor: MemberNameEditor
{
    /// <summary>
    /// Recursion depth budget for the "has any members" probe; the probe stops at level below zero,
    /// so this allows eleven nested levels (10 down to 0) before a result turns undecided.
    /// </summary>
    private const int ExaminedMemberLevelNumber = 10;

    /// <summary>
    /// This or derived class should implement this method to create meaningful parameters for the target environment in the background.
    /// </summary>
    /// <param name="isValueTarget">The target is a value (bindable destination).</param>
    /// <param name="isEventSource">Whether the source is an event.</param>
    /// <param name="bindingsFlags">The binding flags.</param>
    protected override MemberEditorParameters CreateParameters(bool isValueTarget, bool isEventSource, BindingFlags bindingsFlags)
    {
        // Always yields the path-specific parameters, so the per-type member cache and the
        // Assembly pre-entry exist for every editing session.
        return CreateParametersWithDefaultTypes(isValueTarget, isEventSource, bindingsFlags);
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "7")]
    protected override object ShowInput(
        IWindowsFormsEditorService editorService, object value, IEnumerable<MemberInfo> members, object targetObject, object sourceObject,
        IExtenderProvider extenderProvider, IExtenderEventProvider extenderEventProvider, MemberEditorParameters parameters)
    {
        Contract.Requires<ArgumentNullException>(editorService != null);
        Contract.Requires<ArgumentNullException>(members != null);
        Contract.Requires<ArgumentNullException>(parameters != null);

        using (var memberInput = new MemberPathInput())
        {
            memberInput.BeginInit();
            memberInput.CommandButtonsVisible = true;
            // The provider needs the path-specific parameters for its cache; if the base handed
            // over plain parameters, a fresh set with the same flags is built, which starts with
            // an empty cache.
            memberInput.MemberInfoProvider = new MemberPathMemberInfoProvider
                (this, parameters as MemberPathEditorParameters ?? CreateParametersWithDefaultTypes(parameters.IsValueTarget,
                parameters.IsEventSource, parameters.BindingFlags));
            memberInput.Members = members;
            memberInput.MemberTypeFilter = GetDefaultMemberTypeFilter(targetObject, sourceObject);
            memberInput.DefaultMemberPath = GetDefaultMemberName(targetObject, sourceObject, extenderProvider, extenderEventProvider,
                parameters.BindingFlags);
            memberInput.AllowedFinalMemberTypes = GetFinalMemberTypeFilter((targetObject != null), (sourceObject != null));
            memberInput.SelectedMemberPath = value as string;
            // Settings above are applied as one batch between BeginInit and EndInit; the command
            // handler is attached only after EndInit, so the setup itself raises no commands.
            memberInput.EndInit();
            memberInput.CommandInvoked += MemberInput_CommandInvoked;
            editorService.DropDownControl(memberInput);
            // Escape cancels the drop-down, and a null selection also keeps the original value, so
            // the property is never cleared from here.
            if (memberInput.EscapePressed)
                return value;
            string selectedText = memberInput.SelectedMemberPath;
            if (selectedText == null)
                return value;
            return selectedText;
        }
    }

    /// <summary>
    /// A member is listed if it can be chosen directly or if it leads to a type that has something
    /// selectable deeper down.
    /// </summary>
    protected override bool IncludeObjectMember(MemberInfo memberInfo, MemberEditorParameters parameters)
    {
        Contract.Requires<ArgumentNullException>(memberInfo != null);
        Contract.Requires<ArgumentNullException>(parameters != null);

        // Include final members and members that can contain more
        return IsFinalMember(memberInfo, parameters) || (TypeIfCanHaveAnyMembers(memberInfo, parameters as MemberPathEditorParameters) != null);
    }

    /// <summary>
    /// Returns whether the member is "final", i.e. cannot contain anything else.
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <param name="parameters">The parameters.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    protected virtual bool IsFinalMember([NotNull] MemberInfo memberInfo, [NotNull] MemberEditorParameters parameters)
    {
        Contract.Requires<ArgumentNullException>(memberInfo != null);
        Contract.Requires<ArgumentNullException>(parameters != null);

        // Only member kinds allowed as the last step pass; the base check then applies the
        // browsability and other rules. A filter of zero rejects every member.
        if ((memberInfo.MemberType & GetFinalMemberTypeFilter(parameters.IsValueTarget, parameters.IsEventSource)) != 0)
            return base.IncludeObjectMember(memberInfo, parameters);    // Base method will check if suitable for browsing, etc.
        return false;
    }

    /// <summary>
    /// Returns whether the member path is "final", i.e. cannot contain anything else.
    /// </summary>
    /// <param name="memberInfoPath">The member path.</param>
    /// <param name="parameters">The parameters.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    protected virtual bool IsFinalMember([NotNull] MemberInfoPath memberInfoPath, [NotNull] MemberPathEditorParameters parameters)
    {
        Contract.Requires<ArgumentNullException>(memberInfoPath != null);
        Contract.Requires<ArgumentNullException>(parameters != null);

        // A path without a member info (for example an empty root) is never final.
        var memberInfo = memberInfoPath.MemberInfo;
        if (memberInfo == null)
            return false;
        return IsFinalMember(memberInfo, parameters);
    }

    /// <summary>
    /// Returns the type if the member can have any members. Return <c>null</c> if the member (most likely) won't have any members.
    /// If the parameters are non-<c>null</c>, will check that the type indeed has any members.
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <param name="parameters">The parameters that can be used to perform additional checks, or <c>null</c>.</param>
    [CanBeNull]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    protected virtual Type TypeIfCanHaveAnyMembers([NotNull] MemberInfo memberInfo, [CanBeNull] MemberPathEditorParameters parameters)
    {
        Contract.Requires<ArgumentNullException>(memberInfo != null);

        // Non-browsable members are never walked into, even if their type has members.
        if (!IsBrowsable(memberInfo))
            return null;

        Type type = null;
        switch (memberInfo.MemberType)
        {
            case MemberTypes.Field:
                var fieldInfo = memberInfo as FieldInfo;
                if (fieldInfo == null)
                    return null;
                if (fieldInfo.IsSpecialName)        // Ignore e.g. "value__" of enums
                    return null;
                type = fieldInfo.FieldType;
                break;
            case MemberTypes.Method:
                var methodInfo = memberInfo as MethodInfo;
                if (methodInfo == null)
                    return null;
                if (methodInfo.IsSpecialName)       // Ignore "get_X" etc. methods
                    return null;
                // Only parameterless, non-void methods can be stepped through, since nothing is
                // there to supply arguments.
                if (memberInfo.GetMethodParameterCount() != 0)
                    return null;
                type = memberInfo.GetReturnedType();
                if (type == typeof(void))
                    return null;
                break;
            case MemberTypes.Property:
                var propertyInfo = memberInfo as PropertyInfo;
                // Write-only and indexed properties cannot be read without extra input, so they
                // end the path.
                if (propertyInfo == null || propertyInfo.GetGetMethod() == null)
                    return null;
                if (propertyInfo.GetIndexParameters().Length > 0)
                    return null;
                type = propertyInfo.PropertyType;
                break;
        }
        // Only classes and structs are descended into; interfaces, enums and primitives stop here.
        // A null parameters skips the costly member probe, which the recursive probe relies on to
        // avoid nested probing.
        if (type != null &&
            (type.IsClass || type.IsStruct()))
        {
            if (parameters == null || HasAnyMembers(type, parameters))
                return type;
        }
        return null;
    }

    /// <summary>
    /// Returns the type if the member path can have any members. Return <c>null</c> if the member path is (most likely) final.
    /// </summary>
    /// <param name="memberInfoPath">The member path.</param>
    /// <param name="parameters">The parameters that can be used to perform additional checks, or <c>null</c>.</param>
    [CanBeNull]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    protected virtual Type TypeIfCanHaveAnyMembers([NotNull] MemberInfoPath memberInfoPath, [NotNull] MemberPathEditorParameters parameters)
    {
        Contract.Requires<ArgumentNullException>(memberInfoPath != null);
        Contract.Requires<ArgumentNullException>(parameters != null);

        var memberInfo = memberInfoPath.MemberInfo;
        if (memberInfo == null)
            return null;
        return TypeIfCanHaveAnyMembers(memberInfo, parameters);
    }

    /// <summary>
    /// Returns whether the member path can have any members.
    /// </summary>
    /// <param name="memberInfoPath">The member path.</param>
    /// <param name="parameters">The parameters that can be used to perform additional checks.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    protected virtual bool CanHaveAnyMembers([NotNull] MemberInfoPath memberInfoPath, [NotNull] MemberPathEditorParameters parameters)
    {
        Contract.Requires<ArgumentNullException>(memberInfoPath != null);
        Contract.Requires<ArgumentNullException>(parameters != null);

        return (TypeIfCanHaveAnyMembers(memberInfoPath, parameters) != null);
    }

    /// <summary>
    /// Returns whether the type has any members.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <param name="parameters">The parameters.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
    protected virtual bool HasAnyMembers([NotNull] Type type, [NotNull] MemberPathEditorParameters parameters)
    {
        Contract.Requires<ArgumentNullException>(type != null);
        Contract.Requires<ArgumentNullException>(parameters != null);

        // A fresh visited map is created per top-level query. An undecided result (depth exhausted
        // or cycle) is cached as false, so the type is not probed again and is then treated as
        // having no members.
        var result = HasAnyMembers(type, parameters, ExaminedMemberLevelNumber, new Dictionary<Type, int>());
        if (result != null)
            return result.Value;
        parameters.SetHasTypeAnyMembers(type, false);
        return false;
    }

    /// <summary>
    /// Returns whether the type has any members, examining only a specified number of member levels.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <param name="parameters">The parameters.</param>
    /// <param name="level">The number of levels to examine.</param>
    /// <param name="previousTypes">The previous types, so that loops can be caught.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3")]
    protected virtual bool? HasAnyMembers([NotNull] Type type, [NotNull] MemberPathEditorParameters parameters, int level,
        [NotNull] Dictionary<Type, int> previousTypes)
    {
        Contract.Requires<ArgumentNullException>(type != null);
        Contract.Requires<ArgumentNullException>(parameters != null);
        Contract.Requires<ArgumentNullException>(previousTypes != null);

        // Depth exhausted: undecided rather than false, so callers do not cache a guess.
        if (level < 0)
            return null;
        var precalculatedResult = parameters.HasTypeAnyMembers(type);
        if (precalculatedResult != null)
            return precalculatedResult;
        // Cycle guard: a type reached again with the same or less remaining depth cannot find more
        // than the first visit, so it is undecided. Reaching it with more depth records the new
        // level and probes again.
        if (previousTypes.ContainsKey(type))
        {
            int previousLevel = previousTypes[type];
            if (previousLevel >= level)
                return null;
            previousTypes[type] = level;
        }
        else
        {
            previousTypes.Add(type, level);
        }
        // Base parameters are used so the member listing does not depend on the path-specific
        // cache.
        var subParameters = new MemberEditorParameters(parameters.IsValueTarget, parameters.IsEventSource, parameters.BindingFlags);
        var members = GetMembers(type, subParameters).ToArray();
        bool found1 = false;
        bool foundSomeCandidate = false;
        bool foundNull = false;
        // Cheap pass first: any directly selectable member settles the answer without recursion.
        foreach (var subMemberInfo in members)
        {
            if (IsFinalMember(subMemberInfo, parameters))
            {
                found1 = true;
                break;  // No need to go deeper; found the most primitive member type
            }
        }
        if (!found1)
        {
            // Still didn't find - sub-one-level members that can have any members
            foreach (var subMemberInfo in members)
            {
                // Null parameters keep this check shallow; the depth-limited recursion below does
                // the real probe.
                var typeIfCanHaveAnyMembers = TypeIfCanHaveAnyMembers(subMemberInfo, null);
                // Seems this member can contain other members - look one level deeper
                if (typeIfCanHaveAnyMembers != null)
                {
                    var result = HasAnyMembers(typeIfCanHaveAnyMembers, parameters, level - 1, previousTypes);
                    if (result != null)
                    {
                        // A definite false on one child does not decide the parent; keep trying
                        // siblings.
                        if (!result.Value)
                            continue;
                        foundSomeCandidate = true;
                        break;      // No need to go deeper; found the most primitive hierarchy
                    }
                    else
                        foundNull = true;
                }
            }
        }
        // Only definite answers are cached; an undecided result is left out so a later query with
        // more depth can still decide it.
        if (found1 || foundSomeCandidate)
        {
            parameters.SetHasTypeAnyMembers(type, true);
            return true;
        }
        if (foundNull)
            return null;
        parameters.SetHasTypeAnyMembers(type, false);
        return false;
    }

    /// <summary>
    /// Returns the objects members for the specified type.
    /// </summary>
    /// <param name="memberInfoPath">The member path.</param>
    /// <param name="parameters">The parameters.</param>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    protected virtual IEnumerable<MemberInfo> GetMembers([NotNull] MemberInfoPath memberInfoPath, [NotNull] MemberPathEditorParameters parameters)
    {
        Contract.Requires<ArgumentNullException>(memberInfoPath != null);
        Contract.Requires<ArgumentNullException>(parameters != null);

        Type type = TypeIfCanHaveAnyMembers(memberInfoPath, parameters);
        if (type != null)
            return GetMembers(type, parameters);
        return Enumerable.Empty<MemberInfo>();
    }

    /// <summary>
    /// Creates a member editor parameters instance class, and sets the known types implicitly.
    /// </summary>
    /// <param name="isValueTarget">The target is a value (bindable destination).</param>
    /// <param name="isEventSource">Whether the source is an event.</param>
    /// <param name="bindingsFlags">The binding flags.</param>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
    protected virtual MemberPathEditorParameters CreateParametersWithDefaultTypes(bool isValueTarget, bool isEventSource, BindingFlags bindingsFlags)
    {
        var parameters = new MemberPathEditorParameters(isValueTarget, isEventSource, bindingsFlags);
        // Assembly is pre-marked as having nothing selectable, so its large reflective surface is
        // never probed or offered for descent.
        parameters.SetHasTypeAnyMembers(typeof(Assembly), false);
        return parameters;
    }

    /// <summary>
    /// Returns the member type that is currently acceptable as the final member.
    /// </summary>
    /// <param name="isValueTarget">The target is a value (bindable destination).</param>
    /// <param name="isEventSource">Whether the source is an event.</param>
    protected virtual MemberTypes GetFinalMemberTypeFilter(bool isValueTarget, bool isEventSource)
    {
        // A value target may end on any member kind; an event source only on events; otherwise
        // nothing is final.
        if (isValueTarget)      // Value
            return MemberTypes.Event | MemberTypes.Field | MemberTypes.Method | MemberTypes.Property;
        if (isEventSource)      // Event
            return MemberTypes.Event;
        return 0;               // Nothing
    }

    /// <summary>
    /// Member path editor member editor parameters, that have an additional state - nullable Boolean has any child members, per the type.
    /// </summary>
    protected class MemberPathEditorParameters: MemberEditorParameters
    {
        /// <summary>
        /// Per-type result of the member probe: true, false, or undecided. It lives on the
        /// parameters, so it is shared by one editing session only.
        /// </summary>
        [NotNull]
        private readonly Dictionary<Type, bool?> _hasAnyMembers = new Dictionary<Type, bool?>();

        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        public MemberPathEditorParameters(bool isValueTarget, bool isEventSource, BindingFlags bindingFlags)
            : base(isValueTarget, isEventSource, bindingFlags)
        {
        }

        public bool ContainsType([NotNull] Type type)
        {
            Contract.Requires<ArgumentNullException>(type != null);

            return _hasAnyMembers.ContainsKey(type);
        }

        public bool? HasTypeAnyMembers([NotNull] Type type)
        {
            Contract.Requires<ArgumentNullException>(type != null);

            if (_hasAnyMembers.ContainsKey(type))
                return _hasAnyMembers[type];
            return null;
        }

        public void SetHasTypeAnyMembers([NotNull] Type type, bool? hasAnyMembers)
        {
            Contract.Requires<ArgumentNullException>(type != null);

            // Overwrites an earlier entry, so a later probe can replace a cached answer.
            if (_hasAnyMembers.ContainsKey(type))
                _hasAnyMembers[type] = hasAnyMembers;
            else
                _hasAnyMembers.Add(type, hasAnyMembers);
        }
    }

    /// <summary>
    /// Member info provider.
    /// </summary>
    private class MemberPathMemberInfoProvider: IMemberInfoProvider
    {
        [NotNull]
        private readonly MemberPathEditor _owner;
        [NotNull]
        private readonly MemberPathEditorParameters _parameters;

        public MemberPathMemberInfoProvider([NotNull] MemberPathEditor owner, [NotNull] MemberPathEditorParameters parameters)
        {
            _owner = owner;
            _parameters = parameters;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public IEnumerable<MemberInfo> GetMembers(MemberInfoPath memberInfoPath)
        {
            Contract.Requires<ArgumentNullException>(memberInfoPath != null);

            // Members listed under a path come from the type that path leads to; a path with no
            // such type yields an empty list.
            return _owner.GetMembers(memberInfoPath, _parameters);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public bool IsIntermediate(MemberInfoPath memberInfoPath)
        {
            Contract.Requires<ArgumentNullException>(memberInfoPath != null);

            return _owner.CanHaveAnyMembers(memberInfoPath, _parameters);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public bool IsFinal(MemberInfoPath memberInfoPath)
        {
            Contract.Requires<ArgumentNullException>(memberInfoPath != null);

            return _owner.IsFinalMember(memberInfoPath, _parameters);
        }
    }
}
}

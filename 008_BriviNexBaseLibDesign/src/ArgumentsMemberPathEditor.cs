namespace BriviNex.BaseLib.Design
{
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Windows.Forms.Design;

using JetBrains.Annotations;

using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;

#endregion

/// <summary>
/// Represents a member path editor for members of the arguments types found in the context.
/// </summary>
[CLSCompliant(false)]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public class ArgumentsMemberPathEditor: MemberPathEditor
{
    /// <summary>
    /// Edits the specified object value using the editor style provided by GetEditorStyle.
    /// </summary>
    /// <returns>
    /// The new value of the object. If the value of the object has not changed, this should return the same object it was passed.
    /// </returns>
    /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext" /> that can be used to gain additional context information.</param><param name="provider">A service provider object through which editing services may be obtained.</param><param name="value">An instance of the value being edited.</param>
    [SecuritySafeCritical]
    [SuppressMessage("Microsoft.Reliability", "CA2000")]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
    [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
        // Without an editor service no drop-down can be shown, so the base editor handles the
        // edit.
        var editorService = GetAndRememberEditorService(provider);
        if (editorService == null)
            return base.EditValue(context, provider, value);
        ISet<Type> argumentsTypes = null;
        // The argument types come from a property named "ArgumentsTypes" found through the
        // context; if it is absent, the editor falls back to the base member editor.
        DesignUtilities.FindPropertyValueInContext(provider, "ArgumentsTypes", ref argumentsTypes);
        if (argumentsTypes == null)
            return base.EditValue(context, provider, value);
        // Public instance members only; as a value target, any member kind may be listed.
        var parameters = CreateParameters(true, false, BindingFlags.Public | BindingFlags.Instance);   // Handled lower, in GetMembers...
        var envelope = new List<MemberInfo>();
        int typeCount = argumentsTypes.Count;
        // A single type lists its members as is; a null entry leaves the list empty.
        if (typeCount == 1)
        {
            Type argumentsType = argumentsTypes.ElementAt(0);
            if (argumentsType != null)
                envelope.AddRange(GetMembers(argumentsType, parameters));
        }
            else
        {
            // With several types only member names present on every non-null type survive. For
            // example, types with {A,B} and {B,C} keep only B. Null entries are skipped, so they
            // do not empty the intersection.
            var allMembers = new List<MemberInfo>();
            Dictionary<string, bool> previousDictionary = null;
            foreach (var argumentsType in argumentsTypes)
            {
                if (argumentsType == null)
                    continue;
                var members = GetMembers(argumentsType, parameters).ToArray();
                allMembers.AddRange(members);
                var currentDictionary = new Dictionary<string, bool>();
                foreach (var memberInfo in members)
                {
                    string memberName = memberInfo.Name;
                    if (!currentDictionary.ContainsKey(memberName))
                        currentDictionary.Add(memberName, true);
                }
                if (previousDictionary == null)
                    previousDictionary = currentDictionary;
                else
                {
                    var intersectionDictionary = new Dictionary<string, bool>();
                    foreach (var key in previousDictionary.Keys)
                    {
                        if (currentDictionary.ContainsKey(key))
                            intersectionDictionary.Add(key, true);
                    }
                    previousDictionary = intersectionDictionary;
                }
            }
            // Stays null when every type was null, giving an empty list.
            if (previousDictionary != null)
            {
                foreach (var memberInfo in allMembers)
                {
                    // Members from different types with the same name, kind, parameters and return
                    // type are shown once; same-named overloads or differing signatures are each
                    // kept.
                    if (previousDictionary.ContainsKey(memberInfo.Name) &&
                        !envelope.Contains(memberInfo, new ArgumentsMemberInfoEqualityComparer()))
                    {
                        envelope.Add(memberInfo);
                    }
                }
            }
        }
        return ShowInput(editorService, value, envelope, null, null, null, null, parameters);
    }

    /// <summary>
    /// Returns the member type that is currently acceptable as the final member.
    /// </summary>
    /// <param name="isValueTarget">The target is a value (bindable destination).</param>
    /// <param name="isEventSource">Whether the source is an event.</param>
    protected override MemberTypes GetFinalMemberTypeFilter(bool isValueTarget, bool isEventSource)
    {
        // Events are never a valid end for an argument path, whatever the flags.
        return MemberTypes.Field | MemberTypes.Method | MemberTypes.Property;
    }

    /// <summary>
    /// The drop-down starts filtered to properties.
    /// </summary>
    protected override MemberTypes GetDefaultMemberTypeFilter(object targetObject, object sourceObject)
    {
        return MemberTypes.Property;
    }

    /// <summary>
    /// Member info equality comparer that sees two members equal if name, kind and signature are same.
    /// </summary>
    private class ArgumentsMemberInfoEqualityComparer: IEqualityComparer<MemberInfo>
    {
        public bool Equals([CanBeNull] MemberInfo x, [CanBeNull] MemberInfo y)
        {
            if (Object.ReferenceEquals(x, y))
                return true;
            if (x == null || y == null)
                return false;
            if (!String.Equals(x.Name, y.Name))
                return false;
            if (x.MemberType != y.MemberType)
                return false;
            if (!String.Equals(x.GetParametersString(), y.GetParametersString()))
                return false;
            if (x.GetReturnedType() != y.GetReturnedType())
                return false;
            return true;
        }

        /// <summary>
        /// Hash by name only, which agrees with Equals since equal members always share a name.
        /// </summary>
        public int GetHashCode([CanBeNull] MemberInfo obj)
        {
            if (obj != null)
                return obj.Name.GetHashCode();
            return 0;
        }
    }
}
}

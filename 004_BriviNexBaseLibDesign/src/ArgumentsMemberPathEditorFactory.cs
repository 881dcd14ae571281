/*
 * Works out which members a member-path editor offers when the path must fit a set of argument
 * types. With one type, that type's members are returned as they are. With several, only member
 * names found on every non-null type are kept, and members from different types that match by
 * name, member kind, parameter string and returned type appear once. Parameters are always built
 * as value target and never as event source, and the final filter covers fields, methods and
 * properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Extensions.Internal;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// A <c>MemberNameEditorFactory</c> to browse and select member paths.
    /// </summary>
    public class ArgumentsMemberPathEditorFactory : MemberPathEditorFactory
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="targetObject"></param>
        /// <param name="sourceObject"></param>
        /// <param name="extenderProvider"></param>
        /// <param name="objectType"></param>
        /// <param name="bindingFlags"></param>
        /// <param name="extenderEventProvider"></param>
        /// <param name="argumentsTypes"></param>
        public ArgumentsMemberPathEditorFactory([CanBeNull] object targetObject, [CanBeNull] object sourceObject,
            [CanBeNull] IExtenderProvider extenderProvider, [CanBeNull] IExtenderEventProvider extenderEventProvider,
            [CanBeNull] Type objectType, BindingFlags bindingFlags, [NotNull] ISet<Type> argumentsTypes)
            : base(targetObject, sourceObject, extenderProvider, extenderEventProvider, objectType, bindingFlags)
        {
            // The set may be empty; GetMembersI then returns an empty list.
            Always.RequiresNotNull(argumentsTypes, "argumentsTypes");

            this._argumentsTypes = argumentsTypes;
        }

        /// <summary>
        /// Invariant.
        /// </summary>
        [UsedImplicitly]
        void ObjectInvariant()
        {
        }

        /// <summary>
        /// The default <see cref="MemberTypes"/> to filter members by.
        /// </summary>
        public override MemberTypes DefaultMemberTypeFilter
        {
            get { return MemberTypes.Property; }
        }

        /// <summary>
        /// Get all members accepted by the editor.
        /// </summary>
        [NotNull]
        protected override IEnumerable<MemberInfo> GetMembersI(MemberNameEditorFactory.MemberEditorParameters parameters)
        {
            Always.RequiresNotNull(parameters, "parameters");

            List<MemberInfo> list = new List<MemberInfo>();
            // A single type skips name intersection and duplicate removal; if that one element is
            // null, the result is empty.
            if (this._argumentsTypes.Count == 1)
            {
                Type t;
                t = _argumentsTypes.ElementAt(0);
                if (t != null)
                    list.AddRange(this.GetMembersI(t, parameters));
            }
            else
            {
                List<MemberInfo> allMembers = new List<MemberInfo>();
                // Stays null until the first non-null type is seen, so an empty set or one holding
                // only null types gives an empty result.
                Dictionary<string, bool> commonMemberNames = null;
                foreach (Type type in _argumentsTypes)
                {
                    if (type != null)
                    {
                        // The array is used twice: it is added to allMembers for the final pass
                        // and walked again to collect names.
                        MemberInfo[] members = this.GetMembersI(type, parameters).ToArray();
                        allMembers.AddRange(members);
                        Dictionary<string, bool> memberNames = new Dictionary<string, bool>();
                        foreach (var memberInfo in members)
                        {
                            string name = memberInfo.Name;
                            // Overloads share a name, so each name is recorded once; only the
                            // key's presence matters, never the bool value.
                            if (!memberNames.ContainsKey(name))
                                memberNames.Add(name, true);
                        }
                        if (commonMemberNames == null)
                        {
                            commonMemberNames = memberNames;
                        }
                        else
                        {
                            // Keeps only names seen on every type so far; for example, names {X,
                            // Y} and {Y, Z} leave {Y}.
                            Dictionary<string, bool> commonMemberNames2 = new Dictionary<string, bool>();
                            foreach (var name in commonMemberNames.Keys)
                            {
                                if (memberNames.ContainsKey(name))
                                    commonMemberNames2.Add(name, true);
                            }
                            commonMemberNames = commonMemberNames2;
                        }
                    }
                }
                if (commonMemberNames != null)
                {
                    foreach (var memberInfo in allMembers)
                    {
                        // A common name can still add several entries: if Y is an int property on
                        // one type and a string property on another, the comparer sees different
                        // returned types and keeps both.
                        if (commonMemberNames.ContainsKey(memberInfo.Name) &&
                            !list.Contains(memberInfo, new ArgumentsMemberInfoEqualityComparer()))
                            list.Add(memberInfo);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// The incoming target and source flags are ignored, so these parameters always describe a
        /// value target that is not an event source.
        /// </summary>
        protected override MemberNameEditorFactory.MemberEditorParameters CreateParameters(bool isValueTarget, bool isEventSource, BindingFlags bindingFlags)
        {
            return base.CreateParameters(true, false, bindingFlags);
        }

        /// <summary>
        /// The flags are ignored, so the final filter is wider than DefaultMemberTypeFilter, which
        /// allows only properties.
        /// </summary>
        protected override MemberTypes GetFinalMemberTypeFilterInternal(bool isValueTarget, bool isEventSource)
        {
            return MemberTypes.Field | MemberTypes.Method | MemberTypes.Property;
        }

        [NotNull]
        private readonly ISet<Type> _argumentsTypes;

#pragma warning disable MS3464 // The 2 names are primary identifiers in different specification domains.
        /// <summary>
        /// Treats members from different declaring types as equal when name, member kind, parameter
        /// string and returned type all agree.
        /// </summary>
        private class ArgumentsMemberInfoEqualityComparer : IEqualityComparer<MemberInfo>
        {
            public bool Equals(MemberInfo x, MemberInfo y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (x == null || y == null)
                    return false;
                if (ObjectUtilities.IsFalse(string.Equals(x.Name, y.Name)))
                    return false;
                if (ObjectUtilities.IsFalse(x.MemberType == y.MemberType))
                    return false;
                // The parameter string keeps overloads apart when name and kind match.
                if (!string.Equals(x.GetParametersString(false), y.GetParametersString(false)))
                    return false;
                if (x.GetReturnedType() != y.GetReturnedType())
                    return false;
                return true;
            }

            public int GetHashCode([CanBeNull] MemberInfo obj)
            {
                if (obj == null) return 0;
                // Hashing by name alone agrees with Equals, since members that compare equal
                // always share a name.
                return obj.Name.GetHashCode();
            }
        }
#pragma warning restore MS3464
    }
}

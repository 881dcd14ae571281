/*
 * Implements a drop-down property-grid editor that lets the user pick a member name from an object
 * found in the design-time context. EditValue reads the "target" and "source" objects and the
 * optional extender providers from the context, then builds a MemberEditorParameters. It passes
 * them to GetMembers, which collects candidate members and filters them through
 * IncludeObjectMembers and IncludeObjectMember. ShowInput then shows a MemberInput control in the
 * drop-down with a type filter and a default name, and returns the chosen member's name. The
 * editor service is kept in a field so that the command handler can close the drop-down that
 * ShowInput is waiting on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using JetBrains.Annotations;

using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.ComponentModel.Extensions;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Testing;

#pragma warning disable 1591

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// UI type editor class that provides member name input.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(false)]
    public class MemberNameEditor : UITypeEditor
    {
        /// <summary>
        /// Set on each EditValue call by GetAndRememberEditorService, so that
        /// MemberInput_CommandInvoked can close the drop-down that ShowInput opened.
        /// </summary>
        [CanBeNull]
        private IWindowsFormsEditorService _editorService;

        /// <summary>
        /// Returning true lets the user resize the drop-down that holds the member list.
        /// </summary>
        public override bool IsDropDownResizable
        {
            get { return true; }
        }

        [CanBeNull]
        [SecuritySafeCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Get the editor service
            IWindowsFormsEditorService editorService = GetAndRememberEditorService(provider);
            // Outside a Windows Forms editing host there is nowhere to show the drop-down, so the
            // base editor handles the value.
            if (editorService == null)
                return base.EditValue(context, provider, value);

            // Get the "target" and "source" objects in the design-time context
            object targetObject = null;
            // The "...Component" name is tried first, and "TargetObject" only when it yields
            // nothing; the source lookup below follows the same order.
            DesignUtilities.FindPropertyValueInContext(provider, "TargetComponent", ref targetObject);
            if (targetObject == null)
                DesignUtilities.FindPropertyValueInContext(provider, "TargetObject", ref targetObject);

            object sourceObject = null;
            DesignUtilities.FindPropertyValueInContext(provider, "SourceComponent", ref sourceObject);
            if (sourceObject == null)
                DesignUtilities.FindPropertyValueInContext(provider, "SourceObject", ref sourceObject);

            // When both objects are null, we cannot do anything
            if ((targetObject == null) && (sourceObject == null))
                return base.EditValue(context, provider, value);

            // Get other context values
            IExtenderProvider extenderProvider = null;
            // Both extender providers are optional; when they are found, GetMembers and
            // GetDefaultMemberName take their special branches.
            DesignUtilities.FindPropertyValueInContext(provider, "ExtenderProvider", ref extenderProvider);
            IExtenderEventProvider extenderEventProvider = null;
            DesignUtilities.FindPropertyValueInContext(provider, "ExtenderEventProvider", ref extenderEventProvider);

            // Parameters
            MemberEditorParameters parameters = CreateParameters(targetObject != null, sourceObject != null,
                BindingFlags.Public | BindingFlags.Instance);

            // Get list of members available
            IEnumerable<MemberInfo> members =
                GetMembers(targetObject, sourceObject, extenderProvider, extenderEventProvider, parameters);

            // Show input and get the resulting value
            return ShowInput(editorService, value, members, targetObject, sourceObject, extenderProvider, extenderEventProvider, parameters);
        }

        /// <summary>
        /// DropDown makes the property grid show an arrow button that opens the control passed to
        /// DropDownControl in ShowInput.
        /// </summary>
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        [CanBeNull]
        protected IWindowsFormsEditorService GetAndRememberEditorService([NotNull] IServiceProvider provider)
        {
            if (provider == null)
                throw new ArgumentNullException("provider");
            Contract.EndContractBlock();

            // The service is both returned and cached, because the command handler runs later
            // without access to the provider.
            _editorService = provider.GetService<IWindowsFormsEditorService>();
            return _editorService;
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "value")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "7")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        protected virtual object ShowInput(
            [NotNull] IWindowsFormsEditorService editorService, [CanBeNull] object value,
            [NotNull] IEnumerable<MemberInfo> members,
            [CanBeNull] object targetObject, [CanBeNull] object sourceObject,
            [CanBeNull] IExtenderProvider extenderProvider,
            [CanBeNull] IExtenderEventProvider extenderEventProvider,
            [NotNull] MemberEditorParameters parameters)
        {
            if (editorService == null)
                throw new ArgumentNullException("editorService");
            if (members == null)
                throw new ArgumentNullException("members");
            if (parameters == null)
                throw new ArgumentNullException("parameters");
            Contract.EndContractBlock();

            // The control is disposed once the drop-down closes and the result has been read from
            // it.
            using (MemberInput memberInput = new MemberInput())
            {
                // BeginInit/EndInit wrap the setup so the control receives all of its settings as
                // one batch before it is shown.
                memberInput.BeginInit();
                // Parameters
                memberInput.CommandButtonsVisible = true;
                memberInput.Members = members;
                memberInput.MemberTypeFilter = GetDefaultMemberTypeFilter(targetObject, sourceObject);
                memberInput.DefaultMemberName = GetDefaultMemberName(targetObject, sourceObject, extenderProvider,
                    extenderEventProvider, parameters.BindingFlags);
                // Value
                memberInput.SelectedMemberName = value as string;
                memberInput.EndInit();
                // This handler is attached after EndInit and closes the drop-down when a command
                // button is used.
                memberInput.CommandInvoked += MemberInput_CommandInvoked;
                // This call blocks until the drop-down is closed, either by the command handler or
                // by the user dismissing it.
                editorService.DropDownControl(memberInput);

                // On Escape, and likewise when no member is selected, the original value is
                // returned unchanged, which keeps the property as it was.
                if (memberInput.EscapePressed)
                    return value;
                MemberInfo memberInfo = memberInput.SelectedMember;
                if (memberInfo == null)
                    return value;

                return memberInfo.Name;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        protected void MemberInput_CommandInvoked([NotNull] object sender, [NotNull] EventArgs e)
        {
            if (sender == null)
                throw new ArgumentNullException("sender");
            if (e == null)
                throw new ArgumentNullException("e");
            Contract.EndContractBlock();

            if (_editorService != null)
                _editorService.CloseDropDown();
        }

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object")]
        protected virtual MemberTypes GetDefaultMemberTypeFilter([CanBeNull] object targetObject, [CanBeNull] object sourceObject)
        {
            bool targetPresent = targetObject != null;
            bool sourcePresent = sourceObject != null;
            if (targetPresent)
            {
                return MemberTypes.Method | MemberTypes.Property;
            }
            if (sourcePresent)
            {
                return MemberTypes.Event;
            }
            return MemberTypes.Event | MemberTypes.Method | MemberTypes.Property;
        }

        /// <summary>
        /// A member is hidden when its inherited EditorBrowsable state is Never or Advanced.
        /// Always, or having no attribute at all, keeps it visible.
        /// </summary>
        protected virtual bool IsBrowsable([NotNull] MemberInfo memberInfo)
        {
            if (memberInfo == null)
                throw new ArgumentNullException("memberInfo");
            Contract.EndContractBlock();

            EditorBrowsableAttribute editorBrowsableAttribute = memberInfo.GetCustomAttribute<EditorBrowsableAttribute>(true);
            if (editorBrowsableAttribute != null)
            {
                if (editorBrowsableAttribute.State == EditorBrowsableState.Never)
                    return false;
                if (editorBrowsableAttribute.State == EditorBrowsableState.Advanced)
                    return false;
            }
            return true;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual bool IncludeObjectMember([NotNull] MemberInfo memberInfo, [NotNull] MemberEditorParameters parameters)
        {
            if (memberInfo == null)
                throw new ArgumentNullException("memberInfo");
            if (parameters == null)
                throw new ArgumentNullException("parameters");
            Contract.EndContractBlock();

            // We have to make sure the member is browsable
            if (!IsBrowsable(memberInfo))
                return false;

            switch (memberInfo.MemberType)
            {
                case MemberTypes.Method:
                    {
                        if (!parameters.IsValueTarget)
                            return false;
                        MethodInfo methodInfo = (MethodInfo) memberInfo;
                        if (methodInfo.IsSpecialName)
                            return false;
                        // && binds tighter than ||, so this accepts a non-void method with no
                        // parameters, or any method with exactly one parameter. For example, int
                        // GetCount() is accepted, void Reset() is rejected, and void SetCount(int)
                        // is accepted.
                        return (methodInfo.ReturnType != typeof (void)) && (methodInfo.GetParameters().Length == 0) ||
                               (methodInfo.GetParameters().Length == 1);
                    }
                case MemberTypes.Event:
                    {
                        EventInfo eventInfo = (EventInfo) memberInfo;
                        if (eventInfo.IsSpecialName)
                            return false;
                        Type eventHandlerType = eventInfo.GetReturnedType();
                        if (eventHandlerType == null)
                            return false;
                        ParameterInfo[] parameterInfos = eventHandlerType.GetDelegateParameters();
                        if (parameterInfos == null)
                            return false;
                        // Only handlers with exactly two parameters qualify. For example,
                        // EventHandler(object sender, EventArgs e) passes.
                        return parameterInfos.Length == 2;
                    }
                case MemberTypes.Field:
                    {
                        if (!parameters.IsValueTarget)
                            return false;
                        FieldInfo fieldInfo = (FieldInfo) memberInfo;
                        if (fieldInfo.IsSpecialName)
                            return false;
                        // Fields pass here even though the default type filter for a target lists
                        // only methods and properties.
                        return true;
                    }
                case MemberTypes.Property:
                    {
                        if (!parameters.IsValueTarget)
                            return false;
                        PropertyInfo propertyInfo = (PropertyInfo) memberInfo;
                        if (propertyInfo.IsSpecialName)
                            return false;
                        // Indexers are rejected because a bare name cannot supply their index
                        // arguments.
                        if (propertyInfo.GetIndexParameters().Length > 0)
                            return false;
                        return true;
                    }
            }
            // The rest is unacceptable
            return false;
        }

        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        protected virtual IEnumerable<MemberInfo> IncludeObjectMembers([NotNull] IEnumerable<MemberInfo> members, [NotNull] MemberEditorParameters parameters)
        {
            if (members == null)
                throw new ArgumentNullException("members");
            if (parameters == null)
                throw new ArgumentNullException("parameters");
            Contract.EndContractBlock();

            List<MemberInfo> result = new List<MemberInfo>();
            // Each member is tested once through the virtual IncludeObjectMember, so subclasses
            // can change the rule per member.
            foreach (MemberInfo memberInfo in members)
            {
                if (IncludeObjectMember(memberInfo, parameters))
                    result.Add(memberInfo);
            }
            // Distinct removes members that compare equal, so a member listed twice appears once.
            // The result is evaluated lazily over the filled list.
            return result.Distinct();
        }

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull]
        protected virtual IEnumerable<MemberInfo> GetMembers([CanBeNull] object targetObject, [CanBeNull] object sourceObject,
            [CanBeNull] IExtenderProvider extenderProvider, [CanBeNull] IExtenderEventProvider extenderEventProvider,
            [NotNull] MemberEditorParameters parameters)
        {
            if (parameters == null)
                throw new ArgumentNullException("parameters");
            Contract.EndContractBlock();

            bool targetPresent = targetObject != null;
            bool sourcePresent = sourceObject != null;

            List<MemberInfo> members = new List<MemberInfo>();
            // With a target and an extender provider, the candidates are the properties that the
            // provider adds to the target, not the target's own members.
            if (targetPresent && (extenderProvider != null))
            {
                // We are in design-time context inside an extender provider designer. 
                // We will use names of its extended properties.

                IEnumerable<string> propertyNames = extenderProvider.GetExtendedPropertyNames(targetObject).Distinct();
                foreach (string propertyName in propertyNames)
                {
                    members.AddRange(ProvidedPropertyInfo.MakeProvidedPropertyInfo(propertyName, extenderProvider, targetObject));
                }
                return IncludeObjectMembers(members, parameters);
            }

            if (sourcePresent && (extenderEventProvider != null))
            {
                // We are in design-time context inside an extender event provider designer.

                return IncludeObjectMembers(members, parameters);
            }

            // Generic process - just find members of the type of some object
            object targetOrSource = null;
            // When both objects are present, the source is checked last and therefore wins.
            // EditValue returns early when both are null, so from there one of them is set.
            if (targetPresent)
                targetOrSource = targetObject;
            if (sourcePresent)
                targetOrSource = sourceObject;

            return GetMembers(targetOrSource.GetType(), parameters);
        }

        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        protected virtual MemberEditorParameters CreateParameters(bool isValueTarget, bool isEventSource, BindingFlags bindingsFlags)
        {
            return new MemberEditorParameters(isValueTarget, isEventSource, bindingsFlags);
        }

        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        protected virtual IEnumerable<MemberInfo> GetMembers([NotNull] System.Type type, [NotNull] MemberEditorParameters parameters)
        {
            if (type == null)
                throw new ArgumentNullException("type");
            if (parameters == null)
                throw new ArgumentNullException("parameters");

            // With Public | Instance, the type's public instance fields, properties, methods,
            // events and constructors are listed, and IncludeObjectMember then trims them.
            return IncludeObjectMembers(type.GetMembers(parameters.BindingFlags), parameters);
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual string GetDefaultMemberName([CanBeNull] object targetObject, [CanBeNull] object sourceObject,
            [CanBeNull] IExtenderProvider extenderProvider, [CanBeNull] IExtenderEventProvider extenderEventProvider,
            BindingFlags bindingFlags)
        {
            bool targetPresent = targetObject != null;
            bool sourcePresent = sourceObject != null;

            // Check extender providers
            if (targetPresent && (extenderProvider != null))
            {
                // We are in design-time context inside an extender provider designer.
                // There is no such thing as default member.
                return null;
            }
            if (sourcePresent && (extenderEventProvider != null))
            {
                // We are in design-time context inside an extender event provider designer.
                // There is no such thing as default member.
                return null;
            }

            // Name of value target
            IComponent component = targetObject as IComponent;
            // A target component is checked before a source component, so a target that is an
            // IComponent decides the default even when a source is also present.
            if (component != null)
            {
                return ValueTarget.GetDefaultMemberPath(component.GetType(), component);
            }

            // Name of event source
            IComponent sourceComponent = sourceObject as IComponent;
            if (sourceComponent != null)
            {
                return EventSource.GetDefaultMemberPath(sourceComponent.GetType(), sourceComponent);
            }

            // Name of other object in general
            object targetOrSource = null;
            // For a plain object, the source wins when both are present, as in GetMembers.
            if (targetPresent)
                targetOrSource = targetObject;
            if (sourcePresent)
                targetOrSource = sourceObject;
            if (targetOrSource == null)
                return null;
            // The attribute is looked up with inheritance, so a base class's default member also
            // counts. For example, a type marked [DefaultMember("Item")] yields "Item".
            DefaultMemberAttribute defaultMemberAttribute =
                (DefaultMemberAttribute)
                Attribute.GetCustomAttribute(targetOrSource.GetType(),
                    typeof (DefaultMemberAttribute), true);
            if (defaultMemberAttribute != null)
                return defaultMemberAttribute.MemberName;

            return null;
        }

        /// <summary>
        ///  Class providing member generation parameters.
        /// </summary>
        protected class MemberEditorParameters
        {
            /// <summary>
            /// Fixed at construction by CreateParameters: whether a value target and an event
            /// source are present, and which binding flags the type scan uses.
            /// </summary>
            [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
            public MemberEditorParameters(bool isValueTarget, bool isEventSource, BindingFlags bindingFlags)
            {
                IsValueTarget = isValueTarget;
                IsEventSource = isEventSource;
                BindingFlags = bindingFlags;
            }

            /// <summary>
            /// Decides whether IncludeObjectMember admits methods, fields and properties at all.
            /// </summary>
            public bool IsValueTarget { get; private set; }

            public bool IsEventSource { get; private set; }

            /// <summary>
            /// Passed to Type.GetMembers in the type-based GetMembers and to GetDefaultMemberName.
            /// </summary>
            [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
            public BindingFlags BindingFlags { get; private set; }
        }
    }
}

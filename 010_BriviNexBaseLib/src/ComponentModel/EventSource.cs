/*
 * Describes where an event comes from: a source component, a path of member names leading from it
 * to an event, and an optional extender event provider. Link walks the path with reflection. Each
 * element but the last names a public instance field or property to follow, and the last names the
 * event on the object reached, to which an EventHandler is attached or from which it is detached.
 * The event's delegate type can differ from EventHandler, so AddHandler wraps the handler in a
 * delegate of the event's type and keeps it in _typedDelegateDictionary; RemoveHandler can then
 * detach exactly that wrapper. Setters raise PropertyChanged only on a real change. Setting a
 * component on an instance with an empty path and no extender provider fills the path with the
 * component type's default event.
 */
namespace BriviNex.BaseLib.ComponentModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.Contracts;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Xml.Serialization;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.Extensions;
    using BriviNex.BaseLib.Testing;

    /// <summary>
    /// A source (component and a path to one of its members - properties or events).
    /// </summary>
    [Designable]
    [CLSCompliant(true)]
    [Serializable]
    [TypeConverter(typeof(EventSourceConverter))]
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class EventSource : INotifyPropertyChanged
    {
        #region Constants

        /// <summary>
        /// Default value for the <see cref="SourceMember"/> property.
        /// </summary>
        public const string DefaultSourceMember = "";

        /// <summary>
        /// Default value for the <see cref="SourcePath"/> property.
        /// </summary>
        public const string DefaultSourcePath = "";

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")] // ok for VSI components
        public EventSource()
            : this(null, DefaultSourcePath, null)
        {
            // A variant without any parameters is necessary for some purposes (e.g. .NET serialization).
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")] // ok for VSI components
        public EventSource([CanBeNull] IComponent sourceComponent, [NotNull] string sourcePath, [CanBeNull] IExtenderEventProvider extenderEventProvider)
        {
            // Fields are written directly, so construction raises no PropertyChanged and skips the
            // default-event lookup that the SourceComponent setter performs.
            ContractUtils.RequiresNotNull(sourcePath, nameof(sourcePath));
            _sourcePath = sourcePath;
            _sourceComponent = sourceComponent;
            _extenderEventProvider = extenderEventProvider;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="eventSource">Instance of event source to be copied.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")] // ok for VSI components
        public EventSource([NotNull] EventSource eventSource)
             : this(eventSource.SourceComponent, eventSource.SourcePath, eventSource.ExtenderEventProvider)
        {
            // Only the component, path and provider references are copied; the new instance starts
            // with an empty handler dictionary and no PropertyChanged subscribers.
            ContractUtils.RequiresNotNull(eventSource, nameof(eventSource));
            Contract.Requires<ArgumentException>(eventSource.SourcePath != null, "Source path must not be null.");
        }

        // equality operators
        public static bool operator ==([CanBeNull] EventSource left, [CanBeNull] EventSource right)
        {
            // object.Equals treats two nulls as equal and one null as unequal, and otherwise calls
            // the virtual Equals, so the operators agree with Equals(object).
            return object.Equals(left, right);
        }

        public static bool operator !=([CanBeNull] EventSource left, [CanBeNull] EventSource right)
        {
            return !object.Equals(left, right);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "component")]
        [CanBeNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static string GetDefaultMemberPath([NotNull] Type type, [CanBeNull] IComponent component)
        {
            ContractUtils.RequiresNotNull(type, nameof(type));
            // The default event of the type, as its DefaultEventAttribute names it; null when there is none.
            var defaultEventAttribute = (DefaultEventAttribute)Attribute.GetCustomAttribute(type, typeof(DefaultEventAttribute));
            // A missing attribute, or one with an empty name, yields null, which the
            // SourceComponent setter takes to mean there is no default member.
            if ((defaultEventAttribute == null) || string.IsNullOrEmpty(defaultEventAttribute.Name))
                return null;
            // The single event name is turned into a path through ElementPath.Join.
            return ElementPath.Join(defaultEventAttribute.Name);
        }

        /// <summary>
        /// The extender event provider that provides the source event.
        /// </summary>
        [CanBeNull]
        [Description("The extender event provider that enhances the source component with the event."),
         TypeConverter(typeof(ReferenceConverter)),
         RefreshProperties(RefreshProperties.All),
         Browsable(false),
         DefaultValue(null)]
        public IExtenderEventProvider ExtenderEventProvider
        {
            get { return _extenderEventProvider; }
            set
            {
                var oldValue = _extenderEventProvider;
                _extenderEventProvider = value;
                // Comparison is by reference, so assigning the same provider again raises nothing.
                if (! ReferenceEquals(_extenderEventProvider, oldValue))
                {
                    OnPropertyChanged("ExtenderEventProvider");
                }
            }
        }

        /// <summary>
        /// Determines whether the source is completely configured, i.e. it has a component and a valid event path.
        /// </summary>
        [Category("Classification")]
        [Browsable(false)]
        [DefaultValue(false)]
        public bool IsConfigured
        {
            // The extender provider plays no part here; a component plus a non-empty path is
            // enough.
            get { return (SourceComponent != null) && (!SourcePath.IsEmpty()); }
        }

        /// <summary>
        /// Determines whether all the source values are null or empty.
        /// </summary>
        [Category("Classification")]
        [Browsable(false)]
        [DefaultValue(true)]
        public bool IsNull
        {
            // IsNull and IsConfigured can both be false at once, e.g. when a component is set but
            // the path is still empty.
            get { return (SourceComponent == null) && (ExtenderEventProvider == null) && SourcePath.IsEmpty(); }
        }

        /// <summary>
        /// The component that is the source of the event.
        /// </summary>
        [CanBeNull]
        [Description("The component that is the source of the event."),
         RefreshProperties(RefreshProperties.All),
         TypeConverter(typeof(ReferenceConverter)),
         DefaultValue(null)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public IComponent SourceComponent
        {
            get { return this._sourceComponent; }
            set
            {
                var oldValue = this._sourceComponent;
                this._sourceComponent = value;
                // Reference comparison: assigning the same component again neither notifies nor
                // touches the path.
                if (! ReferenceEquals(this._sourceComponent, oldValue))
                {
                    this.OnPropertyChanged("SourceComponent");

                    // Below: If the object has no path yet..
                    if ((this._sourceComponent != null) && string.IsNullOrEmpty(this._sourcePath))
                    {
                        // No extender provider?
                        if (ExtenderEventProvider == null)
                        {
                            // Look for the default member..
                            string memberPath = GetDefaultMemberPath(this._sourceComponent.GetType(), this._sourceComponent);
                            // Example: a component whose type carries DefaultEvent("Click"),
                            // assigned to an instance with an empty path, sets SourcePath through
                            // its setter. That setter raises a second PropertyChanged, for
                            // SourcePath, after the one for SourceComponent. An existing path is
                            // never overwritten.
                            if (memberPath != null)
                            {
                                // Change the path to default member..
                                SourcePath = memberPath;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The source element (optionally with a type specifier), i.e. the last element of the source path.
        /// </summary>
        [Description("The source element (optionally with a type specifier), i.e. the last element of the source path."),
         RefreshProperties(RefreshProperties.All),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         XmlIgnore,
         Browsable(false),
         DefaultValue(""),
         EditorBrowsable(EditorBrowsableState.Advanced),
         Category("Advanced")
        ]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string SourceElement
        {
            // Reads the last of the cached path elements, so the path text itself is not parsed
            // here.
            get { ContractUtils.EnsuresNotNullResult<string>(); return ElementPath.LastElement(SourcePathElements); }
            set
            {
                ContractUtils.RequiresNotNull(value, nameof(value));
                // Only the last element is replaced; the elements in front of it are kept in the
                // rebuilt path.
                SourcePath = ElementPath.PathSetLastElement(SourcePathElements, value);
            }
        }

        /// <summary>
        /// Name of the event on the source component. An empty string if the source path has more than one element.
        /// </summary>
        [Description("Name of the event on the source component. An empty string if the source path has more than one element."),
         Editor("BriviNex.BaseLib.Design.MemberNameEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor)),
         RefreshProperties(RefreshProperties.All),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         XmlIgnore,
         DefaultValue("")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string SourceMember
        {
            // The member name only when the path has a single element.
            get
            {
                string[] elements = SourcePathElements;
                // Example: a one-element path gives that segment's Name, while a path of two or
                // more elements gives an empty string.
                return (elements.Length == 1) ? new ElementPathSegment(elements[0]).Name : "";
            }
            set
            {
                ContractUtils.RequiresNotNull(value, nameof(value));
                // An empty value is allowed and clears the path.
                Contract.Requires<ArgumentException>(value.IsEmpty() || ElementPath.IsValidMemberName(value), "Source member name is not valid.");
                // The whole path is replaced by the single name, so any elements before it are
                // dropped.
                SourcePath = value;
            }
        }

        /// <summary>
        /// Path to a member (event) on the source component.
        /// </summary>
        [Description("Path to a member (event) on the source component."),
         Editor("BriviNex.BaseLib.Design.MemberPathEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor)),
         RefreshProperties(RefreshProperties.All),
         DefaultValue("")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string SourcePath
        {
            get { ContractUtils.EnsuresNotNullResult<string>(); return _sourcePath; }
            set
            {
                ContractUtils.RequiresNotNull(value, nameof(value));
                // Assigning the same value returns before the element cache is cleared or any
                // event is raised.
                if (value == _sourcePath)
                    return;
                _sourcePath = value;
                _sourcePathElements = null; // Discard the cache
                OnPropertyChanged("SourcePath");
            }
        }

        /// <summary>
        /// The name of the source type (optional).
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [Description("The name of the source type (optional)."),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         XmlIgnore,
         Browsable(false),
         DefaultValue(null),
         Category("Advanced"),
         RefreshProperties(RefreshProperties.All)]
        [CanBeNull]
        public string SourceTypeName
        {
            // Not stored separately: reading derives it from SourceElement, and writing rewrites
            // SourcePath, so it follows every path change.
            get { return ElementPath.GetTypeName(SourceElement); }
            set { SourcePath = ElementPath.PathSetTypeName(this.SourcePathElements, value); }
        }

        [NotNull]
        public EventSource Clone()
        {
            // Built through the copy constructor, so the clone shares the component and provider
            // references but not linked handlers or subscribers.
            ContractUtils.EnsuresNotNullResult<EventSource>(); return new EventSource(this);
        }

        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact runtime type match is required, so an EventSource never equals an instance
            // of a derived class.
            if (obj.GetType() != GetType()) return false;
            return Equals((EventSource)obj);
        }

        public override int GetHashCode()
        {
            // Uses the same three parts that the protected Equals compares. Multiplying by 397
            // before each XOR keeps the order of the parts significant. Because the fields are
            // mutable, the hash changes whenever the component, provider or path changes.
            int result = (this._sourceComponent != null ? this._sourceComponent.GetHashCode() : 0);
            result = (result * 397) ^ (this._extenderEventProvider != null ? this._extenderEventProvider.GetHashCode() : 0);
            result = (result * 397) ^ this._sourcePath.GetHashCode();
            return result;
        }

        /// <summary>
        /// Link/unlink an event (of the source) to an event handler, also of type <see cref="EventHandler"/>.
        /// </summary>
        /// <param name="doLink">True to link, false to unlink.</param>
        /// <param name="eventHandler">Event handler of type <see cref="EventHandler"/>.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void Link(bool doLink, [NotNull] EventHandler eventHandler)
        {
            ContractUtils.RequiresNotNull(eventHandler, nameof(eventHandler));
            Contract.Requires<ArgumentException>(eventHandler.Method != null, "Event handler method must not be null when linking an event source.");

            // An event source that is not configured links nothing.
            if (!IsConfigured)
                return;

            // The members before the last element lead to the object that has the event.
            string[] elements = SourcePathElements;
            // The walk starts at the component, which IsConfigured has just guaranteed is
            // non-null.
            object sourceObject = SourceComponent;
            // Example: for elements ["Panel", "Button", "Click"], the loop reads Panel from the
            // component and then Button from that value, and the event Click is looked up on the
            // Button value.
            for (int i = 0; i < elements.Length - 1; i++)
            {
                string memberName = new ElementPathSegment(elements[i]).Name;
                // Only public instance fields and properties are searched; if several members
                // share the name, the first one returned is used.
                MemberInfo[] memberInfos = sourceObject.GetType().GetMember(memberName,
                    MemberTypes.Field | MemberTypes.Property, BindingFlags.Public | BindingFlags.Instance);
                if (memberInfos.Length == 0)
                    throw new Linking.MemberLinkingException(string.Format(CultureInfo.CurrentCulture,
                        "The member '{0}' cannot be found in the type '{1}'.", memberName, sourceObject.GetType()));
                // Fields are read with FieldInfo.GetValue, and properties with a non-indexed
                // PropertyInfo.GetValue.
                sourceObject = (memberInfos[0] is FieldInfo)
                    ? ((FieldInfo)memberInfos[0]).GetValue(sourceObject)
                    : ((PropertyInfo)memberInfos[0]).GetValue(sourceObject, null);
                // A null value anywhere in the chain stops the walk with a MemberLinkingException
                // naming that member.
                if (sourceObject == null)
                    throw new Linking.MemberLinkingException(string.Format(CultureInfo.CurrentCulture,
                        "The member '{0}' of the event source path is null.", memberName));
            }
            // The last element names the event. Unlinking resolves the path again, so it reaches
            // the same event only if the path and the members along it are unchanged since
            // linking.
            var sourceSegment = new ElementPathSegment(ElementPath.LastElement(elements));
            if (doLink)
                AddHandler(sourceObject, sourceSegment, eventHandler);
            else
                RemoveHandler(sourceObject, sourceSegment, eventHandler);
        }

        [NotNull]
        public override string ToString()
        {
            string componentString = null;
            if (SourceComponent != null)
            {
                componentString = SourceComponent.ToString();
            }

            string pathString = "";
            if (!string.IsNullOrEmpty(componentString) || !string.IsNullOrEmpty(SourcePath))
            {
                // Doubled braces print literal braces: component text "button1" and path "Click"
                // give "{button1}.Click". With no component text and an empty path, the result
                // stays empty.
                pathString = string.Format(CultureInfo.CurrentCulture, "{{{0}}}.{1}", componentString, SourcePath);
            }

            if (ExtenderEventProvider != null)
            {
                var extenderComponent = ExtenderEventProvider as IComponent;
                // The provider's text is appended, e.g. "{button1}.Click on {ext1}"; a provider
                // that is not an IComponent shows as "?".
                pathString = string.Format(CultureInfo.CurrentCulture, "{0} on {{{1}}}", pathString, extenderComponent == null ? "?" : extenderComponent.ToString());
            }

            return pathString;
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [Browsable(false)]
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] EventSource other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));
            // Component and provider are compared by reference and the path by ordinal string
            // equality; linked handlers and subscribers are not compared.
            return ReferenceEquals(_sourceComponent, other._sourceComponent)
                && ReferenceEquals(_extenderEventProvider, other._extenderEventProvider)
                && (_sourcePath == other._sourcePath);
        }

        protected void OnPropertyChanged([NotNull] string propertyName)
        {
            ContractUtils.RequiresNotNull(propertyName, nameof(propertyName));
            // The delegate is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        protected bool ShouldSerializeSourcePathElements()
        {
            // Follows the ShouldSerialize naming pattern used by designer serialization, and is
            // true only when the path differs from DefaultSourcePath.
            return (SourcePath != DefaultSourcePath);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        private void AddHandler([NotNull] object sourceObject, [NotNull] ElementPathSegment sourceSegment, [NotNull] Delegate del)
        {
            ContractUtils.RequiresNotNull(sourceObject, nameof(sourceObject));
            ContractUtils.RequiresNotNull(sourceSegment, nameof(sourceSegment));
            ContractUtils.RequiresNotNull(del, nameof(del));
            ContractUtils.RequiresNotNullState(del.Method, Resource1.EventSource_AddHandler_DelegateMethod_Null);

            // A missing event raises MemberLinkingException before anything is attached or stored.
            EventInfo eventInfo = GetEventInfo(sourceObject, sourceSegment);
            // The handler is adapted to the delegate type of the event; the typed delegate is kept so
            // that it can be removed later.
            Delegate typedDelegate = Delegate.CreateDelegate(eventInfo.EventHandlerType, del, del.GetType().GetMethod("Invoke"));
            eventInfo.AddEventHandler(sourceObject, typedDelegate);
            // Keyed by the caller's handler. Linking the same handler twice overwrites the entry,
            // so only the latest wrapper can later be removed through RemoveHandler.
            _typedDelegateDictionary[del] = typedDelegate;
        }

        [NotNull]
        private static EventInfo GetEventInfo([NotNull] object sourceObject, [NotNull] ElementPathSegment sourceSegment)
        {
            // Only public instance events are found, and the lookup uses the segment's Name, not
            // the raw element text.
            EventInfo eventInfo = sourceObject.GetType().GetEvent(sourceSegment.Name, BindingFlags.Public | BindingFlags.Instance);
            if (eventInfo == null)
                throw new Linking.MemberLinkingException(string.Format(CultureInfo.CurrentCulture,
                    "The event '{0}' cannot be found in the type '{1}'.", sourceSegment.Name, sourceObject.GetType()));
            return eventInfo;
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // _sourcePath receives only values checked as non-null, and the delegate dictionary is
            // created once in a readonly field.
            Contract.Invariant(_sourcePath != null);
            Contract.Invariant(_typedDelegateDictionary != null);
            Contract.Invariant((this.ObjectType == null) || (SourceComponent != null));
        }

        private void RemoveHandler([NotNull] object sourceObject, [NotNull] ElementPathSegment sourceSegment, [NotNull] Delegate del)
        {
            ContractUtils.RequiresNotNull(sourceObject, nameof(sourceObject));
            ContractUtils.RequiresNotNull(sourceSegment, nameof(sourceSegment));
            ContractUtils.RequiresNotNull(del, nameof(del));

            Delegate typedDelegate;
            // A handler that was never linked through this instance is ignored without error.
            if (!_typedDelegateDictionary.TryGetValue(del, out typedDelegate))
                return;
            // The event is looked up again on the object passed in, and the wrapper is detached
            // before its entry is dropped.
            GetEventInfo(sourceObject, sourceSegment).RemoveEventHandler(sourceObject, typedDelegate);
            _typedDelegateDictionary.Remove(del);
        }

        /// <summary>
        /// Written only by the constructor and the ExtenderEventProvider setter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private IExtenderEventProvider _extenderEventProvider;

        /// <summary>
        /// Written only by the constructor and the SourceComponent setter, which may also fill the
        /// path.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private IComponent _sourceComponent;

        /// <summary>
        /// The path text. SourcePath's setter resets _sourcePathElements to null whenever this
        /// changes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _sourcePath;

        /// <summary>
        /// Maps each handler passed to Link to the wrapper, of the event's delegate type, that was
        /// attached for it.
        /// </summary>
        [NotNull]
        private readonly Dictionary<Delegate, Delegate> _typedDelegateDictionary = new Dictionary<Delegate, Delegate>();

        /// <summary>
        /// Set to null by the SourcePath setter whenever the path text changes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private string[] _sourcePathElements;

        private static bool IsStringNotNull(string s)
        {
            return (s != null);
        }

        private static bool IsSegmentNotNull(ElementPathSegment segment)
        {
            return (segment != null);
        }
    }
}

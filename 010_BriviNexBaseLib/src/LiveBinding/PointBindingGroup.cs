using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// Represents a class of live bindings bound to a specific set of event sources.
    /// </summary>
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComVisible(false)]
    [CLSCompliant(true)]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    [Serializable]
    public class PointBindingGroup : AbstractBindingGroup
    {
        #region Inner Types

        // Default values
        /// <summary>
        /// Default value of the AutoRead property.
        /// </summary>
        public const bool DefaultAutoRead = false;

        /// <summary>
        /// Default value of the AutoSubscribe property.
        /// </summary>
        public const bool DefaultAutoSubscribe = true;

        /// <summary>
        /// Default value of the AutoWrite property.
        /// </summary>
        public const bool DefaultAutoWrite = false;

        #endregion

        #region Module-Only Methods

        #region Operators

        /// <summary>
        /// Equality operator. Cannot be used in what seems to be a logical and normal manner as
        /// below, though, because of limitations in the VB6 and J# (old versions) platforms.
        /// <code>
        /// [VB.NET]
        /// If Left = Right Then
        ///
        /// [C#]
        /// if (Left == Right)
        /// </code> 
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>True if the value of the left operand equals that of the right operand, False otherwise.</returns>
        /// <remarks>
        /// About the necessity of this operator: "Call The OperatorEquals Method when Unable to Call the Operator" (http://www.microsoft.com/korea/msdn/library/DevNet/us/framework/default.asp?url=/library/en-us/dndotnet/html/guidelines.asp). This allows you to evaluate "a==b" to see if it produces the expected result on a given platform, and call "a.OperatorEquals(b)" if it does not.
        /// </remarks>
        public static bool operator ==
            ([CanBeNull] PointBindingGroup left,
            [CanBeNull] PointBindingGroup right)
        {
            // Object.Equals handles null on either side (two nulls are equal, one null is not) and
            // then calls the virtual Equals override.
            return (Object.Equals(left, right));
        }

        /// <summary>
        /// Inequality operator. Cannot be used in what seems to be a logical and normal manner as
        /// below, though, because of limitations in the VB6 and J# (old versions) platforms.
        /// <code>
        /// [VB.NET]
        /// If Left =/= Right Then
        ///
        /// [C#]
        /// if (Left != Right)
        /// </code> 
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>True if the value of the left operand does not equal that of the right operand, False otherwise.</returns>
        /// <remarks>
        /// About the necessity of this operator: "Call The OperatorEquals Method when Unable to Call the Operator" (http://www.microsoft.com/korea/msdn/library/DevNet/us/framework/default.asp?url=/library/en-us/dndotnet/html/guidelines.asp). This allows you to evaluate "a!=b" or "!(a==b)" to see if it produces the expected result on a given platform, and call "!a.OperatorEquals(b)" if it does not.
        /// </remarks>
        public static bool operator !=
            ([CanBeNull] PointBindingGroup left,
            [CanBeNull] PointBindingGroup right)
        {
            // Defined as the exact negation of the equality operator, so the two operators cannot
            // disagree.
            return (!(Object.Equals(left, right)));
        }

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether "Read" service should be invoked when switching to the online mode.
        /// </summary>
        /// <value>
        /// <c>True</c> if "Read" service should be invoked when switching to the online mode; otherwise <c>False</c>.
        /// </value>
        [Category("Behavior")]
        [DefaultValue(false)]
        [Description("Determines whether \"Read\" is executed on point bindings when entering the online mode.")]
        public bool AutoRead { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether "Subscribe" service should be invoked when switching between the online
        /// and design (not online) mode.
        /// </summary>
        /// <value>
        /// <c>True</c> if "Subscribe" service should be invoked when switching between the online
        /// and design (not online) mode; otherwise <c>False</c>.
        /// </value>
        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Determines whether the point bindings are subscribed/unsubscribed when entering/leaving the online mode.")]
        public bool AutoSubscribe { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether "Write" service should be invoked when switching from the online mode to the design (not online) mode.
        /// </summary>
        /// <value>
        /// <c>True</c> if "Write" should be invoked when switching from the online mode to the design (not online) mode; otherwise <c>False</c>.
        /// </value>
        [Category("Behavior")]
        [DefaultValue(false)]
        [Description("Determines whether \"Write\" is executed on point bindings when leaving the online mode.")]
        public bool AutoWrite { get; set; }

        #region OnlineBinder Hiding

        /// <summary>
        /// Gets or sets the (online) binder this instance is bound to.
        /// </summary>
        /// <value>
        /// A binder this instance is bound to.
        /// </value>
        /// <remarks>
        /// 	<para>Not intended for programmer use.</para>
        /// </remarks>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [CanBeNull]
        public new PointBinder OnlineBinder
        {
            // The cast throws InvalidCastException if the base binder is set to something that is
            // not a PointBinder; a null binder passes through as null.
            get { return (PointBinder)base.OnlineBinder; }
        }

        #endregion

        #region Events Sources

        /// <summary>
        /// Gets or sets the event source triggering "Read" service on the associated point bindings.
        /// </summary>
        /// <value>
        /// An event source triggering "Read" service on the associated point bindings.
        /// </value>
        /// <remarks>
        /// By default, events of this event source are not used.
        /// </remarks>
        [Category("Event Links")]
        [Description("Event triggered by this source executes \"Read\" on associated point bindings.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotNull]
        [Testing.InvalidValue(null, typeof(ArgumentNullException))]
        public EventSource ReadEventSource { get; set; }

        /// <summary>
        /// Gets or sets the event source triggering "Write" service on the associated point bindings.
        /// </summary>
        /// <value>
        /// An event source triggering "Write" service on the associated point bindings.
        /// </value>
        /// <remarks>
        /// By default, events of this event source are not used.
        /// </remarks>
        [Category("Event Links")]
        [Description("Event triggered by this source executes \"Write\" on associated point bindings.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotNull]
        [Testing.InvalidValue(null, typeof(ArgumentNullException))]
        public EventSource WriteEventSource { get; set; }

        #endregion

        #endregion

        #region Public Methods

        #region Overridden

        /// <summary>
        /// Determines whether this instance and a specified object
        /// have the same value.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns><c>true</c> if <paramref name="obj"/> is an instance of <see cref="PointBindingGroup"/>
        /// and equals the value of this instance; otherwise, <c>false</c>.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // A null argument is never equal to an instance, which keeps Object.Equals and the
            // operators consistent.
            if (ReferenceEquals(null, obj))
                return (false);
            if (ReferenceEquals(this, obj))
                return (true);
            // The exact runtime types must match, so a derived group never equals a base group
            // even when their fields match.
            if (obj.GetType() != GetType())
                return (false);
            // Hands off to the protected typed overload, which receives a non-null argument of the
            // same runtime type.
            return Equals((PointBindingGroup)obj);
        }

        #endregion

        /// <summary>
        /// Cancels all read operations in progress and restarts the read operations, connecting all associated point bindings
        /// to the cache of the server they are bound to.
        /// </summary>
        public void ExecuteRead()
        {
            // Contract requirements
            ContractUtils.RequiresNotNullState(OnlineBinder, Resource1.PointBindingGroup_ExecuteRead_OnlineBinder_Null);
            // The binder has to be present and online; the null check comes first so that reading
            // Online cannot fail.
            Contract.Requires(OnlineBinder.Online, "Internal error. Online binder is not online when executing Read on the point binding group.");
            OnlineBinder.Read(this);
        }

        /// <summary>
        /// Activates or deactivates subscription of all associated point bindings, causing them to connect or disconnect
        /// to or from the cache of the server they are bound to.
        /// </summary>
        /// <param name="active">If <c>true</c>, activates the subscription; otherwise deactivates.</param>
        public void ExecuteSubscribe(bool active)
        {
            // Contract requirements
            ContractUtils.RequiresNotNullState(OnlineBinder, Resource1.PointBindingGroup_ExecuteSubscribe_OnlineBinder_Null);
            // The same preconditions as ExecuteRead: the binder has to be non-null and online.
            Contract.Requires(OnlineBinder.Online, "Internal error. Online binder is not online when executing Subscribe on the point binding group.");
            OnlineBinder.Subscribe(active, this);
        }

        /// <summary>
        /// Transfers values from the associated point bindings to the corresponding points.
        /// </summary>
        public void ExecuteWrite()
        {
            // Contract requirements
            ContractUtils.RequiresNotNullState(OnlineBinder, Resource1.PointBindingGroup_ExecuteWrite_OnlineBinder_Null);
            // The same preconditions as ExecuteRead: the binder has to be non-null and online.
            Contract.Requires(OnlineBinder.Online, "Internal error. Online binder is not online when executing Write on the point binding group.");
            OnlineBinder.Write(this);
        }

        #region Overridden

        /// <summary>
        /// Serves as a hash function for this type.
        /// </summary>
        /// <returns>A hash code for the current instance.</returns>
        public override int GetHashCode()
        {
            // Unchecked lets the multiply-and-xor wrap on overflow instead of throwing under
            // checked builds.
            unchecked
            {
                // Feed the fields into a calculation of hashcode
                int result = 0;
                // The value is multiplied by 397 before each xor, so the order of fields changes
                // the hash. Example: starting at 0 with AutoRead true, the result is (0*397)^1 =
                // 1.
                result = (result*397) ^ AutoRead.GetHashCode();
                result = (result * 397) ^ AutoSubscribe.GetHashCode();
                result = (result * 397) ^ AutoWrite.GetHashCode();
                // The invariant keeps both event sources non-null, so these calls have a target.
                result = (result * 397) ^ ReadEventSource.GetHashCode();
                result = (result * 397) ^ WriteEventSource.GetHashCode();
                return (result);
            }
        }

        #endregion

        #endregion

        #region Protected Methods

        /// <summary>
        /// Performs the bulk of initializing the component.
        /// </summary>
        protected override void Construct()
        {
            // The base step runs first so that any setup an inheritor adds above this class comes
            // before the defaults.
            base.Construct();
            AutoRead = DefaultAutoRead;
            AutoSubscribe = DefaultAutoSubscribe;
            AutoWrite = DefaultAutoWrite;
            // Each event source is reset to a new instance, so the non-null invariant holds from
            // the moment construction ends.
            ResetReadEventSource();
            ResetWriteEventSource();
        }

        /// <summary>
        /// Determines whether this instance is equal to another instance.
        /// </summary>
        /// <param name="other">Another instance.</param>
        /// <returns><c>true</c> if the instances are equal, <c>false</c> otherwise.</returns>
        [SuppressMessage("Microsoft.Design","CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] PointBindingGroup other)
        {
            // Contract requirements
            ContractUtils.RequiresNotNull(other, "other");
            // Groups with the same settings are equal.
            bool result = (AutoRead == other.AutoRead) && (AutoSubscribe == other.AutoSubscribe) && (AutoWrite == other.AutoWrite)
                && Equals(ReadEventSource, other.ReadEventSource) && Equals(WriteEventSource, other.WriteEventSource);
            return (result);
        }

        /// <summary>
        /// Resets the ReadEventSource property to its default value.
        /// </summary>
        /// <remarks>
        /// Required for design-time use of reset property editors.
        /// </remarks>
        /// <summary>
        /// Links the event sources of the group to the binder, and performs the automatic operations: when linked,
        /// reads, subscribes and writes, as <see cref="AutoRead"/>, <see cref="AutoSubscribe"/> and
        /// <see cref="AutoWrite"/> tell; when unlinked, unsubscribes.
        /// </summary>
        protected internal override void MakeLinks(bool make)
        {
            base.MakeLinks(make);
            if (make)
            {
                ReadEventSource.Link(true, ReadEventHandler);
                WriteEventSource.Link(true, WriteEventHandler);
                if (AutoRead)
                    ExecuteRead();
                if (AutoSubscribe)
                    ExecuteSubscribe(true);
                if (AutoWrite)
                    ExecuteWrite();
            }
            else
            {
                if (AutoSubscribe)
                    ExecuteSubscribe(false);
                ReadEventSource.Link(false, ReadEventHandler);
                WriteEventSource.Link(false, WriteEventHandler);
            }
        }

        protected void ResetReadEventSource()
        {
            // A fresh EventSource is used, so the group never shares its source object with
            // another group.
            ReadEventSource = new EventSource();
        }

        /// <summary>
        /// Resets the WriteEventSource property to its default value.
        /// </summary>
        /// <remarks>
        /// Required for design-time use of reset property editors.
        /// </remarks>
        protected void ResetWriteEventSource()
        {
            WriteEventSource = new EventSource();
        }

        /// <summary>
        /// Determines whether the ReadEventSource property should be serialized at design time.
        /// </summary>
        /// <returns><b>True</b> if it should be serialized, <b>False</b> otherwise.</returns>
        /// <remarks>
        /// Not intended for programmer use. Required for design-time serialization.
        /// </remarks>
        protected bool ShouldSerializeReadEventSource()
        {
            // The designer serializes the source only when IsNull is false.
            return (!ReadEventSource.IsNull);
        }

        /// <summary>
        /// Determines whether the WriteEventSource property should be serialized at design time.
        /// </summary>
        /// <returns><b>True</b> if it should be serialized, <b>False</b> otherwise.</returns>
        /// <remarks>
        /// Not intended for programmer use. Required for design-time serialization.
        /// </remarks>
        protected bool ShouldSerializeWriteEventSource()
        {
            return (!WriteEventSource.IsNull);
        }

        #endregion

        #region Module-Only Methods

        #region Contracts

        /// <summary>
        /// Code Contracts checks these invariants after every public member runs, which is why
        /// construction must assign both event sources.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(ReadEventSource != null, "ReadEventSource != null");
            Contract.Invariant(WriteEventSource != null, "WriteEventSource != null");
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// This runs when ReadEventSource fires. Both arguments must be non-null and the binder
        /// must be bound and online.
        /// </summary>
        private void ReadEventHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            // Contract requirements
            ContractUtils.RequiresNotNull(sender, "sender");
            // Contract failures are reported in order: arguments first, then binder state.
            ContractUtils.RequiresNotNull(eventArgs, "eventArgs");
            ContractUtils.RequiresNotNullState(OnlineBinder, Resource1.PointBindingGroup_ReadEventHandler_OnlineBinder_Null);
            Contract.Requires(OnlineBinder.Online, "Internal error. Online binder is not online in the Read event handler on the connectivity binding group.");
            ExecuteRead();
        }

        /// <summary>
        /// This runs when WriteEventSource fires, with the same preconditions as the Read handler.
        /// </summary>
        private void WriteEventHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            // Contract requirements
            ContractUtils.RequiresNotNull(sender, "sender");
            ContractUtils.RequiresNotNull(eventArgs, "eventArgs");
            ContractUtils.RequiresNotNullState(OnlineBinder, Resource1.PointBindingGroup_WriteEventHandler_OnlineBinder_Null);
            Contract.Requires(OnlineBinder.Online, "Internal error. Online binder is not online in the Write event handler on the connectivity binding group.");
            ExecuteWrite();
        }

        #endregion

        #endregion
    }
}

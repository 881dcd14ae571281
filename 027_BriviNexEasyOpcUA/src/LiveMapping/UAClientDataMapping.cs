/*
 * Binds one piece of OPC-UA attribute data to a linking target and writes operation results into
 * it. The Read, Write and Subscribe overrides each run the base step first, then register this
 * mapping with the operation context only when Operations holds the matching flag. Results arrive
 * through SetResult: the attribute-data overload writes the value, a timestamp, the status code or
 * a status text, chosen by Kind, and passes every other kind to the operation-result overload. The
 * Subscribed setter keeps the mapping source's SubscribedCount in step, which is why the source
 * cannot be replaced while subscribed.
 */
namespace BriviNex.EasyOpc.UA.LiveMapping
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.OperationModel;

    using BriviNex.EasyOpc.UA.AddressSpace;
    using BriviNex.EasyOpc.UA.OperationModel;

    #endregion

    /// <summary>
    /// Maps OPC-UA client data to a target member.
    /// </summary>
    public sealed class UAClientDataMapping : UAMapping
    {
        /// <summary>
        /// Default mapping kind.
        /// </summary>
        public const UADataMappingKind DefaultKind = UADataMappingKind.Value;

        /// <summary>
        /// Default mapping operations.
        /// </summary>
        public const UADataMappingOperations DefaultOperations = UADataMappingOperations.All;

        /// <summary>
        /// Backing store for Subscribed; the setter reads its old value to decide whether the
        /// source's SubscribedCount moves.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _subscribed;

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UAClientDataMapping" /> class.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="attributeType">Type of the attribute value.</param>
        /// <param name="kind">The data mapping kind.</param>
        /// <param name="operations">The mapping operations.</param>
        public UAClientDataMapping([CanBeNull] BriviNex.BaseLib.LiveMapping.AbstractMapping parent, [NotNull] Type attributeType,
            UADataMappingKind kind, UADataMappingOperations operations)
            : base(parent)
        {
            // A null type is rejected before any property is set, because GetAttributeDataType and
            // the object invariant both depend on AttributeType being non-null.
            ContractUtils.RequiresNotNull(attributeType, "attributeType");
            AttributeType = attributeType;
            Kind = kind;
            Operations = operations;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAClientDataMapping" /> class.
        /// </summary>
        /// <param name="attributeType">Type of the attribute value.</param>
        /// <param name="kind">The data mapping kind.</param>
        /// <param name="operations">The mapping operations.</param>
        public UAClientDataMapping([NotNull] Type attributeType, UADataMappingKind kind,
            UADataMappingOperations operations)
            : this(null, attributeType, kind, operations)
        {
            ContractUtils.RequiresNotNull(attributeType, "attributeType");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAClientDataMapping" /> class.
        /// </summary>
        /// <param name="attributeType">Type of the attribute value.</param>
        /// <param name="kind">The data mapping kind.</param>
        public UAClientDataMapping([NotNull] Type attributeType, UADataMappingKind kind)
            : this(null, attributeType, kind, UADataMappingOperations.All)
        {
            ContractUtils.RequiresNotNull(attributeType, "attributeType");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAClientDataMapping" /> class.
        /// </summary>
        /// <param name="attributeType">Type of the attribute value.</param>
        public UAClientDataMapping([NotNull] Type attributeType)
            : this(null, attributeType, UADataMappingKind.Value,
                UADataMappingOperations.All)
        {
            ContractUtils.RequiresNotNull(attributeType, "attributeType");
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The mapping source.
        /// </summary>
        [CanBeNull]
        public new UAClientDataMappingSource MappingSource
        {
            // A null base source comes back as null; a non-null source that is not a
            // UAClientDataMappingSource would make this cast throw.
            get { return (UAClientDataMappingSource) base.MappingSource; }

            [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal set
            {
                // Assigning the source that is already set does nothing, so it succeeds even while
                // subscribed.
                if (value == base.MappingSource)
                    return;
                // The Subscribed setter only adjusts the current source's count, so swapping
                // sources while subscribed would leave the old source counting this mapping.
                if (Subscribed)
                    throw new InvalidOperationException(Resource1.UADataMapping_MappingSource_CurrentlySubscribed);
                base.MappingSource = value;
            }
        }

        /// <summary>
        /// The type of the attribute value.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("The type of OPC data (attribute).")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public Type AttributeType { get; private set; }

        /// <summary>
        /// The mapping kind.
        /// </summary>
        [DefaultValue(UADataMappingKind.Value)]
        [Description("Specifies how the OPC Unified Architecture (OPC-UA) data will be mapped.")]
        public UADataMappingKind Kind { get; private set; }

        /// <summary>
        /// The participating mapping operations.
        /// </summary>
        [Description("The mapping operations in which this mapping will participate.")]
        [DefaultValue(UADataMappingOperations.All)]
        public UADataMappingOperations Operations { get; private set; }

        /// <summary>
        /// Determines whether the mapping is subscribed.
        /// </summary>
        [Description("Determines whether this mapping is currently subscribed.")]
        [DefaultValue(false)]
        public bool Subscribed
        {
            get { return _subscribed; }

            internal set
            {
                // The new value is stored before the comparison, so assigning the same value again
                // rewrites it and leaves the count alone.
                bool oldSubscribed = _subscribed;
                _subscribed = value;

                // Has changed?
                if (oldSubscribed == value)
                    return;

                // If we are mapped, adjust the count (note that it may be negative, that's OK and necessary)
                if (MappingSource != null)
                {
                    // Each transition moves the count by exactly one: false to true to false on a
                    // mapped source brings SubscribedCount back to where it began. With no source,
                    // only the flag changes.
                    if (value)
                        MappingSource.SubscribedCount++;
                    else
                        MappingSource.SubscribedCount--;
                }
            }
        }

        #endregion

        #region Internal and Private Methods

        /// <summary>
        /// Gets the attribute data type.
        /// </summary>
        /// <returns>The attribute data type.</returns>
        [NotNull]
        internal Type GetAttributeDataType()
        {
            // Example: an AttributeType of int gives Generic.UAAttributeData<int>, and an
            // AttributeType of object gives plain UAAttributeData.
            ContractUtils.EnsuresNotNullResult<Type>();
            // The attribute data of a typed attribute is typed alike; an object attribute has untyped data.
            return (AttributeType == typeof(object))
                ? typeof(UAAttributeData)
                : typeof(Generic.UAAttributeData<>).MakeGenericType(AttributeType);
        }

        /// <summary>
        /// The base read step runs first, and this mapping joins the read only when Operations
        /// contains the Read flag.
        /// </summary>
        internal override void Read([NotNull] UAClientOperationContext operationContext)
        {
            base.Read(operationContext);

            // Register data
            if (MapOperation(UADataMappingOperations.Read))
                operationContext.RegisterReadData(this);
        }

        /// <summary>
        /// Both the argument and a linking target are required before Kind is looked at; a missing
        /// target fails the state check.
        /// </summary>
        internal void SetResult([NotNull] UAAttributeDataResult attributeDataResult)
        {
            ContractUtils.RequiresNotNull(attributeDataResult, "attributeDataResult");

            ContractUtils.RequiresNotNullState(LinkingTarget, Resource1.UADataMapping_SetResult_UAAttributeDataResult_LinkingTarget_Null);

            // For the value, timestamp and status-code kinds, null attribute data leaves the
            // target unwritten.
            UAAttributeData attributeData = attributeDataResult.AttributeData;
            switch (Kind)
            {
                case UADataMappingKind.AttributeData:
                    Type attributeDataType = GetAttributeDataType();
                    // Data that is not already of the typed class is rebuilt from its value,
                    // status code, source timestamp and server timestamp; for example, plain
                    // UAAttributeData received for an AttributeType of double becomes
                    // UAAttributeData<double>. Null data is passed on as null.
                    if ((attributeData != null) && !attributeDataType.IsInstanceOfType(attributeData))
                        attributeData = (UAAttributeData)Activator.CreateInstance(attributeDataType, attributeData.Value,
                            attributeData.StatusCode, attributeData.SourceTimestamp, attributeData.ServerTimestamp);
                    LinkingTarget.SetValue(attributeDataType, attributeData);
                    return;
                case UADataMappingKind.Value:
                    if (attributeData != null)
                        LinkingTarget.SetValue(AttributeType, attributeData.Value);
                    return;
                case UADataMappingKind.ServerTimestamp:
                    if (attributeData != null)
                        LinkingTarget.SetValue(typeof(DateTime), attributeData.ServerTimestamp);
                    return;
                case UADataMappingKind.ServerTimestampLocal:
                    if (attributeData != null)
                        LinkingTarget.SetValue(typeof(DateTime), attributeData.ServerTimestampLocal);
                    return;
                case UADataMappingKind.SourceTimestamp:
                    if (attributeData != null)
                        LinkingTarget.SetValue(typeof(DateTime), attributeData.SourceTimestamp);
                    return;
                case UADataMappingKind.SourceTimestampLocal:
                    if (attributeData != null)
                        LinkingTarget.SetValue(typeof(DateTime), attributeData.SourceTimestampLocal);
                    return;
                case UADataMappingKind.StatusCode:
                    if (attributeData != null)
                        LinkingTarget.SetValue(typeof(UAStatusCode), attributeData.StatusCode);
                    return;
                case UADataMappingKind.StatusInfo:
                    // An exception message wins; otherwise the status code's text, or an empty
                    // string when there is no data, so this kind always writes the target.
                    LinkingTarget.SetValue(typeof(string), (attributeDataResult.Exception != null)
                        ? attributeDataResult.Exception.Message
                        : (attributeData == null) ? "" : attributeData.StatusCode.ToString());
                    return;
                default:
                    // Kinds not handled above go to the operation-result overload; the cast picks
                    // that overload, so this method does not call itself.
                    SetResult((OperationResult)attributeDataResult);
                    return;
            }
        }

        /// <summary>
        /// Unlike the attribute-data overload, kinds not listed in the switch fall through without
        /// writing the target.
        /// </summary>
        internal void SetResult([NotNull] OperationResult operationResult)
        {
            ContractUtils.RequiresNotNull(operationResult, "operationResult");

            ContractUtils.RequiresNotNullState(LinkingTarget, Resource1.UADataMapping_SetResult_OperationResult_LinkingTarget_Null);

            // The outcome of an operation (a write) goes to the mappings of the result kinds; the data kinds keep
            // their values.
            Exception exception = operationResult.Exception;
            switch (Kind)
            {
                case UADataMappingKind.Result:
                    LinkingTarget.SetValue(typeof(OperationResult), operationResult);
                    break;
                case UADataMappingKind.ErrorCode:
                    LinkingTarget.SetValue(typeof(int), operationResult.ErrorCode);
                    break;
                case UADataMappingKind.Exception:
                    LinkingTarget.SetValue(typeof(Exception), exception);
                    break;
                case UADataMappingKind.ErrorMessage:
                case UADataMappingKind.StatusInfo:
                    // With no exception an empty string is written rather than null.
                    LinkingTarget.SetValue(typeof(string), (exception == null) ? "" : exception.Message);
                    break;
            }
        }

        /// <summary>
        /// Registration happens only when it would change the state: an already subscribed mapping
        /// is not registered again, and an unsubscribed one is not registered for unsubscribing.
        /// Subscribed itself is not changed here.
        /// </summary>
        internal override void Subscribe([NotNull] UAClientOperationContext operationContext, bool active)
        {
            base.Subscribe(operationContext, active);

            if (MapOperation(UADataMappingOperations.Subscribe))
            {
                if (active)
                {
                    if (!Subscribed)
                        operationContext.RegisterSubscribeData(this);
                }
                else
                {
                    if (Subscribed)
                        operationContext.RegisterUnsubscribeData(this);
                }
            }
        }

        /// <summary>
        /// As with reading, the base step runs first and the mapping joins the write only when
        /// Operations contains the Write flag.
        /// </summary>
        internal override void Write([NotNull] UAClientOperationContext operationContext)
        {
            base.Write(operationContext);

            // Register data
            if (MapOperation(UADataMappingOperations.Write))
                operationContext.RegisterWriteData(this);
        }

        /// <summary>
        /// Any shared bit counts, so a combined operationToTest passes when at least one of its
        /// flags is set in Operations.
        /// </summary>
        private bool MapOperation(UADataMappingOperations operationToTest)
        {
            return ((Operations & operationToTest) != 0);
        }

        #endregion

        #region [Contracts] Object Invariant

        /// <summary>
        /// AttributeType is set only in the constructor, after its null check, which is what keeps
        /// this invariant true.
        /// </summary>
        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(AttributeType != null);
        }
        #endregion
    }
}

/*
 * Generic subclass of the VTQ arguments that requires the value-timestamp-quality object to be a
 * DAVtq<T>. Constructors forward to the matching base constructor and restate its preconditions,
 * and the parameterless one then installs a fresh typed VTQ. TypedVtq is a typed view over the
 * base Vtq: it casts on read and refuses null on write. The CheckVtq override rejects null and any
 * VTQ of another type. DefaultTypedVtq supplies the object that ResetTypedVtq stores.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.OperationModel;


namespace BriviNex.EasyOpc.DataAccess.Generic
{
    /// <summary>
    ///   Represents arguments to a method that passes a data item with a VTQ (value, timestamp, quality) structure.
    /// </summary>
    /// <typeparam name="T">
    ///   The data type of the value parameter.
    /// </typeparam>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [ComVisible(false)]
    public class DAItemVtqArguments<T> : DAItemVtqArguments
    {
        /// <summary>
        ///   Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public DAItemVtqArguments()
        {
            // Installs a new DAVtq<T> so that TypedVtq returns a typed object from the start,
            // instead of whatever the base constructor left in Vtq.
            ResetTypedVtq();
        }

        /// <summary>
        ///   Constructor.
        /// </summary>
        public DAItemVtqArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
            [NotNull] DAVtq<T> vtq, [CanBeNull] object state)
            : base(serverDescriptor, itemDescriptor, vtq, state)
        {
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, nameof(serverDescriptor));
            Contract.Requires<ArgumentNullException>(itemDescriptor != null, nameof(itemDescriptor));
            // The VTQ itself is required here, unlike the plain value in the item-value arguments,
            // which may be null.
            Contract.Requires<ArgumentNullException>(vtq != null, nameof(vtq));
        }

        /// <summary>
        ///   Constructor.
        /// </summary>
        public DAItemVtqArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
            [NotNull] DAVtq<T> vtq)
            : base(serverDescriptor, itemDescriptor, vtq)
        {
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, nameof(serverDescriptor));
            Contract.Requires<ArgumentNullException>(itemDescriptor != null, nameof(itemDescriptor));
            Contract.Requires<ArgumentNullException>(vtq != null, nameof(vtq));
        }

        /// <summary>
        ///   Constructor.
        /// </summary>
        public DAItemVtqArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] VarType dataType, [CanBeNull] T value, DateTime timestamp, [NotNull] DAQuality quality,
            [CanBeNull] object state)
            : base(machineName, serverClass, itemId, dataType, value, timestamp, quality, state)
        {
            Contract.Requires<ArgumentNullException>(machineName != null, nameof(machineName));
            Contract.Requires<ArgumentNullException>(serverClass != null, nameof(serverClass));
            Contract.Requires<ArgumentNullException>(itemId != null, nameof(itemId));
            Contract.Requires<ArgumentNullException>(dataType != null, nameof(dataType));
            // The data type must also pass DAUtilities.IsValidDataType. The value may be null, but
            // the quality may not.
            Contract.Requires<ArgumentException>(DAUtilities.IsValidDataType(dataType));
            Contract.Requires<ArgumentNullException>(quality != null, nameof(quality));
        }

        /// <summary>
        ///   Constructor.
        /// </summary>
        public DAItemVtqArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [CanBeNull] T value, DateTime timestamp, [NotNull] DAQuality quality)
            : base(machineName, serverClass, itemId, value, timestamp, quality)
        {
            Contract.Requires<ArgumentNullException>(machineName != null, nameof(machineName));
            Contract.Requires<ArgumentNullException>(serverClass != null, nameof(serverClass));
            Contract.Requires<ArgumentNullException>(itemId != null, nameof(itemId));
            // This overload also requires the timestamp to pass DAUtilities.IsValidTime. It takes
            // no data type, so no data type check applies.
            Contract.Requires<ArgumentException>(DAUtilities.IsValidTime(timestamp), nameof(timestamp));
            Contract.Requires<ArgumentNullException>(quality != null, nameof(quality));
        }

        /// <summary>
        ///   Constructor (copying other instance).
        /// </summary>
        public DAItemVtqArguments([NotNull] DAItemVtqArguments<T> args)
            : base(args)
        {
            // Copying is done by the base. TypedVtq has no separate storage, so there is nothing
            // typed to copy.
            Contract.Requires<ArgumentNullException>(args != null, nameof(args));
        }

        /// <summary>
        ///   Constructor.
        /// </summary>
        protected DAItemVtqArguments([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Contract.Requires<ArgumentNullException>(info != null, nameof(info));
        }

        /// <summary>
        ///   Returns a default value for the <see cref="TypedVtq" /> property.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
        public static DAVtq<T> DefaultTypedVtq
        {
            // Each read creates a new DAVtq<T>, so two instances reset to the default never share
            // one VTQ object.
            get { return new DAVtq<T>(); }
        }

        /// <summary>
        ///   Gets or sets a DAVtq{T} (value, timestamp and quality) that is an argument to the operation.
        /// </summary>
        [Description("Gets or sets a DAVtq{T} (value, timestamp and quality) that is an argument to the operation.")]
        [PropertyBehavior(true)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_DAVtq")]
        [NotNull]
        public DAVtq<T> TypedVtq
        {
            // This is a reference cast. A Vtq that is not a DAVtq<T> throws InvalidCastException,
            // while a null Vtq comes back as null.
            get { return (DAVtq<T>) Vtq; }
            set
            {
                // Null is refused before Vtq is assigned, so a null write leaves the stored VTQ
                // unchanged.
                Contract.Requires<ArgumentNullException>(value != null, nameof(value));
                Vtq = value;
            }
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        protected override void CheckVtq(DAVtq vtq)
        {
            // The checks run in order: null first, then the base rules, then the type. For T =
            // int, a DAVtq<double> or an untyped DAVtq fails the last step with an
            // ArgumentException.
            Contract.Requires<ArgumentNullException>(vtq != null, nameof(vtq));
            base.CheckVtq(vtq);
            if (!(vtq is DAVtq<T>))
                throw new ArgumentException(Resource1.DAItemVtqArguments_CheckVtq_IncompatibleType, nameof(vtq));
        }

        protected void ResetTypedVtq()
        {
            // Stores a new default VTQ on each call; DefaultTypedVtq explains why it is never
            // shared.
            TypedVtq = DefaultTypedVtq;
        }
    }
}

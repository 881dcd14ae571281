/*
 * Wraps the untyped item-value arguments in a generic subclass that ties the carried value to type
 * T. Each constructor forwards to the matching base constructor and restates its preconditions.
 * TypedValue reads and writes the same Value that the base stores and casts on read, while the
 * CheckValue override rejects any non-null value that is not a T. ResetTypedValue and
 * ShouldSerializeTypedValue follow the Reset and ShouldSerialize naming that component-model
 * designers look up by reflection for the TypedValue property.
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
    ///   Represents arguments to a method that passes a data item with a value.
    /// </summary>
    /// <typeparam name="T">
    ///   The data type of the value parameter.
    /// </typeparam>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [ComVisible(false)]
    public class DAItemValueArguments<T> : DAItemValueArguments
    {
        /// <summary>
        ///   Constructor.
        /// </summary>
        public DAItemValueArguments()
        {
        }

        /// <summary>
        ///   Constructor.
        /// </summary>
        public DAItemValueArguments([NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DAItemDescriptor itemDescriptor, [CanBeNull] T value, [CanBeNull] object state)
            : base(serverDescriptor, itemDescriptor, value, state)
        {
            // Only the two descriptors are required here, while both value and state may be null.
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, nameof(serverDescriptor));
            Contract.Requires<ArgumentNullException>(itemDescriptor != null, nameof(itemDescriptor));
        }

        /// <summary>
        ///   Constructor.
        /// </summary>
        public DAItemValueArguments([NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DAItemDescriptor itemDescriptor, [CanBeNull] T value)
            : base(serverDescriptor, itemDescriptor, value)
        {
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, nameof(serverDescriptor));
            Contract.Requires<ArgumentNullException>(itemDescriptor != null, nameof(itemDescriptor));
        }

        /// <summary>
        ///   Constructor.
        /// </summary>
        public DAItemValueArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] VarType dataType, [CanBeNull] T value, [CanBeNull] object state)
            : base(machineName, serverClass, itemId, dataType, value, state)
        {
            Contract.Requires<ArgumentNullException>(machineName != null, nameof(machineName));
            Contract.Requires<ArgumentNullException>(serverClass != null, nameof(serverClass));
            Contract.Requires<ArgumentNullException>(itemId != null, nameof(itemId));
            Contract.Requires<ArgumentNullException>(dataType != null, nameof(dataType));
            // Besides being non-null, the data type must pass DAUtilities.IsValidDataType. The
            // overloads that take no dataType parameter have no such check.
            Contract.Requires<ArgumentException>(DAUtilities.IsValidDataType(dataType));
        }

        /// <summary>
        ///   Constructor.
        /// </summary>
        public DAItemValueArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [CanBeNull] T value)
            : base(machineName, serverClass, itemId, value)
        {
            Contract.Requires<ArgumentNullException>(machineName != null, nameof(machineName));
            Contract.Requires<ArgumentNullException>(serverClass != null, nameof(serverClass));
            Contract.Requires<ArgumentNullException>(itemId != null, nameof(itemId));
        }

        /// <summary>
        ///   Constructor (copying other instance).
        /// </summary>
        public DAItemValueArguments([NotNull] DAItemValueArguments<T> args)
            : base(args)
        {
            // Copying is done entirely by the base. TypedValue has no storage of its own, so this
            // constructor has nothing typed to copy.
            Contract.Requires<ArgumentNullException>(args != null, nameof(args));
        }

        /// <summary>
        ///   Constructor.
        /// </summary>
        protected DAItemValueArguments([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Deserialization restores state through the base constructor. TypedValue is derived
            // from Value on each read, so nothing typed is read here.
            Contract.Requires<ArgumentNullException>(info != null, nameof(info));
        }

        /// <summary>
        ///   Gets or sets the data value that is an argument to the operation.
        /// </summary>
        [Description("Gets or sets the data value that is an argument to the operation.")]
        [PropertyBehavior(true)]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [CanBeNull]
        public T TypedValue
        {
            // A null Value yields default(T): for T = int that is 0, and for a reference type it
            // is null. A non-null Value is cast directly, which throws InvalidCastException if it
            // is not a T, for example a boxed long when T is int.
            get { return (Value != null) ? ((T) Value) : default(T); }
            set { Value = value; }
        }

        protected override void CheckValue([CanBeNull] object value)
        {
            base.CheckValue(value);
            // Null passes even when T is a non-nullable value type, because TypedValue maps null
            // to default(T). With T = int?, a boxed int passes, since an is-test on a nullable
            // type accepts the underlying type. With T = int, a boxed short throws.
            if ((value != null) && !(value is T))
                throw new ArgumentException(Resource1.DAItemValueArguments_CheckValue_IncompatibleType, nameof(value));
        }

        protected void ResetTypedValue()
        {
            // Assigns default(T) through TypedValue, so for reference types this clears Value to
            // null, and for T = int it stores 0.
            TypedValue = default(T);
        }

        protected bool ShouldSerializeTypedValue()
        {
            // The getter maps null to default(T), so a null Value and a Value equal to default(T),
            // such as 0 for int, both return false here, and neither is serialized.
            return !Equals(TypedValue, default(T));
        }
    }
}

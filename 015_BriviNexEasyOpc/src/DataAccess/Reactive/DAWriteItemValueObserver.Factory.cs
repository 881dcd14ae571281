using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
    /// <summary>
    /// Factory methods for the <see cref="DAWriteItemValueObserver{TValue}"/> object.
    /// </summary>
    public static class DAWriteItemValueObserver
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DAWriteItemValueObserver{TValue}"/> class.
        /// </summary>
        [NotNull]
        public static DAWriteItemValueObserver<TValue> Create<TValue>([NotNull] DAItemArguments itemArguments)
        {
            // All factory overloads use the shared DefaultClientSelector at the time of the call,
            // not a snapshot.
            Contract.Requires<System.ArgumentNullException>(itemArguments != null);

            // ReSharper disable once AssignNullToNotNullAttribute
            return new DAWriteItemValueObserver<TValue>(DAReactive.DefaultClientSelector, itemArguments);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="DAWriteItemValueObserver{TValue}"/> class.
        /// </summary>
        [NotNull]
        public static DAWriteItemValueObserver<TValue> Create<TValue>(
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor)
        {
            // The descriptors are wrapped into a new DAItemArguments object for the observer.
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null);
            Contract.Requires<System.ArgumentNullException>(itemDescriptor != null);

            // ReSharper disable once AssignNullToNotNullAttribute
            return new DAWriteItemValueObserver<TValue>(DAReactive.DefaultClientSelector, new DAItemArguments(serverDescriptor, itemDescriptor));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="DAWriteItemValueObserver{TValue}"/> class.
        /// </summary>
        [NotNull]
        public static DAWriteItemValueObserver<TValue> Create<TValue>(
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            // The three strings are passed unchanged to DAItemArguments; only null is rejected
            // here, not empty strings.
            Contract.Requires<System.ArgumentNullException>(machineName != null);
            Contract.Requires<System.ArgumentNullException>(serverClass != null);
            Contract.Requires<System.ArgumentNullException>(itemId != null);

            // ReSharper disable once AssignNullToNotNullAttribute
            return new DAWriteItemValueObserver<TValue>(DAReactive.DefaultClientSelector, new DAItemArguments(machineName, serverClass, itemId));
        }
    }
}

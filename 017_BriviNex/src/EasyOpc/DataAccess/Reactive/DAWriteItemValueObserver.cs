/*
 * Static factory methods for the generic write observer. Each overload checks its arguments
 * against null, packs them into a single DAItemArguments where needed, and constructs the observer
 * with DAReactive's default client selector. The type argument TValue is chosen by the caller and
 * only passed through.
 */
using System;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;


namespace BriviNex.EasyOpc.DataAccess.Reactive
{
    /// <summary>
    /// Static definitions for the <see cref="DAWriteItemValueObserver{TValue}"/> class.
    /// </summary>
    public static class DAWriteItemValueObserver
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        [NotNull]
        public static DAWriteItemValueObserver<TValue> Create<TValue>([NotNull] DAItemArguments itemArguments)
        {
            Contract.Requires<ArgumentNullException>(itemArguments != null, "itemArguments");

            // The default selector is read each time Create runs, so a change to it applies only
            // to observers created afterwards.
            return new DAWriteItemValueObserver<TValue>(DAReactive.DefaultClientSelector, itemArguments);
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        [NotNull]
        public static DAWriteItemValueObserver<TValue> Create<TValue>(
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor
            )
        {
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(itemDescriptor != null, "itemDescriptor");

            // The server and item descriptors are wrapped into one DAItemArguments, so every
            // overload ends in the same constructor call.
            return new DAWriteItemValueObserver<TValue>(DAReactive.DefaultClientSelector, new DAItemArguments(
                serverDescriptor, itemDescriptor
                ));
        }


        /// <summary>
        /// Creates a new instance.
        /// </summary>
        [NotNull]
        public static DAWriteItemValueObserver<TValue> Create<TValue>(
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId
            )
        {
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");

            // The machine name, server class and item ID are passed as plain strings;
            // DAItemArguments decides how they form descriptors.
            return new DAWriteItemValueObserver<TValue>(DAReactive.DefaultClientSelector, new DAItemArguments(
                machineName, serverClass, itemId
                ));
        }
    }
}

/*
 * Creates observables of OPC item changes from several shapes of input. Every overload funnels
 * into the one taking an enumerable of DAItemGroupArguments: the descriptor and string overloads
 * build a single DAItemGroupArguments, the single-argument overload wraps it in an array, and the
 * enumerable overload constructs the observable. Each overload checks its own inputs before
 * delegating, so a bad value fails at the outermost call rather than deeper inside.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
    /// <summary>
    /// Reactive extensions on item changed observables.
    /// </summary>
    public static class DAItemChangedObservable
    {
        /// <summary>
        /// Creates an observable for changes of a single OPC item.
        /// </summary>
        /// <typeparam name="TValue">The type of the item value.</typeparam>
        /// <param name="args">Arguments of the item to observe.</param>
        /// <returns>The new observable.</returns>
        [NotNull]
        public static DAItemChangedObservable<TValue> Create<TValue>([NotNull] DAItemGroupArguments args)
        {
            #region Contracts

            if (args == null) throw new ArgumentNullException("args");

            #endregion // Contracts

            // Wrapping the single argument in a one-element array keeps construction of the
            // observable in one place, the enumerable overload.
            var observable = Create<TValue>(new[] { args });
            return observable;
        }

        /// <summary>
        /// Creates an observable for changes of the given OPC items.
        /// </summary>
        /// <typeparam name="TValue">The type of the item values.</typeparam>
        /// <param name="arguments">Arguments of the items to observe.</param>
        /// <returns>The new observable.</returns>
        [NotNull]
        public static DAItemChangedObservable<TValue> Create<TValue>([NotNull] IEnumerable<DAItemGroupArguments> arguments)
        {
            #region Contracts

            if (arguments == null) throw new ArgumentNullException("arguments");
            // States that every element must be non-null as well. This is a Code Contracts
            // requirement, not an unconditional runtime check like the throw above it.
            Contract.Requires((arguments == null) || Contract.ForAll(arguments, args => args != null));

            #endregion // Contracts

            // Every overload ends here; the caller's arguments are handed on together with the
            // default client selector from DAReactive.
            return new DAItemChangedObservable<TValue>(DAReactive.DefaultClientSelector, arguments);
        }

        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        [NotNull]
        public static DAItemChangedObservable<TValue> Create<TValue>([NotNull] ServerDescriptor serverDescriptor, 
            [NotNull] DAItemDescriptor itemDescriptor, [NotNull] DAGroupParameters groupParameters,  [CanBeNull] object state = null)
        {
            #region Contracts

            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (itemDescriptor == null) throw new ArgumentNullException("itemDescriptor");
            if (groupParameters == null) throw new ArgumentNullException("groupParameters");

            #endregion // Contracts

            // The optional state, null by default, travels inside the DAItemGroupArguments
            // alongside the descriptors and group parameters.
            return Create<TValue>(new DAItemGroupArguments(serverDescriptor, itemDescriptor, groupParameters, state));
        }

        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public static DAItemChangedObservable<TValue> Create<TValue>(
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int requestedUpdateRate)
        {
            #region Contracts

            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");
            // An update rate that DAUtilities.IsValidUpdateRate rejects throws before any
            // arguments object is built.
            if (!DAUtilities.IsValidUpdateRate(requestedUpdateRate)) throw new ArgumentOutOfRangeException("requestedUpdateRate");

            #endregion // Contracts

            // The requested data type comes from TValue through VarTypeFromType, so Create<int>
            // asks the server for the VarType that matches int. The trailing null is the state.
            return Create<TValue>(new DAItemGroupArguments(machineName, serverClass, itemId,
                BaseLib.ComInterop.VarTypeUtilities.VarTypeFromType(typeof(TValue)), requestedUpdateRate, null));
        }

        [NotNull]
        public static DAItemChangedObservable<TValue> Create<TValue>(
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int requestedUpdateRate,
            float percentDeadband)
        {
            #region Contracts

            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");
            if (!DAUtilities.IsValidUpdateRate(requestedUpdateRate)) throw new ArgumentOutOfRangeException("requestedUpdateRate");
            // The deadband is validated by DAUtilities.IsValidPercentDeadband in the same way as
            // the update rate, and an invalid value also throws ArgumentOutOfRangeException.
            if (!DAUtilities.IsValidPercentDeadband(percentDeadband)) throw new ArgumentOutOfRangeException("percentDeadband");

            #endregion // Contracts

            // Same as the overload without a deadband, except that percentDeadband is passed on,
            // selecting the DAItemGroupArguments constructor that carries it.
            return Create<TValue>(new DAItemGroupArguments(machineName, serverClass, itemId,
                BaseLib.ComInterop.VarTypeUtilities.VarTypeFromType(typeof(TValue)), requestedUpdateRate, percentDeadband, null));
        }
    }
}

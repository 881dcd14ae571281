using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Reflection;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.BaseLib.Presentation.Design.Testing
{
    /// <summary>
    /// Testing manager. For testing purposes only.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class TestingManager
    {
        /// <summary>
        /// Single shared instance; the constructor is private, so registration goes through the
        /// static methods.
        /// </summary>
        [NotNull]
        internal static TestingManager Instance = new TestingManager();

        /// <summary>
        /// Keyed by type and matched with IsInstanceOfType, so an adjustment for a base type also
        /// applies to derived types. Not locked, unlike the assembly list.
        /// </summary>
        [NotNull]
        internal static readonly Dictionary<Type, ITestingAdjustment> TestingAdjustments =
            new Dictionary<Type, ITestingAdjustment>();

        [NotNull]
        private readonly List<Assembly> _assembliesForTesting = new List<Assembly>();

        [NotNull]
        private readonly object _assembliesForTestingLock = new object();

        /// <summary>
        /// Constructor is made private to enable singleton pattern.
        /// </summary>
        private TestingManager()
        {
        }

        /// <summary>
        /// Registers assembly for unit testing.
        /// </summary>
        /// <param name="assembly">Assembly.</param>
        /// <remarks>
        /// <para>
        /// This method is used by the designer-based unit testing. BriviNex class library
        /// automatically registers its QuickOpc, EasyOpc, and other assemblies, when it is used
        /// in the designer. However, when you use your own assemblies, you should register
        /// them on your own.
        /// </para>
        /// <para>
        /// Suppose you have an add-in to BriviNex Studio; this add-in refers to BriviNex
        /// class library, and in the add-in, you implement a custom wrapper and/or
        /// server component that is shown in the designer.
        /// </para>
        /// <para>
        /// In such case, in
        /// the assembly loader (typically implemented in your add-in description
        /// assembly), you would use the <see cref="TestingManager.RegisterAssembly">RegisterAssembly</see>
        /// method to register your assembly for unit tests.
        /// </para>
        /// </remarks>
        /// <seealso cref="TestingManager.AddTestingAdjustment">TestingManager.AddTestingAdjustment Method</seealso>
        public static void RegisterAssembly([NotNull] Assembly assembly)
        {
            Always.RequiresNotNull(assembly, nameof(assembly));
            Instance.RegisterAssemblyInternal(assembly);
        }

        /// <summary>
        /// Registers unit testing adjustment.
        /// </summary>
        /// <param name="type">Type to be adjusted.</param>
        /// <param name="testingAdjustment">Testing adjustment to be performed.</param>
        /// <remarks>
        /// <para>
        /// This method has to be called in tandem with the <see cref="TestingManager.RegisterAssembly">RegisterAssembly</see>
        /// method.
        /// </para>
        /// </remarks>
        public static void AddTestingAdjustment([NotNull] Type type, [NotNull] ITestingAdjustment testingAdjustment)
        {
            Always.RequiresNotNull(type, nameof(type));
            Always.RequiresNotNull(testingAdjustment, nameof(testingAdjustment));
            // Dictionary.Add throws if the same type is registered twice.
            TestingAdjustments.Add(type, testingAdjustment);
        }

        /// <summary>
        /// Hands back the value to store and an adjustment for after the read. With no matching
        /// entry, or one that is not a before-save adjustment, the value is stored unchanged and
        /// null is returned.
        /// </summary>
        [CanBeNull]
        public static IAfterReadTestingAdjustment GetAfterReadTestingAdjustment([CanBeNull] object value,
            [CanBeNull] out object valueToSave)
        {
            valueToSave = value;
            if (value == null)
                return null;
            // The first matching entry wins, and dictionary order is not defined, so overlapping
            // types may pick either adjustment.
            foreach (var kvp in TestingAdjustments)
            {
                if (kvp.Key.IsInstanceOfType(value))
                {
                    return (kvp.Value as IBeforeSaveTestingAdjustment)?.BeforeSave(value, out valueToSave);
                }
            }

            return null;
        }

        [UsedImplicitly]
        private static void ClassInvariant()
        {
            Contract.Invariant(Instance != null);
            Contract.Invariant(TestingAdjustments != null);
        }

        [NotNull]
        public IEnumerable<Assembly> AssembliesForTesting
        {
            get
            {
                lock (this._assembliesForTestingLock)
                {
                    // A copy is returned under the lock so callers can enumerate it while other
                    // threads register assemblies.
                    return this._assembliesForTesting.ToArray();
                }
            }
        }

        private void RegisterAssemblyInternal([NotNull] Assembly assembly)
        {
            lock (this._assembliesForTestingLock)
            {
                // A repeated registration is ignored, so each assembly appears once in the menu.
                if (this._assembliesForTesting.Contains(assembly))
                    return;
                this._assembliesForTesting.Add(assembly);
            }
        }

        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(this._assembliesForTesting != null);
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.IO;
using System.Reflection;

using JetBrains.Annotations;

using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Presentation.Design.ComponentModel.Toolbox;
using BriviNex.BaseLib.Runtime;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.BaseLib.Presentation.Design.Testing
{
    /// <summary>
    /// See unit test library for further information. BriviNex.UnitTestLib.UnitTestWrapper class serves as a complement
    /// to this class.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Before you start working with this type, please consider that it is primarily
    /// designed to serve internal purposes of the BriviNex class libraries. We must intentionally
    /// spend our available time on tasks that bring most business value, so it is very likely that
    /// this type is not properly documented. Nevertheless, it is included in the product, so that
    /// you may have an insight into the inner workings of this library. We also hope that what
    /// we provide good guidance to you, especially because you are often interested in the most effective
    /// optimization for the performance of your application.
    /// </para>
    /// </remarks>

    internal static class UnitTestLibWrapper
    {
        /// <summary>
        /// Local mirror of the unit test library's type record, filled by reflection so this
        /// assembly needs no compile-time reference to that library.
        /// </summary>
        public struct TypeRecord
        {
            [NotNull]
            public List<TesterAttribute> TesterAttributeList;

#pragma warning disable 649

            [NotNull]
            public StringObjectDictionary OptionDictionary;
#pragma warning restore 649

            [UsedImplicitly]
            private void ObjectInvariant()
            {
                Contract.Invariant(TesterAttributeList != null);
                Contract.Invariant(OptionDictionary != null);
            }
        }

        [NotNull]
        private static readonly object UnitTestLibAssemblyLocker = new object();
        private static volatile bool _testDllDirectoriesRetrieved;
        [CanBeNull]
        private static IEnumerable<string> _testDllDirectories;

        private static volatile bool _unitTestLibIsAvailable;
        private static volatile bool _unitTestLibIsAvailableRetrieved;

        /// <summary>
        /// Gets type record.
        /// </summary>
        /// <param name="typeUnderTest">Type whose type record shall be returned.</param>
        /// <returns>The type record.</returns>
        public static TypeRecord GetTypeRecord([NotNull] Type typeUnderTest)
        {
            // The resolver is active only inside this block, letting Type.GetType find the unit
            // test library in the test directories.
            using (var resolver = new AppDomainAssemblyResolver())
            {
                resolver.SearchDirectories = TestDllDirectories;

                var testSuiteType = Type.GetType("BriviNex.UnitTestLib.TestSuite, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", false);
                var getTypeRecordMethod = testSuiteType?.GetMethod("GetTypeRecord", BindingFlags.Public | BindingFlags.Static);
                object typeRecord = getTypeRecordMethod?.Invoke(null, new object[] { typeUnderTest });
                var typeRecordType = typeRecord?.GetType();

                // Missing type, method or fields give empty collections, so callers never see null
                // lists.
                return new TypeRecord
                {
                    TesterAttributeList = typeRecordType?.GetField("TesterAttributeList")?.GetValue(typeRecord) as List<TesterAttribute> ?? new List<TesterAttribute>(),
                    OptionDictionary = typeRecordType?.GetField("OptionDictionary")?.GetValue(typeRecord) as StringObjectDictionary ?? new StringObjectDictionary()
                };
            }
        }

        /// <summary>
        /// Tests whether unit test library is available.
        /// </summary>
        /// <returns><c>true</c> if available, <c>false</c> otherwise.</returns>
        public static bool IsAvailable()
        {
            // Double-checked lock: the volatile flag allows a lock-free fast path, and the check
            // repeats inside the lock so the library is probed only once. A false answer is cached
            // too.
            if (!_unitTestLibIsAvailableRetrieved)
            {
                lock (UnitTestLibAssemblyLocker)
                {
                    if (!_unitTestLibIsAvailableRetrieved)
                    {
                        using (var resolver = new AppDomainAssemblyResolver())
                        {
                            resolver.SearchDirectories = TestDllDirectories;
                            var index = Type.GetType("BriviNex.UnitTestLib.TestSuite, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", false) != null;
                            _unitTestLibIsAvailable = index;
                            _unitTestLibIsAvailableRetrieved = true;
                        }
                    }
                }
            }
            return _unitTestLibIsAvailable;
        }

        /// <summary>
        /// Creates instances to be tested.
        /// </summary>
        /// <param name="typeUnderTest">Type under test.</param>
        /// <param name="optionDictionary">Option dictionary.</param>
        /// <returns>Array of instances.</returns>
        [NotNull]
        public static object[] CreateInstances([NotNull] Type typeUnderTest, [CanBeNull] StringObjectDictionary optionDictionary)
        {
            var resultList = new List<object>();
            using (var resolver = new AppDomainAssemblyResolver())
            {
                resolver.SearchDirectories = TestDllDirectories;
                // throwOnError is true here, unlike the other lookups, so a missing library throws
                // instead of giving an empty array; callers count this as an exception.
                var xamlSerializationTesterType = Type.GetType(
                    "BriviNex.UnitTestLib.Testers.XamlSerializationTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", true);
                if (xamlSerializationTesterType != null)
                {
                    object testerInstance = Activator.CreateInstance(xamlSerializationTesterType);
                    Type testerType = testerInstance?.GetType();
                    if (optionDictionary != null)
                        testerType?.GetProperty("OptionDictionary")?.SetValue(testerInstance, optionDictionary);
                    testerType?.GetProperty("TypeUnderTest")?.SetValue(testerInstance, typeUnderTest);
                    // Each key of the tester's InstanceCreators dictionary yields one instance
                    // through its non-public CreateInstance method; null results are dropped, so
                    // the array may be empty.
                    if (testerType?.GetProperty("InstanceCreators")?.GetValue(testerInstance) is IDictionary dictionary)
                    {
                        var getInstanceMethod = testerType.GetMethod("CreateInstance", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (getInstanceMethod != null)
                        {
                            foreach (object dictionaryKey in dictionary.Keys)
                            {
                                object instance = getInstanceMethod.Invoke(testerInstance, new object[] { dictionaryKey });
                                if (instance != null)
                                    resultList.Add(instance);
                            }
                        }
                    }
                }
            }

            return resultList.ToArray();
        }

        /// <summary>
        /// Computed once under the shared lock and cached. Ends up as an empty list, not null, when
        /// no directories are found.
        /// </summary>
        [CanBeNull]
        private static IEnumerable<string> TestDllDirectories
        {
            get
            {
                // Multithreaded access
                if (!_testDllDirectoriesRetrieved)
                {
                    lock (UnitTestLibAssemblyLocker)
                    {
                        if (!_testDllDirectoriesRetrieved)
                        {
                            var resultList = new List<string>();
                            var directories = new List<string>();
                            foreach (string toolboxDirectory in ToolboxItemSource.GetToolboxDirectories())
                            {
                                // The test folder is looked for two levels above each toolbox
                                // directory.
                                var dir = Path.Combine(toolboxDirectory, @"..\..\Test");
                                if (Directory.Exists(dir))
                                {
                                    directories.TryAddNew(dir);
                                }
                            }
                            // A loop by index over a list that grows as it runs gives a
                            // breadth-first walk of all subdirectories; TryAddNew stops a folder
                            // from being added twice.
                            for (int i = 0; i < directories.Count; i++)
                            {
                                string directory = directories[i];
                                var files = Directory.GetFiles(directory, "*.dll");
                                // Only folders that actually contain a DLL become search
                                // directories.
                                if (files.Any())
                                {
                                    resultList.TryAddNew(directory);
                                }
                                foreach (string subdirectory in Directory.GetDirectories(directory))
                                {
                                    if (subdirectory != null)
                                        directories.TryAddNew(subdirectory);
                                }
                            }
                            _testDllDirectories = resultList;
                            _testDllDirectoriesRetrieved = true;
                        }
                    }
                }
                return _testDllDirectories;
            }
        }

        [UsedImplicitly]
        private static void ClassInvariant()
        {
            Contract.Invariant(UnitTestLibAssemblyLocker != null);
        }
    }
}

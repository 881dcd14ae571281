/*
 * Adds a "Serialize Testing" group to the designer's context menu for the primary selection and
 * runs XAML serialization checks from it. On each menu status update the group is rebuilt: it is
 * filled only when the selected item's name contains "Designer_Serialize_Testing" and the unit
 * test library can be loaded, with an "All" entry followed by one entry per registered assembly.
 * Choosing an entry gathers the exported types marked for the XAML serialization tester. For each
 * type it checks string conversion of object-typed properties, then writes created instances into
 * the selected item's Tag property and compares what is read back. Problems can raise a
 * Yes/No/Cancel prompt that decides whether testing continues, and all results end up in a results
 * window headed by a summary line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Xaml;

using Microsoft.Windows.Design.Interaction;

using JetBrains.Annotations;

using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Presentation.Design.ComponentModel;
using BriviNex.BaseLib.Presentation.Design.ComponentModel.UserInterface;
using BriviNex.BaseLib.Presentation.Design.Extensions;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.BaseLib.Presentation.Design.Testing
{
    /// <summary>
    /// A context menu provider for testing purposes.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <note type="caution">The members of this type are intended primarily for guidance
    /// in testing. Their presence, availability, and functionality is not guaranteed
    /// in the future version of the BriviNex Studio or the class library, and code using them
    /// may not compile or run.</note>
    /// </para>
    /// </remarks>

    internal class TestingContextMenuProvider : PrimarySelectionContextMenuProvider
    {
        /// <summary>
        /// Created once in the constructor and shared by both event handlers; its items are cleared
        /// and rebuilt on every status update, and the invariant below requires it never to be
        /// null.
        /// </summary>
        [NotNull]
        private readonly MenuGroup _serializeTestingMenuGroup;

        /// <summary>
        /// Constructor.
        /// </summary>
        public TestingContextMenuProvider()
        {
            // Starts without a drop-down, so the group shows no submenu until the status handler
            // has added at least one action.
            this._serializeTestingMenuGroup = new MenuGroup("Serialize Testing") {HasDropDown = false};
            // If the provider has no item collection, the group is never attached, though it is
            // still rebuilt by the handler.
            base.Items?.Add(this._serializeTestingMenuGroup);
            // The group's contents depend on the current selection, so it is refreshed whenever
            // the menu status is updated rather than built once here.
            base.UpdateItemStatus += this.TestingContextMenuProvider_UpdateItemStatus;
        }

        /// <summary>
        /// Every exception is swallowed, so a failure while rebuilding the menu leaves the group in
        /// whatever state it reached instead of reaching the designer.
        /// </summary>
        private void TestingContextMenuProvider_UpdateItemStatus([NotNull] object sender,
            [NotNull] MenuActionEventArgs e)
        {
            try
            {
                // Without an item collection nothing can be listed, and HasDropDown keeps its
                // previous value.
                if (this._serializeTestingMenuGroup.Items == null)
                    return;

                var modelItem = e.Selection?.PrimarySelection;

                // Clearing happens before the selection test, so a selection that no longer
                // qualifies leaves the group empty and, at the end, without a drop-down.
                this._serializeTestingMenuGroup.Items.Clear();
                // UnitTestLibWrapper.IsAvailable caches its answer after the first call, so the
                // library probe runs only once per process.
                if (modelItem != null && modelItem.Name != null &&
                    modelItem.Name.Contains("Designer_Serialize_Testing") &&
                    UnitTestLibWrapper.IsAvailable())
                {
                    var registeredAssemblyList = TestingManager.Instance.AssembliesForTesting;
                    // The flag adds "All" just before the first assembly, so it appears only when
                    // at least one assembly is registered; with assemblies A and B the group holds
                    // three actions: All, A, B.
                    bool first = true;
                    foreach (var assembly in registeredAssemblyList)
                    {
                        if (first)
                        {
                            // The empty object name is what the Execute handler reads as "test
                            // every registered assembly".
                            var menuAction = new NamedObjectMenuAction("All", "") {Checkable = false};
                            menuAction.Execute += this._serializeTestingMenuAction_Execute;
                            this._serializeTestingMenuGroup.Items.Add(menuAction);
                            first = false;
                        }

                        // The assembly's full name is stored as the object name, which the Execute
                        // handler compares with each registered assembly's FullName to pick the
                        // one to test.
                        var actionItem = new NamedObjectMenuAction("{0}", assembly.FullName) {Checkable = false};
                        actionItem.Execute += this._serializeTestingMenuAction_Execute;
                        this._serializeTestingMenuGroup.Items.Add(actionItem);
                    }
                }

                // The drop-down is shown only when at least one action was added; zero registered
                // assemblies or a non-matching selection gives an empty group with no submenu.
                this._serializeTestingMenuGroup.HasDropDown = this._serializeTestingMenuGroup.Items.Any();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works in two phases: first it collects the qualifying types with their option
        /// dictionaries, then it tests each type, first through its properties and then through a
        /// round trip via the Tag property.
        /// </summary>
        private void _serializeTestingMenuAction_Execute([NotNull] object sender, [NotNull] MenuActionEventArgs e)
        {
            // A sender that is not a NamedObjectMenuAction yields a null name, which is handled
            // the same as "All".
            string assemblyName = (sender as NamedObjectMenuAction)?.ObjectName;
            bool all = String.IsNullOrEmpty(assemblyName);

            var typeDictionary = new Dictionary<Type, StringObjectDictionary>();
            foreach (var assembly in TestingManager.Instance.AssembliesForTesting)
            {
                if (!(all || String.Equals(assemblyName, assembly.FullName)))
                    continue;

                // Only public types are examined.
                Type[] types = assembly.GetExportedTypes();
                foreach (var type in types)
                {
                    if (type == null)
                        continue;
                    StringObjectDictionary optionDictionary;
                    // Besides filtering, this yields the option dictionary that is later passed to
                    // CreateInstances for the same type.
                    if (!IsTypeForTesting(type, out optionDictionary))
                        continue;
                    typeDictionary.Add(type, optionDictionary);
                }
            }

            var modelItem = e.Selection?.PrimarySelection;
            int passCount = 0;
            int failCount = 0;
            int exceptionCount = 0;
            int warningCount = 0;
            var results = new List<string>();

            // Three states: null means prompt on the next problem, true (Yes) means never prompt
            // again, false (No) makes every loop below break; Cancel keeps it null, so the next
            // problem prompts again.
            bool? showMessageResult = null;
            foreach (var keyValuePair in typeDictionary)
            {
                var type = keyValuePair.Key;
                try
                {
                    foreach (PropertyDescriptor propertyDescriptor in TypeDescriptor.GetProperties(type))
                    {
                        try
                        {
                            // Only writable, browsable, serialized properties declared as object
                            // are checked; any other property is skipped without being counted.
                            if (propertyDescriptor.IsReadOnly)
                                continue;
                            if (!propertyDescriptor.IsBrowsable)
                                continue;
                            if (propertyDescriptor.SerializationVisibility == DesignerSerializationVisibility.Hidden)
                                continue;
                            if (propertyDescriptor.PropertyType != typeof(object))
                                continue;
                            var typeConverter = propertyDescriptor.Converter;
                            // A converter whose runtime type is named exactly TypeConverter is the
                            // base class, so only specialised converters are exercised.
                            if (String.Equals(typeConverter.GetType()?.Name, "TypeConverter"))
                                continue;
                            // Instances are created anew for every qualifying property; when none
                            // can be created the property is skipped silently, and the missing
                            // instance is reported later as a warning.
                            var propertyInstanceArray = UnitTestLibWrapper.CreateInstances(type, keyValuePair.Value);
                            if (!propertyInstanceArray.Any())
                                continue;
                            foreach (var instance in propertyInstanceArray)
                            {
                                string result;
                                // Only string values are converted; a null or non-string value is
                                // neither counted nor reported.
                                var value = propertyDescriptor.GetValue(instance) as string;
                                if (value != null)
                                {
                                    try
                                    {
                                        // The converted value is discarded; a pass means only that
                                        // no exception was thrown.
                                        typeConverter.ConvertFromString(value);
                                        passCount++;
                                        result = String.Format(CultureInfo.CurrentCulture,
                                            "{0} {1}:{2} can be deserialize from string",
                                            "+", type.FullName, propertyDescriptor.Name);
                                        results.Add(result);
                                    }
                                    catch (Exception e2)
                                    {
                                        exceptionCount++;
                                        // The arguments are ordered so that the value ({4})
                                        // appears before the exception ({3}) in the message.
                                        result = String.Format(CultureInfo.CurrentCulture,
                                            "{0} {1}:{2} cannot be deserialize from string: {4}, E: {3}",
                                            "!", type.FullName, propertyDescriptor?.Name ?? "(null)", e2, value);
                                        results.Add(result);
                                        if (!showMessageResult.HasValue)
                                            showMessageResult = ShowBadResult(result);
                                    }
                                }
                            }
                        }
                        catch (Exception e2)
                        {
                            // An exception from the property checks or from instance creation
                            // counts once for that property, and the loop then moves on to the
                            // next property.
                            exceptionCount++;
                            string result = String.Format(CultureInfo.CurrentCulture,
                                "{0} {1}:{2} E: {3}", "!", type.FullName,
                                propertyDescriptor?.Name ?? "(null)", e2);
                            results.Add(result);
                            if (!showMessageResult.HasValue)
                                showMessageResult = ShowBadResult(result);
                        }

                        // Choosing No ends the property loop, but the round-trip phase below still
                        // starts and processes one instance before its own check breaks.
                        if (showMessageResult.HasValue && !showMessageResult.Value)
                            break;
                    }

                    // Instances are created again here, so the round trip works on fresh objects
                    // rather than on those used in the property checks.
                    var instanceArray = UnitTestLibWrapper.CreateInstances(type, keyValuePair.Value);
                    if (!instanceArray.Any())
                    {
                        warningCount++;
                        string result;
                        // Obsolete types are marked in the warning text because they often offer
                        // no instance.
                        if (type.GetCustomAttributes(typeof(ObsoleteAttribute), false).Any())
                            result = String.Format(CultureInfo.CurrentCulture, "{0} {1}:{2} E: {3}",
                                ".", type.FullName, "N/A", "[Obsolete] No instance.");
                        else
                            result = String.Format(CultureInfo.CurrentCulture, "{0} {1}:{2} E: {3}",
                                ".", type.FullName, "N/A", "No instance.");
                        results.Add(result);
                        if (!showMessageResult.HasValue)
                            showMessageResult = ShowBadResult(result);
                    }
                    else
                    {
                        foreach (var instance in instanceArray)
                        {
                            try
                            {
                                // A weak clone goes to the adjustment lookup, which may replace it
                                // with tagInstance for saving, while the original instance is kept
                                // untouched for the comparison below.
                                var beforeSaveTestingAdjustment =
                                    TestingManager.GetAfterReadTestingAdjustment(ObjectUtilities.WeakClone(instance), out object tagInstance);
                                // The value is written inside an edit scope, and Complete commits
                                // it so that the read below sees the saved value.
                                using (var modelEditing = modelItem.BeginEdit())
                                {
                                    ComponentModelDesignUtilities.SaveValue(modelItem.Properties["Tag"], tagInstance, null, null);
                                    modelEditing.Complete();
                                }

                                // Reads the Tag value back from the model, after it has passed
                                // through the designer.
                                object actualValue = modelItem.Properties["Tag"].GetModelItem()?.GetCurrentValue();
                                if (beforeSaveTestingAdjustment != null)
                                    actualValue = beforeSaveTestingAdjustment.AdjustAfterRead(actualValue);
                                // Equal values count as a pass and unequal values as Invalid; the
                                // after-read adjustment has already been applied to the read value
                                // when one was registered.
                                if (ObjectUtilities.ValueEquals(instance, actualValue))
                                {
                                    passCount++;
                                    string result = String.Format(CultureInfo.CurrentCulture, "{0} {1}:{2}",
                                        "+", type.FullName, instance);
                                    results.Add(result);
                                }
                                else
                                {
                                    failCount++;
                                    string result = String.Format(CultureInfo.CurrentCulture, "{0} {1}:{2}",
                                        "-", type.FullName, instance);
                                    results.Add(result);
                                    var xaml = XamlServices.Save(instance);
#pragma warning disable S1481
                                    var actualInstance = XamlServices.Parse(xaml);
#pragma warning restore S1481
                                    if (!showMessageResult.HasValue)
                                        showMessageResult = ShowBadResult(result);
                                }
                            }
                            catch (Exception e2)
                            {
                                exceptionCount++;
                                string result = String.Format(CultureInfo.CurrentCulture, "{0} {1}:{2} E: {3}",
                                    "!", type.FullName, instance?.ToString() ?? "(null)", e2);
                                results.Add(result);
                                if (!showMessageResult.HasValue)
                                    showMessageResult = ShowBadResult(result);
                            }

                            // Choosing No stops the instance loop here; the type loop below stops
                            // as well.
                            if (showMessageResult.HasValue && !showMessageResult.Value)
                                break;
                        }
                    }
                }
                catch (Exception e2)
                {
                    // Catches failures outside the per-property and per-instance handlers, such as
                    // an exception from TypeDescriptor.GetProperties, and records one exception
                    // for the whole type.
                    exceptionCount++;
                    string result = String.Format(CultureInfo.CurrentCulture, "{0} {1}:{2} E: {3}",
                        "!", type.FullName, "N/A", e2);
                    results.Add(result);
                    if (!showMessageResult.HasValue)
                        showMessageResult = ShowBadResult(result);
                }

                if (showMessageResult.HasValue && !showMessageResult.Value)
                    break;
            }

            string summary = String.Format(CultureInfo.CurrentCulture,
                "  Passed: {0} Invalid: {1} Exception: {2} Warnings: {3}",
                passCount, failCount, exceptionCount, warningCount);
            // The summary is inserted at index 0 so it heads the list; "Invalid" is the count of
            // round-trip mismatches.
            results.Insert(0, summary);
            ShowResults(String.Format(CultureInfo.CurrentCulture, "Tested: {0}", all ? "all assemblies" : assemblyName), results);
        }

        private static void ShowResults([NotNull] string title, [NotNull] List<string> results)
        {
            var resultsWindow = new ResultsWindow();
            resultsWindow.SetResults(results);
            resultsWindow.Title = title;
            // Show is non-modal, so the handler returns while the window stays open.
            resultsWindow.Show();
        }

        /// <summary>
        /// Maps No to false (stop), Yes to true (stop prompting), and Cancel or a closed box to
        /// null (prompt on the next error).
        /// </summary>
        private static bool? ShowBadResult([NotNull] string result)
        {
            var messageResult = MessageBox.Show(
                result + "\n\nPress Yes to continue without stopping on error.\nPress No to break and watch XAML in designer.\nPress Cancel to continue to next error.",
                "Error during testing serialization to XAML in designer",
                MessageBoxButton.YesNoCancel,
                MessageBoxImage.Error);

            if (messageResult == MessageBoxResult.No)
                return false;
            if (messageResult == MessageBoxResult.Yes)
                return true;
            return null;
        }

        /// <summary>
        /// Accepts only non-abstract, non-generic types that carry a tester attribute for the XAML
        /// serialization tester; the option dictionary is set even when false is returned after the
        /// type record is read.
        /// </summary>
        private static bool IsTypeForTesting([CanBeNull] Type type, [CanBeNull] out StringObjectDictionary optionDictionary)
        {
            // Only if non-generic and non-abstract
            if (type == null || type.IsAbstract || type.IsGenericType)
            {
                optionDictionary = null;
                return false;
            }

            // GetTypeRecord falls back to empty collections when the unit test library cannot be
            // reached, so such types simply fail the attribute check.
            var typeAttributes = UnitTestLibWrapper.GetTypeRecord(type);
            optionDictionary = typeAttributes.OptionDictionary;
            if (typeAttributes.TesterAttributeList != null)
            {
                foreach (var testerAttribute in typeAttributes.TesterAttributeList)
                {
                    if (testerAttribute != null)
                    {
                        // The trailing comma in the prefix matches exactly that type in an
                        // assembly-qualified name, not a longer type name that begins the same
                        // way.
                        if (testerAttribute.TesterTypeName.StartsWith(
                            "BriviNex.UnitTestLib.Testers.XamlSerializationTester,", StringComparison.Ordinal))
                            return true;
                    }
                }
            }
            return false;
        }

        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(this._serializeTestingMenuGroup != null);
        }
    }
}

using System;
using JetBrains.Annotations;
using Microsoft.Windows.Design.Interaction;
using Microsoft.Windows.Design.Model;
using Microsoft.Windows.Design.PropertyEditing;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal.Utilities;
using BriviNex.BaseLib.Presentation.Design.ComponentModel;
using BriviNex.BaseLib.Presentation.Design.LiveBinding;
using BriviNex.BaseLib.Presentation.Design.Utilities;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
namespace BriviNex.BaseLib.Presentation.Design
{
    /// <summary>
    /// Converts a PropertyValue to Online status and provides event handlers to toggle its status later.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    internal class PropertyValueToOnlineDesignConverter : IMultiValueConverter
    {
        // Usage in XAML:
        //    <CheckBox ...
        //        x:Name="ChkOnline">
        //      <CheckBox.IsChecked>
        //        <MultiBinding Converter="{lbwpfd:PropertyValueToOnlineDesignConverter}">
        //          <Binding Path="PropertyValue" RelativeSource="{RelativeSource AncestorType=Microsoft_Windows_Design_PropertyEditing:PropertyValueEditor}"/>
        //          <Binding ElementName="ChkOnline"/>
        //        </MultiBinding>
        //      </CheckBox.IsChecked>
        //    </CheckBox>

        /// <summary>Converts source values to a value for the binding target. The data binding engine calls this method when it propagates the values from source bindings to the binding target.</summary>
        /// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
        /// <param name="values">The array of values that the source bindings in the <see cref="T:System.Windows.Data.MultiBinding" /> produces. The value <see cref="F:System.Windows.DependencyProperty.UnsetValue" /> indicates that the source binding has no value to provide for conversion.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        [CanBeNull]
        public object Convert([CanBeNull] object[] values, [CanBeNull] Type targetType, [CanBeNull] object parameter, [CanBeNull] System.Globalization.CultureInfo culture)
        {
            try
            {
                if (values is null)
                    return false;
                // The second binding must deliver the CheckBox itself; with fewer than two values
                // there is nowhere to attach the toggle handlers, so the box simply reads as
                // unchecked.
                if (values.Length < 2)
                    return false;
                if (!(values[0] is PropertyValue propertyValue))
                {
                    // Null rather than false here, so a binding whose PropertyValue has not
                    // resolved yet leaves the check state undecided instead of forcing it off.
                    return null;
                }
                // The root of the primary selection is the design-time document; it is kept in the
                // Tag so later toggles act on the same document the box was set up for.
                ModelItem modelItems = propertyValue.ParentProperty?.Context?.Items?.GetValue<Selection>()?.PrimarySelection
                    ?.Root;
                object rootObject = modelItems?.GetCurrentValue();
                // Only a FrameworkElement root is supported; any other root type shows the box as
                // unchecked and attaches no handlers.
                if (!(rootObject is FrameworkElement))
                {
                    return false;
                }
                BindingExtender bindingExtender = WpfDesignUtilities.FindInstance(propertyValue) as BindingExtender;
                string extenderName = PresentationComponentModelUtilities.GetObjectName(bindingExtender);
                // Online state is keyed by the extender's name, so an unnamed extender (or a value
                // that is not a BindingExtender) cannot be looked up and reads as offline.
                if (extenderName is null)
                    return false;
                CheckBox checkBox = values[1] as CheckBox;
                // ReSharper disable once PossibleNullReferenceException
                if (!(checkBox is null) && checkBox.Tag is null)
                {
                    // IsChecked is set before Checked/Unchecked are subscribed, so this initial
                    // assignment cannot trigger SetOnline.
                    checkBox.IsChecked = LiveBindingDesignInstances.Current.IsOnline(extenderName);
                    // The Tag carries the extender name, the document root and the primary
                    // selection, all captured now, because the handlers receive only the sender
                    // and must not depend on the selection at the moment of the click.
                    checkBox.Tag = new KeyValuePair<string, KeyValuePair<ModelItem, ModelItem>>(extenderName, new KeyValuePair<ModelItem, ModelItem>(modelItems, propertyValue.ParentProperty?.Context?.Items?.GetValue<Selection>()?.PrimarySelection));
                    checkBox.Checked += CheckBox_Checked;
                    checkBox.Unchecked += CheckBox_Unchecked;
                    // Keeps the box in step when the online state is changed elsewhere; the lambda
                    // captures this box and this name.
                    EventHandler<EventArgs> onlineChanged = (sender, args) => checkBox.IsChecked = LiveBindingDesignInstances.Current.IsOnline(extenderName);
                    LiveBindingDesignInstances.Current.OnlineChanged += onlineChanged;
                    // The static OnlineChanged event would otherwise keep the box alive and keep
                    // updating it after it leaves the visual tree. Checked/Unchecked are not
                    // removed, since they live on the box itself.
                    checkBox.Unloaded += (sender, args) => LiveBindingDesignInstances.Current.OnlineChanged -= onlineChanged;
                }
                return LiveBindingDesignInstances.Current.IsOnline(extenderName);
            }
            catch
            {
            }
            return false;
        }

        /// <summary>Converts a binding target value to the source binding values.</summary>
        /// <returns>An array of values that have been converted from the target value back to the source values.</returns>
        /// <param name="value">The value that the binding target produces.</param>
        /// <param name="targetTypes">The array of types to convert to. The array length indicates the number and types of values that are suggested for the method to return.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        [CanBeNull]
        public object[] ConvertBack([CanBeNull] object value, [CanBeNull] Type[] targetTypes, [CanBeNull] object parameter, [CanBeNull] System.Globalization.CultureInfo culture)
        {
            // The check state is pushed through the event handlers, never back through the
            // binding.
            return DoNothingMultiValueConverter.DoNothing(targetTypes);
        }

        /// <summary>
        /// Event handler for CheckBox.Unchecked event
        /// </summary>
        private void CheckBox_Unchecked([NotNull] object sender, [NotNull] RoutedEventArgs e)
        {
            try
            {
                // Only boxes set up by Convert carry this Tag shape; any other sender is ignored.
                object tag = (sender as CheckBox)?.Tag;
                if (tag is KeyValuePair<string, KeyValuePair<ModelItem, ModelItem>> entry)
                {
                    KeyValuePair<ModelItem, ModelItem> kvPair = entry.Value;
                    {
                        ModelItem modelItems = kvPair.Key;
                        ModelItem primarySelection = kvPair.Value;
                        if (!(modelItems is null))
                        {
                            if (!(entry.Key is null))
                            {
                                // The IsOnline guard makes the handler idempotent, so when the
                                // OnlineChanged callback sets IsChecked to a value already in
                                // effect, it does not call SetOnline again.
                                if (LiveBindingDesignInstances.Current.IsOnline(entry.Key))
                                {
                                    LiveBindingDesignInstances.Current.SetOnline(modelItems, false, entry.Key, primarySelection);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // On failure the shared design state is reset so that a half-applied toggle does
                // not linger.
                ComponentModelDesignInstances.Current.ResetWithouException();
            }
        }

        /// <summary>
        /// Event handler for CheckBox.Checked event
        /// </summary>
        private void CheckBox_Checked([NotNull] object sender, [NotNull] RoutedEventArgs e)
        {
            try
            {
                object tag = (sender as CheckBox)?.Tag;
                if (tag is KeyValuePair<string, KeyValuePair<ModelItem, ModelItem>> entry)
                {
                    KeyValuePair<ModelItem, ModelItem> kvPair = entry.Value;
                    {
                        ModelItem modelItems = kvPair.Key;
                        ModelItem primarySelection = kvPair.Value;
                        if (!(modelItems is null))
                        {
                            if (!(entry.Key is null))
                            {
                                // Mirror of the Unchecked handler: it only goes online when
                                // currently offline.
                                if (!LiveBindingDesignInstances.Current.IsOnline(entry.Key))
                                {
                                    LiveBindingDesignInstances.Current.SetOnline(modelItems, true, entry.Key, primarySelection);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Same recovery as the Unchecked handler.
                ComponentModelDesignInstances.Current.ResetWithouException();
            }
        }
    }
}

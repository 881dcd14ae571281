using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Microsoft.Windows.Design.Interaction;
using BriviNex.BaseLib.Testing;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Presentation.Design
{
	/// <summary>
	/// Multi value converter that sets up a <see cref="UIElement"/> (check box or text block)
	/// according to a <see cref="Microsoft.Windows.Design.Interaction.MenuAction"/>.
	/// </summary>
	/// <seealso cref="System.Windows.Data.IMultiValueConverter" />
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public class MenuActionSetupElementConverter : IMultiValueConverter
	{
		/// <summary>Converts source values to a value for the binding target.</summary>
		/// <param name="values">The array of values that the source bindings in the <see
		///  cref="T:System.Windows.Data.MultiBinding" /> produces. The value <see
		///  cref="F:System.Windows.DependencyProperty.UnsetValue" /> indicates that the source
		///  binding has no value to provide for conversion.</param>
		/// <param name="targetType">The type of the binding target property.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>A converted value.If the method returns null, the valid null value is used.-or-A <see
		///  cref="T:System.Windows.DependencyProperty" />. <see
		///  cref="F:System.Windows.DependencyProperty.UnsetValue" /> indicates that the converter
		///  did not produce a value, and that the binding will use the <see
		///  cref="P:System.Windows.Data.BindingBase.FallbackValue" /> if it is available, or else
		///  will use the default value.-or-A <see cref="T:System.Windows.Data.MultiBinding" />.
		///  <see cref="F:System.Windows.Data.Binding.DoNothing" /> indicates that the binding does
		///  not transfer the value or use the <see cref="P:System.Windows.Data.BindingBase.FallbackValue" />
		///  or the default value.</returns>
		[CanBeNull]
		public object Convert([CanBeNull] object[] values, [CanBeNull] Type targetType,
			[CanBeNull] object parameter, [CanBeNull] CultureInfo culture)
		{
			// With no values array there is nothing to set up, so the binding keeps its current
			// target value.
			if (values == null) return Binding.DoNothing;
			// Index 0 must hold the menu action and index 1 the element to set up, so fewer than
			// two values means there is nothing to do.
			if (values.Length < 2) return Binding.DoNothing;

			// Any failure while setting up the element is reported in debug builds only and
			// otherwise swallowed, so the designer keeps running.
			try
			{
				if (values[0] is MenuAction menuAction)
				{
					if (values[1] is UIElement uiElement)
					{
						// A hidden action keeps its layout slot, because Hidden still reserves
						// space, unlike Collapsed.
						if (!menuAction.Visible)
						{
							uiElement.Visibility = Visibility.Hidden;
						}
						else
						{
							switch (uiElement)
							{
								case CheckBox checkbox:
									checkbox.Content = menuAction.DisplayName ?? menuAction.Name;

									if (menuAction.Enabled)
									{
										// The handler is added on every conversion, so a check box
										// that is converted twice gets the click handler twice.
										checkbox.Click += CheckBox_Click;
									}
									else
									{
										checkbox.Foreground = SystemColors.GrayTextBrush;
									}

									// The click handler reads the action back from Tag, so Tag
									// must hold the action before any click arrives.
									checkbox.Tag = menuAction;

									if (menuAction is NamedObjectMenuAction namedObjectMenuAction)
									{
										// This local function keeps the check box in step when the
										// action's checked state changes outside the check box.
										void CheckedHandler(object sender, EventArgs e)
										{
											checkbox.IsChecked = menuAction.Checked;
										}

										namedObjectMenuAction.CheckedChanged += CheckedHandler;

										// Unsubscribing on Unload stops the action from keeping
										// the check box alive after it leaves the tree.
										checkbox.Unloaded += (sender, e) =>
											namedObjectMenuAction.CheckedChanged -= CheckedHandler;
									}

									break;

								case TextBlock textBlock:
									textBlock.Text = menuAction.DisplayName ?? menuAction.Name;

									textBlock.Foreground = menuAction.Enabled
										? SystemColors.HighlightBrush
										: SystemColors.GrayTextBrush;
									if (TextDecorations.Underline is not null) // Always true...but changed to prevent CA1416.
									{
										// The null-conditional skips the underline when the text
										// block has no decoration collection.
										textBlock.TextDecorations?.Add(TextDecorations.Underline);
									}
									if (menuAction.Enabled)
									{
										// Only enabled actions get the click handler and hand
										// cursor, so disabled links show as gray, underlined text
										// that does nothing.
										textBlock.MouseDown += TextBlock_MouseDown;
										textBlock.Cursor = Cursors.Hand;
									}

									// TextBlock_MouseDown finds the action through Tag.
									textBlock.Tag = menuAction;
									break;
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				Debug.Fail(exception.Message);
			}

			// The element is set up in place, so the binding target itself is never given a new
			// value.
			return Binding.DoNothing;
		}

		/// <summary>Converts a binding target value to the source binding values.</summary>
		/// <param name="value">The value that the binding target produces.</param>
		/// <param name="targetTypes">The array of types to convert to. The array length indicates
		///  the number and types of values that are suggested for the method to return.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>An array of values that have been converted from the target value back to the
		///  source values.</returns>
		[CanBeNull]
		public object[] ConvertBack([CanBeNull] object value, [CanBeNull] Type[] targetTypes,
			[CanBeNull] object parameter, [CanBeNull] CultureInfo culture)
		{
			// Every returned slot is DoNothing, so no source value is ever written back.
			if (targetTypes == null) return null;

			int length = targetTypes.Length;
			var result = new object[length];
			for (int i = 0; i < length; i++)
			{
				result[i] = Binding.DoNothing;
			}

			return result;
		}

		/// <summary>
		/// Any mouse button runs the action's command with a null parameter.
		/// </summary>
		private static void TextBlock_MouseDown([NotNull] object sender, [NotNull] MouseButtonEventArgs e)
		{
			(((sender as TextBlock)?.Tag as MenuAction)?.Command)?.Execute(null);
		}

		private static void CheckBox_Click([NotNull] object sender, [NotNull] RoutedEventArgs e)
		{
			if (sender is CheckBox checkbox)
			{
				// The action's Checked is set to the inverse of IsChecked, with an indeterminate
				// state counting as false. The command runs after that.
				if (checkbox.Tag is MenuAction menuAction)
				{
					// Set the checked status of the menu action according to the current state
					// of the checkbox.
					menuAction.Checked = !checkbox.IsChecked ?? false;

					// Execute the command, which actually performs the action.
					menuAction.Command?.Execute(null);
				}
			}
		}
	}
}

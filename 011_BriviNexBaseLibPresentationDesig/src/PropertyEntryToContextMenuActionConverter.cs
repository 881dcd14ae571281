using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Data;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Interaction;
using Microsoft.Windows.Design.Model;
using Microsoft.Windows.Design.PropertyEditing;
using BriviNex.BaseLib.Presentation.Design.Extensions;
using BriviNex.BaseLib.Presentation.Design.LiveBinding;
using BriviNex.BaseLib.Presentation.Design.Utilities;
using BriviNex.BaseLib.Testing;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Presentation.Design
{
	/// <summary>
	/// <see cref="PropertyEntry"/> to <see cref="MenuAction"/> converter.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	internal class PropertyEntryToContextMenuActionConverter : IValueConverter
	{
		#region IValueConverter Members

		/// <summary>Converts a value.</summary>
		public object Convert(object value, [CanBeNull] Type targetType, object parameter, [CanBeNull] CultureInfo culture)
		{
			try
			{
				var propertyEntry = value as PropertyEntry;
				// When the entry sits under a parent property, the parent's model item becomes the
				// selection instead of the designer's current selection.
				var modelItem = propertyEntry?.ParentValue?.GetModelProperty()?.GetModelItem();
				Selection selection;
				EditingContext? context;
				if (modelItem == null)
				{
					context = propertyEntry?.Context;
					selection = context?.Items?.GetValue<Selection>();
				}
				else
				{
					selection = new Selection(modelItem);
					// A new context wraps the entry's context around the parent item, so menu
					// providers only see that item.
					context = new SelectionEditingContext(propertyEntry!.Context, selection);
				}

				// Without a primary selection there are no menu items to build, so the method
				// returns null.
				if (selection?.PrimarySelection != null && context is not null)
				{
					Collection<MenuAction>? collection = null;
					// The provider is disposed after use, so the actions must be copied out of it
					// first.
					using (var provider = new BindingContextMenuProvider())
					{
						provider.Update(context);

						if (provider.Items != null)
						{
							// Nested groups are flattened into one list of visible actions.
							collection = ConvertMenuToMenuAction(provider.Items);
						}
					}

					return collection;
				}
			}
			catch (Exception exception)
			{
				Debug.Fail(exception.Message);
			}

			return null;
		}

		/// <summary>Converts a binding target value to the source binding values.</summary>
		/// <param name="value">The value that the binding target produces.</param>
		/// <param name="targetType">The type to convert to.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
		public object ConvertBack(object value, [CanBeNull] Type targetType, object parameter, [CanBeNull] CultureInfo culture)
		{
			return Binding.DoNothing;
		}

		#endregion

		/// <summary>
		/// Recursion follows nested MenuGroups. Hidden actions and null entries are dropped, and
		/// the order is kept.
		/// </summary>
		[NotNull]
		private ObservableCollection<MenuAction> ConvertMenuToMenuAction([NotNull] ObservableCollection<MenuBase> items)
		{
			var result = new ObservableCollection<MenuAction>();

			foreach (MenuBase item in items)
			{
				if (item == null) continue;
				switch (item)
				{
					case MenuAction menuAction:
					{
						if (menuAction.Visible)
						{
							result.Add(menuAction);
						}

						break;
					}

					case MenuGroup menuGroup:
					{
						if (menuGroup.Items != null)
						{
							foreach (MenuAction group in ConvertMenuToMenuAction(menuGroup.Items))
							{
								result.Add(group);
							}
						}

						break;
					}
				}
			}

			return result;
		}
	}
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using System.Xaml;
using JetBrains.Annotations;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design.Model;
using Microsoft.Windows.Design.PropertyEditing;
using Microsoft.Windows.Design.Services;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Extensions.Internal;
using BriviNex.BaseLib.Forms.Common;
using BriviNex.BaseLib.Presentation.ComponentModel;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal;
using BriviNex.BaseLib.Presentation.Design.ComponentModel;
using BriviNex.BaseLib.Presentation.Design.Extensions;
using BriviNex.BaseLib.Presentation.Design.Utilities;
using BriviNex.BaseLib.Presentation.PropertyGridControl;
using BriviNex.BaseLib.Presentation.PropertyGridControl.ComponentModel;

namespace BriviNex.BaseLib.Presentation.Design
{
	// Cannot be abstract, or VS will not use this editor
	// It will use the default editor instead.
	[UsedImplicitly]
	internal class NamedValueCollectionEditor : Microsoft.Windows.Design.PropertyEditing.DialogPropertyValueEditor
	{

		#region Private Data

		[NotNull]
		private readonly EditorResources _editorResources = new EditorResources();

		#endregion

		#region Private Properties

		#endregion

		#region Constructor

		public NamedValueCollectionEditor()
		{
			// The template is looked up by key, and a missing key leaves InlineEditorTemplate null
			// because of the "as" cast.
			InlineEditorTemplate = _editorResources["NamedValueCollectionEditorTemplate"] as System.Windows.DataTemplate;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// The default accepts everything. Returning false makes EditNamedValueCollection reopen
		/// the dialog with the same objects until they pass or the user cancels.
		/// </summary>
		public virtual bool ValidateObjectsBeforeSave([NotNull] IEnumerable<object> objects)
		{
			return true;
		}

		#endregion

		#region Protected Methods

		#endregion

		#region Protected Properties

		#endregion

		#region IPropertyValueEditor Members

		/// <summary>
		/// Every failure, including the InvalidOperationExceptions thrown below, ends in an
		/// ExceptionBox here and never reaches the designer.
		/// </summary>
		public override void ShowDialog([CanBeNull] PropertyValue propertyValue, [CanBeNull] System.Windows.IInputElement commandSource)
		{
			try
			{
				InternalShowDialog(
					propertyValue,
					commandSource,
					ValidateObjectsBeforeSave);
			}
			catch (Exception exception)
			{
				ExceptionBox.Show(
					exception
					);
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Returns silently on a null propertyValue. Every other missing piece of context throws
		/// InvalidOperationException.
		/// </summary>
		private static void InternalShowDialog(
			[CanBeNull] PropertyValue propertyValue,
			[CanBeNull] System.Windows.IInputElement commandSource,
			[CanBeNull] Func<IEnumerable<object>, bool> validateObjectsBeforeSave)
		{
			if (propertyValue == null)
				return;

			// Get anyModelItem.
			var anyModelItem = propertyValue.GetPrimarySelection();
			if (anyModelItem == null)
				throw new InvalidOperationException(Resource1.NamedValueCollectionEditor_PrimarySelectionNotFoundText);

			// Check property value.
			var propertyModel = propertyValue.GetModelProperty();
			if (propertyModel?.Collection == null)
				throw new InvalidOperationException(Resource1.NamedValueCollectionEditor_ModelPropertyCollectionNotFoundText);

			// Let's ensure that the RootElement has been instantiated, so that
			// we do not have to deal with it later.
			// This should be indicated by the model item by some metada in the future,
			// so that we can require the user not to instantiate it.
			if (anyModelItem.Root?.GetCurrentValue() as System.Windows.FrameworkElement == null)
				throw new InvalidOperationException(Resource1.RootElementNotFoundText);

			// The runtime type of an existing value wins over the declared property type, so a
			// derived collection keeps its own content property.
			var propertyType = propertyValue.Value?.GetType() ?? propertyModel.PropertyType;

			// Create new value if does not exist.
			bool newValueWasCreated = false;

			// properties of the edited collection
			var properties = propertyModel as ModelProperty;
			Attribute[] attributes = null;
			string name = null;
			object instance = null;

			if (propertyType != null)
			{
				// typeof(IEnumerable<>) is an open generic and no concrete type is assignable to
				// it. Only the non-generic IEnumerable test decides this branch.
				if (!typeof(IEnumerable<>).IsAssignableFrom(propertyType) &&
					!typeof(IEnumerable).IsAssignableFrom(propertyType))
				{
					// Standard editor for collection properties cannot be used, because of unavailability
					// of System.Windows.Design.PropertyDescriptor. Instead, we obtain the parameters here.
					var contentPropertyName = propertyType.GetCustomAttributeOnNearestLevel<ContentPropertyAttribute>(true)?.Name;
					if (contentPropertyName != null)
					{
						if (propertyValue.Value == null)
						{
							// Creating the value needs its own committed scope, so that the model
							// holds an instance before its content property is looked up below.
							using (var scope = anyModelItem.BeginEdit(
								Resource1.NamedValueCollectionEditor_EditingScopeDescription_CreateValueInContentPropertyText))
							{
								propertyValue.Value = TypeDescriptor.CreateInstance(
									null,
									propertyType,
									new Type[] { },
									new object[] { });
								scope?.Update();
								scope?.Complete();
							}

							// This flag lets the caller remove the created value again if the user
							// leaves the content empty.
							newValueWasCreated = true;
						}

						instance = propertyValue.Value;
						attributes = WpfVSxxxxDesignUtilities.GetAttributesPropertyValueOfProperty(propertyValue.ParentProperty, contentPropertyName);
						properties = propertyModel.Value?.Properties?.Find(contentPropertyName);
						name = contentPropertyName;
					}
				}
				else
				{
					attributes = WpfVSxxxxDesignUtilities.GetAttributesPropertyValueAsArray(propertyValue.ParentProperty);
					name = propertyValue.ParentProperty?.PropertyName;
					instance = WpfDesignUtilities.FindInstance(propertyValue);                
				}
				// Both branches must yield a model property with a collection and a live instance.
				// A non-enumerable type without ContentPropertyAttribute fails here.
				if ((properties?.Collection == null) || (instance == null))
					throw new InvalidOperationException(Resource1.NamedValueCollectionEditor_FailedtoObtainInformationText);

				EditNamedValueCollection(
					anyModelItem,
					propertyType,
					properties,
					instance,
					name,
					attributes,
					validateObjectsBeforeSave
					);

				// Delete value if it was just created by this Editor
				if (newValueWasCreated && (properties.Collection.Count == 0))
					propertyValue.Value = null;
			}
		}

		/// <summary>
		/// The collection is rewritten from scratch: it is cleared, then filled with the dialog
		/// result in dialog order, and extender properties are rebuilt, all inside one edit scope.
		/// </summary>
		[UsedImplicitly]
		internal static void EditNamedValueCollection(
			[NotNull] ModelItem anyModelItem,
			[NotNull] Type propertyType,
			[NotNull] ModelProperty collectionModelProperty,
			[NotNull] object instance,
			[CanBeNull] string collectionPropertyName,
			[CanBeNull] Attribute[] attributes,
			[CanBeNull] Func<IEnumerable<object>, bool> validateObjectsBeforeClose)
		{
			// Get ModelService.

			var modelService = anyModelItem.Context?.Services?.GetService<ModelService>();
			if (modelService == null)
				throw new InvalidOperationException(Resource1.NamedValueCollectionEditor_ModelServiceNotFoundText);

			// Get RootElement.

			var rootElement = modelService.Root;
			// Let's ensure that the RootElement has been instantiated, so that
			// we do not have to deal with it later.
			// This should be indicated by the model item by some metada in the future,
			// so that we can require the user not to instantiate it.
			if (rootElement?.GetCurrentValue() == null)
				throw new InvalidOperationException(Resource1.RootElementNotFoundText);

			// Check collection property.

			if (collectionModelProperty.Collection == null)
				throw new InvalidOperationException(Resource1.NamedValueCollectionEditor_CollectionModelPropertyDoesNotCcontainCollectionText);

			// Check instance.

			if (instance == null)
				throw new InvalidOperationException(Resource1.NamedValueCollectionEditor_InstanceNotFound);
			
			// Get path of the collection item in the model.
			var collectionModelItemPath = collectionModelProperty.GetPath();

			// Project name.
			string projectName = WpfVSxxxxDesignUtilities.FindProjectName(anyModelItem);

			try
			{
				DesignerHost designerHost;
				List<IComponent> currentComponents;
				Dictionary<object, object> references;
				ModelProperty extensionsModelProperty;
				// PrepareForEditing fills the designer host, the current components, the reference
				// map and the extensions property. The finally block always resets that state
				// again.
				ComponentModelDesignInstances.Current.PrepareForEditing(rootElement, collectionModelProperty, out designerHost, out currentComponents, out references, out extensionsModelProperty);


				// Create editor.

				var editor = new NewItemTypesCollectionEditor(
					collectionModelProperty.PropertyType ?? typeof(Collection<object>),
					Drawing.SizeFactors.Large
					);
				// Removing an item in the dialog also takes its component out of the designer
				// host, so it does not get its extenders saved below.
				editor.InstanceRemoved +=
					(sender, e) =>
					{
						// Clean up stuff that might be initialized inside a NamedValue via InitializeFromObjectHandler.
						var component = e?.Instance as IComponent;
						if (component != null)
							designerHost.Remove(component);
					};
				editor.ItemPresentation = new ComponentPresentation();

				// Create PropertyDescriptor to get proper editor and converter.

				PropertyDescriptor propertyDescriptor = null;
				if (!string.IsNullOrEmpty(collectionPropertyName))
				{
					// The descriptor is null if the instance has no property by that name. The
					// type descriptor context then runs without one.
					propertyDescriptor = TypeDescriptor.GetProperties(instance)[collectionPropertyName];
				}

				// Wrap the descriptor so that it provides the proper Attributes,
				// if some where specified as a parameter.
				if (attributes != null && propertyDescriptor != null)
				{
					propertyDescriptor = new AttributedPropertyDescriptor(propertyDescriptor, attributes);
				}

				// In case the the VSDesigner was used, set Project by means of a project context service in the host.
				// See http://msdn.microsoft.com/en-us/library/ms400653(v=vs.80).aspx for ProjectService.
				// Also, we could do similar thing with serialization service: http://msdn.microsoft.com/en-us/library/ms401451(v=vs.80).aspx
				if (projectName != null)
				{
					designerHost.AddService(typeof(ProjectService), new ProjectService(projectName));
				}

				// Create TypeResolutionService so that the user can search for types.
				var typeResolutionService = new TypeResolutionService();
				designerHost.AddService(typeof(ITypeResolutionService), typeResolutionService);

				// Create UIService.

				designerHost.AddService(typeof(System.Windows.Forms.Design.IUIService), UIService.Current);

				// Create type descriptor context.

				var typeDescriptorContext = new EditorTypeDescriptorContext(
					propertyDescriptor,
					null,
					null,
					designerHost);

				// Create editor service provider.

				var editorServiceProvider = new EditorServiceProvider(
					new WindowsFormsEditorService()
					);

				// Edit the value.

				// Handle removal of components.
				designerHost.ComponentRemoved += DesignerHost_ComponentRemoved;
				
				// First round - we need to get the EditValue result.
				var result = editor.EditValue(typeDescriptorContext, editorServiceProvider, currentComponents) as IEnumerable<object>;
				// The result is materialized once, so validation and saving see the same items and
				// later editing rounds start from them.
				var newInstances = result?.ToArray();

				// Edit the values until Cancel is pressed or the values are valid.
				while (!editor.ChangesCanceled)
				{
					// Is validation enabled?
					if (validateObjectsBeforeClose == null)
					{
						break;
					}

					// Validate the edited objects.
					if (validateObjectsBeforeClose(newInstances))
					{
						break;
					}

					// Start another editing round.
					result = editor.EditValue(typeDescriptorContext, editorServiceProvider, newInstances) as IEnumerable<object>;
					newInstances = result?.ToArray();
				}

				// Stop handling removal of components.
				designerHost.ComponentRemoved -= DesignerHost_ComponentRemoved;
				
				// Unblock the instance trackers so that no MLBC warning appear.
				ComponentModelDesignInstances.Current.Reset();

				// Now save the collection to the properties.

				if (!editor.ChangesCanceled && (newInstances != null))
				{
					var extenderExtensions = new ComponentExtensionCollection();
					
					// If the value protecting the value tracker has changed, we have to re-obtain
					// required values, otherwise we would obtain tracker value.

					// Find the root element again.
					var newModelService = anyModelItem.Context.Services.GetService<ModelService>();
					if (newModelService == null)
						throw new InvalidOperationException(Resource1.NamedValueCollectionEditor_ModelServiceNotFoundText);
					var newRootElement = newModelService.Root;
					if (newRootElement == null)
						throw new InvalidOperationException(Resource1.RootElementNotFoundText);
					if (rootElement !=  newRootElement)
					{
						// We will need to relocate the collectionModelProperty, because the old one belong to an old obsolete model.

						collectionModelProperty = newRootElement.FindModelProperty(collectionModelItemPath);
						if (collectionModelProperty?.Collection == null)
							throw new InvalidOperationException(Resource1.NamedValueCollectionEditor_VerifyBaseLibReferenceText);

						// The extensionsModelProperty needs to be obtained from the new model as well.
						extensionsModelProperty = ComponentModelDesignUtilities.GetExtensionsModelProperty(collectionModelProperty);
					}

					if (collectionModelProperty.Collection == null)
						throw new InvalidOperationException(Resource1.NamedValueCollectionEditor_CollectionModelPropertyDoesNotCcontainCollectionText);

					var collectionModelItem = collectionModelProperty.Parent;
					if (collectionModelItem == null)
						throw new InvalidOperationException(Resource1.NamedValueCollectionEditor_CollectionModelItemNotFoundText);

					// Start editing scope.

					using (var scope = collectionModelItem.BeginEdit())
					{
						var usedComponentNames = new List<string>();

						// Clear the collection so that no old stuff is present in it.

						collectionModelProperty.Collection.Clear();

						// New components may be added at the end (from NewComponents).
						var presentationContext = new PresentationContext()
						{
							RootObjectProvider = new RootObjectProvider(newRootElement.GetCurrentValue()),
							IsValid = true
						};

						foreach (object value in newInstances)
						{
							// Map entries that point to a saved value are dropped, so only
							// abandoned values are disposed at the end.
							var keysOfEditedReferences =
								(from keyPair in references
								where (keyPair.Value == value)
								select keyPair.Key).ToList();

							if (keysOfEditedReferences.Any())
							{
								// Remove them, because these references have expired.
								references.RemoveRange(keysOfEditedReferences);
							}

							var namedValue = value as NamedValue;
							var component = value as IComponent;
							if (namedValue != null)
							{
								ComponentModelDesignUtilities.SaveValue(
									collectionModelProperty.Collection,
									namedValue.Value,
									namedValue.Name,
									presentationContext);
								usedComponentNames.TryAddNew(namedValue.Name);
								// The NamedValue wrapper is disposed right after its Value is
								// saved, so it must not be used again after this loop.
								namedValue.Dispose();
							}
							else
							{
								var componentName = component?.Site?.Name;
								ComponentModelDesignUtilities.SaveValue(
									collectionModelProperty.Collection,
									value,
									componentName,
									presentationContext);
									
								if (!string.IsNullOrEmpty(componentName))
									usedComponentNames.TryAddNew(componentName);
							}

							if (component != null)
							{
								extenderExtensions.AddRange(ComponentModelDesignUtilities.GetExtenderExtensions(component, true));
							}
						}


						// Extenders of components that belong to elements elsewhere in the
						// document are saved on the element itself. Their names are marked used so
						// the next loop skips them.
						foreach (var contentedModelItem in newRootElement.GetAllContentedModelItems())
						{
							IComponent component = null;

							// Try known value.

							object value = contentedModelItem.GetCurrentValue();
							if (value != null)
							{
								component = designerHost.Components.FindComponentWithElement(value);
							}

							var name = contentedModelItem.Name;
							if (!string.IsNullOrEmpty(name))
							{
								usedComponentNames.TryAddNew(name);
							}

							if (component == null)
							{
								string componentName = contentedModelItem.Name;
								if (componentName != null)
								{
									component = designerHost.Components.FindComponentByName(componentName);
								}
							}

							if (component != null)
							{
								var extenders = ComponentModelDesignUtilities.GetExtenderExtensions(component, true);
								ComponentModelDesignUtilities.SaveElementExtensions(
									contentedModelItem,
									extenders);
							}
						}
						
						// Only components not yet claimed by name have their extenders gathered
						// into the shared extensions property. Unnamed components are never
						// gathered.
						foreach (IComponent component in designerHost.Components)
						{
							string componentName = component.Site?.Name;	// Sometimes the component doesn't have a Site - a bug in component editor, perhaps
							if (!string.IsNullOrEmpty(componentName) && !usedComponentNames.Contains(componentName))
							{
								extenderExtensions.AddRange(ComponentModelDesignUtilities.GetExtenderExtensions(component, true));
							}
						}

						// Update reference::ComponentModelItem.

						if (extenderExtensions.Any())
						{
							// With extenders to store but no place to keep them, the exception
							// aborts the scope and the collection is not changed.
							if (extensionsModelProperty != null)
							{
								ComponentModelDesignUtilities.SaveComponentExtensions(extensionsModelProperty, extenderExtensions);
							}
							else
							{
								throw new InvalidOperationException(Resource1.NamedValueCollectionEditor_CannotSaveExtenderPropertiesText);
							}
						}
						else if (extensionsModelProperty != null)
						{
							// With nothing to store, the stale extensions value is cleared so that
							// removed components leave no entries behind.
							extensionsModelProperty.ClearValue();
						}

						scope.Complete();
					}
				}
				
				newInstances = null;
				
				// Dispose the old references
				foreach (object oldValue in references.Values)
				{
					(oldValue as IDisposable)?.Dispose();
				}
				// Only references still in the map are disposed: those whose values were not saved
				// back into the collection.
				references.Clear();
			}
			finally
			{
				ComponentModelDesignInstances.Current.UnblockAndReset(); // Clear all design-time instances (if not cleared already)
			}
		}
		
		private static void DesignerHost_ComponentRemoved([NotNull] object sender, [NotNull] System.ComponentModel.Design.ComponentEventArgs e)
		{
			var designerHost = sender as DesignerHost;
			if (designerHost?.Components == null)
				return;

			if ((e.Component == null))
				return;

			// Reference equality, so a component whose Equals is overridden still matches only
			// itself when references to it are reset.
			var referenceDictionary = new Dictionary<object, object>(ReferenceEqualityComparer<object>.Instance) {{e.Component, null}};
			foreach (object component in designerHost.Components)
			{
				if (component is BriviNex.BaseLib.Presentation.ComponentModel.Internal.INamedReference)
				{
					// Never set NamedReference.Component to null.
					// NamedReferences only contain a component that makes sense after evaluation.
					// We do not have any clue what to set it to, and it's ModelItem is not accessible
					// from here anyway, so we cannot set the value (like NamedReferenceExtensions.
					// ResetReferenceBehaviorHandler does).
					continue;
				}
				// References to the removed component are reset on every other component in the
				// host.
				PresentationAdjustmentUtilities.AdjustObject(component, PropertyBehaviors.ResetReference, null, referenceDictionary);
			}
		}

		[UsedImplicitly]
		private void ObjectInvariant()
		{
		}

		#endregion

	}
}

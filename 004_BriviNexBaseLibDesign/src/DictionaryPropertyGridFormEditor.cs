namespace BriviNex.BaseLib.Design
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.ComponentModel;
    using BriviNex.BaseLib.Diagnostics;
    using BriviNex.BaseLib.Drawing;

    /// <summary>
    /// Implements a generic form editor with grid. Handles <see cref="IDictionary"/>.
    /// </summary>
    public class DictionaryPropertyGridFormEditor : PropertyGridFormEditor
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DictionaryPropertyGridFormEditor()
        {
            // Both defaults may be replaced at edit time by a CollectionEditorParametersAttribute.
            FormTitle = "Dictionary Editor";
            SizeFactor = SizeFactors.Large;
        }

        /// <summary>
        /// Edits the specified object's value using the editor style indicated by the GetEditStyle method.
        /// </summary>
        /// <param name="context">
        /// An ITypeDescriptorContext that can be used to gain additional context information.
        /// </param>
        /// <param name="provider">
        /// An IServiceProvider that this editor can use to obtain services.
        /// </param>
        /// <param name="value">
        /// The object to edit.
        /// </param>
        /// <returns>
        /// The new value of the object. If the value of the object has not changed, this should return the same
        /// object it was passed.
        /// </returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Parameters must be read before the base builds the form, because the form takes
            // FormTitle and SizeFactor when it is created. Values set here stay on the editor
            // instance, so a later edit without the attribute keeps them.
            RetrieveEditorParameters(context, value);

            return base.EditValue(context, provider, value);
        }

        /// <summary>
        /// Finds the editor parameters.
        /// </summary>
        /// <param name="propertyDescriptor">
        /// The property descriptor the item is associated with.
        /// </param>
        /// <param name="value">
        /// Other information for help.
        /// </param>
        [CanBeNull]
        private static CollectionEditorParametersAttribute GetCollectionEditorParametersAttribute(
            [CanBeNull] MemberDescriptor propertyDescriptor, [CanBeNull] object value)
        {
            // An attribute on the property takes precedence over one on the value's type.
            if (propertyDescriptor != null)
            {
                var attribute = (CollectionEditorParametersAttribute)
                    propertyDescriptor.Attributes[typeof(CollectionEditorParametersAttribute)];
                if (attribute != null)
                    return attribute;
            }

            // Then try the type of the value
            if (value != null)
            {
                Type valueType = value.GetType();
                CollectionEditorParametersAttribute attribute = null;
                // With inherit set to true, an attribute on a base class of the value's type also
                // counts. If several are found, the first is used.
                var attrArray = valueType.GetCustomAttributes(typeof(CollectionEditorParametersAttribute), true);
                if (attrArray.Length > 0)
                    attribute = (CollectionEditorParametersAttribute)attrArray[0];
                if (attribute != null)
                    return attribute;
            }

            return null;
        }

        /// <summary>
        /// Gets the object to be displayed in the grid (the editor).
        /// </summary>
        /// <param name="dictionary">
        /// Value.
        /// </param>
        [NotNull]
        protected virtual DictionaryPropertyGridAdapter GetDictionaryPropertyGridAdapter([NotNull] IDictionary dictionary)
        {
            Always.RequiresNotNull(dictionary, nameof(dictionary));

            // Overrides can adjust the adapter; the read-only viewer sets ReadOnly on it.
            return new DictionaryPropertyGridAdapter(dictionary);
        }

        /// <summary>
        /// Gets the object to be displayed in the grid (the editor).
        /// </summary>
        /// <param name="value">
        /// Value.
        /// </param>
        [CanBeNull]
        protected override object GetGridObject(object value)
        {
            // A value that is not an IDictionary gives null, so the base returns the value without
            // showing a form.
            if (value is IDictionary dictionary)
                return GetDictionaryPropertyGridAdapter(dictionary);

            return null;
        }

        /// <summary>
        /// Retrieves editor parameters and stores them in the instance.
        /// </summary>
        /// <param name="context">
        /// The <see cref="ITypeDescriptorContext"/> the <see cref="UITypeEditor.EditValue"/> method.
        /// </param>
        /// <param name="value">
        /// The object to edit.
        /// </param>
        private void RetrieveEditorParameters([CanBeNull] ITypeDescriptorContext context, [CanBeNull] object value)
        {
            // Get the parameters attribute
            var attribute = GetCollectionEditorParametersAttribute(context?.PropertyDescriptor, value);

            if (attribute != null)
            {
                // A size factor name that SizeFactors.Find does not know leaves the current
                // SizeFactor unchanged.
                if (attribute.SizeFactorName != null)
                    if (SizeFactors.Find(attribute.SizeFactorName, out SizeF newFormSizeFactor))
                        SizeFactor = newFormSizeFactor;

                // A null Title keeps the current FormTitle.
                if (attribute.Title != null)
                    FormTitle = attribute.Title;
            }
        }
    }
}

namespace BriviNex.BaseLib.Design
{
    using System;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.ComponentModel;
    using System.Security;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Diagnostics;
    using BriviNex.BaseLib.Drawing.Design;
    using BriviNex.BaseLib.Forms.Common;
    using BriviNex.BaseLib.Testing;

    /// <summary>
    /// Implements an editor with an embedded user control suitable for editing of time in milliseconds.
    /// </summary>
    /// <remarks>
    /// <para>
    /// It is possible to specify properties of the embedded <see cref="TimeSpanInput"/>
    /// and its behavior using <see cref="MillisecondsEditorParametersAttribute"/>.
    /// </para>
    /// </remarks>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class MillisecondsDoubleEditor : UITypeEditor
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MillisecondsDoubleEditor()
        {
            // False rather than null, so values are always treated as double. With null, the type
            // would be taken from the first edited value.
            IsInt32 = false;
        }

        /// <summary>
        /// Edits the given value using the editor style provided by <see cref="CommonUITypeEditor.GetEditStyle"/>.
        /// </summary>
        /// <param name="context">
        /// A <see cref="ITypeDescriptorContext"/> that can be used to gain additional context information.
        /// </param>
        /// <param name="provider">
        /// A <see cref="IServiceProvider"/> that this editor can use to obtain services.
        /// </param>
        /// <param name="value">
        /// The object value to edit.
        /// </param>
        /// <returns>
        /// The new value of the object. If the old value is left unchanged, the value returned should be the same
        /// instance as was passed in.
        /// </returns>
        [SecuritySafeCritical]
        public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without what the drop-down needs, the edit falls back to UITypeEditor.EditValue,
            // which returns the value unchanged.
            if ((context == null) || (context.Instance == null) || (provider == null) || (value == null))
            {
                return base.EditValue(context, provider, value);
            }

            var editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (editorService == null)
            {
                return base.EditValue(context, provider, value);
            }

            using (var timeSpanInput = new TimeSpanInput())
            {
                // Since we are a dropdown, we can adjust our minimum size to at least the width of the parent editor
                timeSpanInput.AutoMinimumSize = new Size(GetValueColumnWidth(editorService), timeSpanInput.AutoMinimumSize.Height);

                // Check if int - for new instances
                if (!IsInt32.HasValue)
                    IsInt32 = value is int;
                bool isInt32 = IsInt32.Value;

                // Between BeginInit and EndInit the limits and the value are set as one batch.
                timeSpanInput.BeginInit();

                // Special treatment of int
                if (isInt32)
                {
                    // The int defaults are set before InitializeTimeSpanInput, so attribute values
                    // applied there override them.
                    timeSpanInput.LastUnitDecimalPlaces = 0;
                    timeSpanInput.MaxValue = int.MaxValue;
                }
                InitializeTimeSpanInput(context, timeSpanInput);
                if (isInt32)
                {
                    // The unboxing casts need exactly an int or a double respectively. A boxed
                    // float, for example, throws InvalidCastException in the double path.
                    timeSpanInput.Int32Value = (int)value;
                }
                else
                {
                    timeSpanInput.DoubleValue = (double)value;
                }

                timeSpanInput.EndInit();

                // DropDownControl blocks until the drop-down closes.
                editorService.DropDownControl(timeSpanInput);

                // Escape discards the edit and keeps the original value.
                if (timeSpanInput.EscapePressed)
                    return value;

                // The result is boxed back to the same type that was passed in.
                return isInt32 ? (object)timeSpanInput.Int32Value : (object)timeSpanInput.DoubleValue;
            }
        }

        /// <summary>
        /// Gets the editor style used by the
        /// <see cref="UITypeEditor.EditValue(ITypeDescriptorContext,IServiceProvider,Object)"/> method.
        /// </summary>
        /// <param name="context">
        /// A <see cref="ITypeDescriptorContext"/> that can be used to gain additional context information.
        /// </param>
        /// <returns>
        /// A <see cref="UITypeEditorEditStyle"/> value that indicates the style of editor used by
        /// the <see cref="UITypeEditor.EditValue(ITypeDescriptorContext,IServiceProvider,Object)"/> method. If the <see cref="UITypeEditor"/> does not support
        /// this method, then GetEditStyle will return None.
        /// </returns>
        [SecuritySafeCritical]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Initializes the time span input.
        /// </summary>
        /// <param name="context">
        /// Editor context.
        /// </param>
        /// <param name="timeSpanInput">
        /// Time span input.
        /// </param>
        /// <remarks>
        /// <para>
        /// If needed, the descendants of this editor can override this method in order to customize the input
        /// control. In such a case, it is recommended to call the base implementation when finished with your code.
        /// </para>
        /// </remarks>
        protected virtual void InitializeTimeSpanInput(
            [NotNull] ITypeDescriptorContext context,
            [NotNull] TimeSpanInput timeSpanInput)
        {
            // Validate arguments
            Always.RequiresNotNull(context, nameof(context));
            Always.RequiresNotNull(timeSpanInput, nameof(timeSpanInput));

            MemberDescriptor propertyDescriptor = context.PropertyDescriptor;
            // Without a property descriptor no attribute can be found, and the control keeps its
            // defaults.
            if (propertyDescriptor == null)
                return;
            MillisecondsEditorParametersAttribute millisecondsEditorParametersAttribute =
                MillisecondsEditorParametersAttribute.FindMillisecondsEditorParametersAttribute(propertyDescriptor);
            if (millisecondsEditorParametersAttribute != null)
            {
                timeSpanInput.UpDownsToDisplay = millisecondsEditorParametersAttribute.UpDownsToDisplay;
                timeSpanInput.TextBoxesToDisplay = millisecondsEditorParametersAttribute.TextBoxesToDisplay;
                timeSpanInput.MinValue = millisecondsEditorParametersAttribute.MinValue;
                timeSpanInput.MaxValue = millisecondsEditorParametersAttribute.MaxValue;
                timeSpanInput.LastUnitDecimalPlaces = millisecondsEditorParametersAttribute.LastUnitDecimalPlaces;
                timeSpanInput.AllowDisabling = millisecondsEditorParametersAttribute.AllowDisabling;
                // DisabledValue is applied only when disabling is allowed; otherwise the
                // attribute's value is ignored.
                if (millisecondsEditorParametersAttribute.AllowDisabling)
                    timeSpanInput.DisabledValue = millisecondsEditorParametersAttribute.DisabledValue;
            }
        }

        /// <summary>
        /// If int, values should be displayed as int.
        /// </summary>
        protected bool? IsInt32
        {
            get => _isInt32;
            set => _isInt32 = value;
        }

        /// <summary>
        /// Returns the with of the value column, so that we can position ourselves correctly.
        /// </summary>
        /// <param name="editorService">
        /// Windows Forms editor service.
        /// </param>
        private static int GetValueColumnWidth([NotNull] IWindowsFormsEditorService editorService)
        {
            // If the editor service is not a Control, the width is 0 and the control keeps its own
            // minimum.
            var control = editorService as Control;

            var widthCount = 0;

            if (control != null)
            {
                foreach (Control containedControl in control.Controls)
                {
                    // The width is the sum of the text boxes and of buttons right of X 0. Example:
                    // a 120 text box plus a 20 button at X 120 gives 140.
                    if (containedControl is TextBox textBox)
                    {
                        widthCount += textBox.Width;
                    }
                    else if (containedControl is Button button)
                    {
                        if (button.Location.X > 0)
                            widthCount += button.Width;
                    }
                }

            }

            return widthCount;
        }

        #region Private variables

        // If int, values should be displayed as int.
        private bool? _isInt32;

        #endregion
    }
}

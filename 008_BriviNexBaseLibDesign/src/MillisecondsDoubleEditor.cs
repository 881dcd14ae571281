/*
 * Edits a millisecond count held as a double or an Int32 in a property grid drop-down through a
 * TimeSpanInput control. EditValue sizes the control to the grid's value column via
 * GetValueColumnWidth, applies Int32 limits when needed, and lets the overridable
 * InitializeTimeSpanInput apply a MillisecondsEditorParametersAttribute found on the property. It
 * then sets the value and shows the control. Pressing Escape keeps the original value; otherwise
 * the edited value comes back in the same numeric type. A missing context, instance, provider,
 * value or editor service hands the call to the base UITypeEditor.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Drawing.Design;
using System.Security;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using JetBrains.Annotations;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Design
{
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class MillisecondsDoubleEditor : UITypeEditor
    {
        public MillisecondsDoubleEditor()
        {
            // Defaults to double. A derived class may set null to have the type detected from the
            // first edited value, and that result is then kept for every later edit by this
            // instance.
            IsInt32 = false;
        }

        /// <summary>
        /// Null means undecided, true edits an Int32, false edits a Double.
        /// </summary>
        protected bool? IsInt32 { get; set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecuritySafeCritical]
        [CanBeNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context == null || context.Instance == null || provider == null || value == null)
                return base.EditValue(context, provider, value);

            IWindowsFormsEditorService editorService =
                (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (editorService == null)
                return base.EditValue(context, provider, value);

            using (var timeSpanInput = new TimeSpanInput())
            {
                // Only the width follows the value column; the control keeps its own minimum
                // height.
                timeSpanInput.AutoMinimumSize = new Size(GetValueColumnWidth(editorService),
                    timeSpanInput.AutoMinimumSize.Height);

                // A bit more sophisticated detection of type of 'value', so that the UITypeEditor can be used
                // for both TimeSpan parameters and integral IntervalLength parameters.
                if (IsInt32 == null)
                    IsInt32 = value is Int32;

                timeSpanInput.BeginInit();
                if (IsInt32.Value)
                {
                    // Int32 values get whole units in the last field and a maximum of
                    // Int32.MaxValue; these are set before InitializeTimeSpanInput so attribute
                    // parameters can still replace them.
                    timeSpanInput.LastUnitDecimalPlaces = 0;
                    timeSpanInput.MaxValue = Int32.MaxValue;
                }
                InitializeTimeSpanInput(context, timeSpanInput);
                // Unboxing requires the boxed type to match IsInt32 exactly: with IsInt32 false, a
                // boxed Int32 or float throws InvalidCastException.
                if (IsInt32.Value)
                    timeSpanInput.Int32Value = (Int32) value;
                else
                    timeSpanInput.DoubleValue = (Double) value;
                timeSpanInput.EndInit();
                editorService.DropDownControl(timeSpanInput);
                // Escape discards the edit and returns the original boxed object.
                if (timeSpanInput.EscapePressed)
                    return value;

                if (IsInt32.Value)
                    return timeSpanInput.Int32Value;
                return timeSpanInput.DoubleValue;
            }
        }

        /// <summary>
        /// Sums the widths of the service's TextBox children and of any Button right of x = 0; for
        /// example a 120-pixel text box plus a 17-pixel drop-down button gives 137. If the service
        /// is not a Control, the result is 0.
        /// </summary>
        private static int GetValueColumnWidth([NotNull] IWindowsFormsEditorService editorService)
        {
            int width = 0;
            // Try to fish out the width of the drop-down control from the value column of the property editor
            Control parentControl = editorService as Control;
            if (parentControl != null)
            {
                foreach (object control in parentControl.Controls)
                {
                    TextBox us = control as TextBox;
                    if (us != null)
                        width += us.Width;

                    Button btn = control as Button;
                    if (btn != null)
                        // Button with a positive offset is the drop down button
                        if (btn.Location.X > 0)
                            width += btn.Width;
                }
            }
            return width;
        }

        [SecuritySafeCritical]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Performs further initialization of the TimeSpanInput control.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="timeSpanInput"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "timeSpan")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TimeSpan")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void InitializeTimeSpanInput([NotNull] ITypeDescriptorContext context,
            [NotNull] TimeSpanInput timeSpanInput)
        {
            Contract.Requires<ArgumentNullException>(context != null, "context");
            Contract.Requires<ArgumentNullException>(timeSpanInput != null, "timeSpanInput");

            // Without a property descriptor no attribute can be looked up, and the limits set in
            // EditValue stay.
            if (context.PropertyDescriptor == null)
                return;
            MillisecondsEditorParametersAttribute parameters =
                MillisecondsEditorParametersAttribute.FindMillisecondsEditorParametersAttribute(
                    context.PropertyDescriptor);

            // When the attribute is present it replaces minimum, maximum and decimal places,
            // including the Int32 settings made earlier; DisabledValue is applied only when
            // disabling is allowed.
            if (parameters != null)
            {
                timeSpanInput.UpDownsToDisplay = parameters.UpDownsToDisplay;
                timeSpanInput.TextBoxesToDisplay = parameters.TextBoxesToDisplay;
                timeSpanInput.MinValue = parameters.MinValue;
                timeSpanInput.MaxValue = parameters.MaxValue;
                timeSpanInput.LastUnitDecimalPlaces = parameters.LastUnitDecimalPlaces;
                timeSpanInput.AllowDisabling = parameters.AllowDisabling;
                // KEPServer Standard OPC DA Server crashes when the value given is NaN. Pfff...
                // Better to leave the last value...
                if (parameters.AllowDisabling)
                    timeSpanInput.DisabledValue = parameters.DisabledValue;
            }
        }
    }
}
#pragma warning restore 1591

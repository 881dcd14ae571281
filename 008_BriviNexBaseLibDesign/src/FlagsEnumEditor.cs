#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Reflection;
using BriviNex.BaseLib.Extensions;
using System.Security;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using BriviNex.BaseLib.Testing;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

#endregion

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Represents an editor for Enum type that supports Flags.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is used for displaying propety editors that assume enumerations are marked using the
    /// <b>FlagsAttribute</b> attribute and that as a result a property actually can contain multiple enumeration values.
    /// This class implements an enumeration editor using the <b>CheckedListBox</b> control.
    /// </para><para>
    /// It is important to understand that this type editor just provides an editing interface to enumerations
    /// that are already designated as flags. If <i>E</i> is an enumeration type, the following must be true:
    /// <code>
    /// E instance = E.A | E.B | E.C;
    /// bool result = instance.HasFlag(E.A) &amp;&amp; instance.HasFlag(E.B) &amp;&amp; instance.HasFlag(E.C);
    /// </code>
    /// As such, an enumeration such as <b>Calculus</b> below is <b>not</b> suitable for this type editor,
    /// because its <i>Red</i> and <i>Blue</i> members do not represent a flag; a value of <i>Purples</i> i not
    /// red or blue.
    /// <code>
    /// enum Calculus
    /// {
    ///   None = 0,
    ///   Red = 1,
    ///   Blue = 2,
    ///   Purples = 3
    /// }
    /// </code>
    /// On the other hand, this designator may ease selecting flags in cases such as the enumeration below,
    /// which does not have explicit <b>FlagsAttribute</b>.
    /// <code>
    /// enum Size
    /// {
    ///   None =   0x00,
    ///   Side =   0x01,
    ///   Edge =   0x02,
    ///   Corner = 0x04,
    ///   Limits = Side | Edge | Corner
    /// }
    /// </code>
    /// </para><para>
    /// To use this class, add instance of the class to either the
    /// <b>System.Drawing.Design.UITypeEditor</b> or <b>System.Drawing.Design.UITypeEditor</b> attribute
    /// to the enum property exposed by your runtime component that you would like to provide special
    /// hadling for.
    /// </para>
    /// </remarks>
    /// <example>
    /// The following example illustrates the use of the <b>FlagsEditor</b> class. It assumes the
    /// existence of an enumeration type named <b>ExampleEnum</b>.
    /// <code>
    /// [Editor(typeof(FlagsEnumEditor), typeof(UITypeEditor))]
    /// [TypeConverter(typeof(EnumConverter))]
    /// enum ExampleEnum
    /// {
    ///     [Browsable(false)]
    ///     None = 0x00,
    ///     Small = 0x01,
    ///     Medium = 0x02,
    ///     Large = 0x04,
    ///     All = Small | Medium | Large
    /// }
    /// </code>
    /// Then, use this enumeration type in any of your components
    /// <code>
    /// class YourServer : Component
    /// {
    ///   ExampleEnum size = ExampleEnum.Small;
    ///   public ExampleEnum Size { get { return this.size; } set { this.size = value; } }
    /// }
    /// </code>
    /// </example>
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class FlagsEnumEditor : UITypeEditor, IDisposable
    {
        private bool _disposed;

        /// <summary>
        /// An internal flag check list box. This b ox contains the lists of all strings in the enum type.
        /// </summary>
        [NotNull]
        private readonly FlagCheckedListBox _flagEnumCb;

        /// <summary>
        /// Initializes a new instance of the <see cref="FlagsEnumEditor"/> class.
        /// </summary>
        public FlagsEnumEditor()
        {
            // One list box is reused for every EditValue call; its items are rebuilt each time
            // EnumValue is set.
            this._flagEnumCb = new FlagCheckedListBox();
            this._flagEnumCb.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// The finalizer passes false, so it only marks the editor disposed and never touches the
        /// managed list box.
        /// </summary>
        ~FlagsEnumEditor()
        {
            this.Dispose(false);
        }

        #region UITypeEditor Overrides

        /// <summary>
        /// Shows <b>CheckedListBox</b> control as pop-up from the property host.
        /// </summary>
        /// <param name="context">Contextual information, including justification for the CheckListBox.</param>
        /// <param name="provider">A provider used to get <b>IWindowsFormsEditorService</b> service.</param>
        /// <param name="value">A flags enumeration value.</param>
        /// <returns>A flags enumeration value converted from the <b>CheckedListBox</b> selection.</returns>
        [SecuritySafeCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [CanBeNull]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // If any piece of context is missing, null is returned without showing the drop-down.
            if (context == null || context.Instance == null || context.PropertyDescriptor == null ||
                provider == null)
            {
                return null;
            }

            var editorService = provider.GetService<IWindowsFormsEditorService>();
            if (editorService == null)
            {
                return null;
            }

            Type enumType = context.PropertyDescriptor.PropertyType;

            // When value already has the property's enum type, ChangeType returns it as is; a null
            // value for an enum type makes it throw.
            var currentValue = (Enum) Convert.ChangeType(value, enumType, CultureInfo.InvariantCulture);
            this._flagEnumCb.EnumValue = currentValue;

            // DropDownControl returns only after the drop-down closes, so the result read next
            // reflects the user's checks.
            editorService.DropDownControl(this._flagEnumCb);
            return this._flagEnumCb.EnumValue;

        }

        /// <summary>
        /// Provides a drop down style.
        /// </summary>
        /// <param name="context">Contextual information.</param>
        /// <returns><b>UITypeEditorEditStyle.DropDown</b></returns>
        [SecuritySafeCritical]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        #endregion // UITypeEditor Overrides

        #region IDisposable Implementation

        /// <summary>
        /// Releases all resources used by an instance of the <b>FlagsEnumEditor</b> class.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the unmanaged resources used by an instance of the <b>FlagsEnumEditor</b> class and
        /// optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// True to release both managed and unmanaged resources; <i>False</i> to release only unmanaged
        /// resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls are no-ops once _disposed is set.
            if (!this._disposed)
            {
                if (disposing)
                {
                    // Release the Managed Resources
                    if (this._flagEnumCb != null)
                        this._flagEnumCb.Dispose();
                }

                // Note disposing has been done.
                this._disposed = true;
            }
        }

        #endregion IDisposable Implementation

        /// <summary>
        /// A flag check list box.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5113:DirectInvariantsOnBaseMembers", MessageId = "System.Windows.Forms.CheckedListBox.Items"),
         SuppressMessage("BriviNex.VSI", "CX5207:DesignerImpliesDesignable")]
        private class FlagCheckedListBox : CheckedListBox
        {
            /// <summary>
            /// Internal flag used to help determine whether the CheckedListBoxItem's check state is being
            /// updated because of a mouse click or because of the expansion of a composite field.
            /// </summary>
            private bool _isUpdatingCheckStates;

            /// <summary>
            /// The flags enumeration type.
            /// </summary>
            [CanBeNull]
            private Type _enumType;

            /// <summary>
            /// The flags enumeration value.
            /// </summary>
            [CanBeNull]
            private Enum _enumValue;

            /// <summary>
            /// Instantiates a new <b>FlagCheckedListBox</b> object and initializes the default properties.
            /// </summary>
            public FlagCheckedListBox()
            {
                this.InitializeComponent();
            }

            /// <summary>
            /// Gets or sets the flags enumeration value of the control.
            /// </summary>
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            [CanBeNull]
            public Enum EnumValue
            {
                get
                {
                    if (this._enumType == null)
                    {
                        return null;
                    }
                    // The value is rebuilt from the checked items, not from _enumValue, so user
                    // edits are included.
                    object currentValue = Enum.ToObject(this._enumType, this.GetCurrentValue());
                    return (Enum) currentValue;
                }
                set
                {
                    // Items are cleared on every set. A null value leaves an empty list, and the
                    // getter then returns null.
                    this.Items.Clear();
                    this._enumValue = value;
                    this._enumType = value == null ? null : value.GetType();

                    if (this._enumType == null)
                        return;
                    // Members must be filled before the value is applied, because applying it
                    // checks existing items by index.
                    this.FillEnumMembers();
                    this.ApplyEnumValue();
                }
            }

            /// <summary>
            /// Updates item's checked state.
            /// </summary>
            /// <param name="e">Contextual information.</param>
            [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
            protected override void OnItemCheck([NotNull] ItemCheckEventArgs e)
            {
                PublicNoContract.RequiresNotNull(e, "e");

                // SetItemChecked raises ItemCheck again; while _isUpdatingCheckStates is set those
                // nested events are ignored to avoid recursion.
                base.OnItemCheck(e);

                if (this._isUpdatingCheckStates)
                {
                    return;
                }

                // During ItemCheck the clicked item still shows its old state, so e.NewValue is
                // passed on explicitly.
                var item = (FlagCheckedListBoxItem) this.Items[e.Index];
                this.UpdateCheckedItems(item, e.NewValue);
            }

            /// <summary>
            /// Initializes the components.
            /// </summary>
            private void InitializeComponent()
            {
                this.CheckOnClick = true;
            }

            private void Add(int v, [NotNull] string c)
            {
                var enumMember = new FlagCheckedListBoxItem(v, c);
                this.Items.Add(enumMember);
            }

            private void UpdateCheckedItems(int value)
            {
                this._isUpdatingCheckStates = true;
                for (int i = 0; i < this.Items.Count; i++)
                {
                    var item = (FlagCheckedListBoxItem) this.Items[i];
                    // The zero member is checked only when the whole value is exactly 0.
                    if (item.Value == 0)
                    {
                        this.SetItemChecked(i, value == 0);
                    }
                    else if ((item.Value & value) == item.Value && item.Value != 0)
                    {
                        this.SetItemChecked(i, true);
                    }
                    else
                    {
                        this.SetItemChecked(i, false);
                    }
                }
                this._isUpdatingCheckStates = false;
            }

            private void UpdateCheckedItems([NotNull] FlagCheckedListBoxItem composite, CheckState cs)
            {
                // Choosing the zero member first clears all other items, so the value computed
                // next is 0.
                if (composite.Value == 0)
                {
                    this.UpdateCheckedItems(0);
                }
                // This reads the check states from before the click; the clicked item's bits are
                // added or removed just below.
                IEnumerable<FlagCheckedListBoxItem> checked_items =
                    this.Items.Cast<FlagCheckedListBoxItem>().Where((item, i) => this.GetItemChecked(i));

                const int seed = 0;
                int current_value = checked_items.Aggregate(seed, 
                    (current, item) => current | item.Value);

                // Unchecking Limits (7) with Side and Edge checked gives 3 & ~7 = 0. Checking
                // Limits with only Side checked gives 1 | 7 = 7, so Side, Edge and Corner are
                // checked too.
                if (cs == CheckState.Unchecked)
                {
                    current_value = current_value & ~composite.Value;
                }
                else
                {
                    current_value = current_value | composite.Value;
                }
                this.UpdateCheckedItems(current_value);
            }

            private int GetCurrentValue()
            {
                // Composite items add no bits beyond those of their parts, so including them in
                // the OR does not change the result.
                IEnumerable<FlagCheckedListBoxItem> checkedItems = 
                    this.Items.Cast<FlagCheckedListBoxItem>().Where((item, i) => this.GetItemChecked(i));
                const int seed = 0;
                return checkedItems.Aggregate(seed, (current, item) => current | item.Value);
            }

            // Fill the CheckedListBox components
            private void FillEnumMembers()
            {
                // Enum.GetNames lists aliases too, so two names with the same value each get an
                // item and are always checked together.
                foreach (string enumName in Enum.GetNames(this._enumType))
                {
                    var enumMemberInfo = this._enumType.GetSingleMember(enumName);
                    if (enumMemberInfo != null)
                    {
                        var browsableAttribute = enumMemberInfo.GetCustomAttribute<BrowsableAttribute>();
                        // Members marked Browsable(false) get no item. A hidden zero member still
                        // yields 0 when nothing is checked.
                        if (browsableAttribute != null && !browsableAttribute.Browsable)
                        {
                            continue;
                        }
                    }
                    
                    object enumValue = Enum.Parse(this._enumType, enumName);
                    // Conversion to int throws OverflowException for members outside the int
                    // range, such as large uint or long values.
                    object convertedValue = Convert.ChangeType(enumValue, typeof (int), CultureInfo.InvariantCulture);
                    var value = (int) convertedValue;
                    this.Add(value, enumName);
                }
            }

            /// <summary>
            /// Update the check box based on the enumValue using the Or `|` (pipe) enumeration operator. It
            /// is assumed the enumeration passed is marked with the [Flags] attribute, therefore enumeration
            /// values must be in powers of 2.
            /// </summary>
            private void ApplyEnumValue()
            {
                // The current value goes through the same int conversion and fails the same way
                // for values outside the int range.
                object convertedValue = Convert.ChangeType(this._enumValue, typeof (int), CultureInfo.InvariantCulture);
                int value = (int) convertedValue;
                this.UpdateCheckedItems(value);
            }
        }

        /// <summary>
        /// An individual flag check list box items.
        /// </summary>
        private class FlagCheckedListBoxItem
        {
            /// <summary>
            /// The value that represents the flag.
            /// </summary>
            public readonly int Value;

            /// <summary>
            /// The display value of the Flag checkbox.
            /// </summary>
            [NotNull]
            private readonly string _caption;

            /// <summary>
            /// Initializes a new instance of the <see cref=" FlagCheckedListBoxItem"/> class.
            /// </summary>
            /// <param name="v">The enumeration value.</param>
            /// <param name="c">The enumeration name.</param>
            public FlagCheckedListBoxItem(int v, [NotNull] string c)
            {
                // Value is what gets ORed into the result. The caption is the member name, which
                // the list box shows through ToString.
                this.Value = v;
                this._caption = c;
            }

            public override string ToString()
            {
                return this._caption;
            }
        }
    }
}

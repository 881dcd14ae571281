using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Configuration;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// Holds a collection of bindings.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    [Designable]
    [Serializable]
    [TypeConverter(typeof(BindingBagConverter))]
    [Editor("BriviNex.BaseLib.Design.BindingBagEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
        "System.Drawing.Design.UITypeEditor, System.Drawing")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class BindingBag
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BindingBag"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public BindingBag() :
            this(null, new IAbstractBinding[0])
        {
            // Nothing more is needed.
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BindingBag"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public BindingBag([CanBeNull] IBindingProvider bindingProvider) :
            this(bindingProvider, new IAbstractBinding[0])
        {
            // Nothing more is needed.
        }

        /// <summary>
        /// Gets or sets the binding provider that the bindings created from the bag are associated with.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        [CanBeNull]
        public IBindingProvider BindingProvider
        {
            // Null is allowed and is the default from the parameterless constructor; the designer
            // hides this property, so it is not written into generated code.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets an array of bindings held in this binding bag.
        /// </summary>
        /// <value>
        /// An array of bindings held in this binding bag.
        /// </value>
        [Description("Internal. An array of bindings held in this binding bag.")]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public IAbstractBinding[] Bindings
        {
            // Code here never rejects null, yet IsEmpty and ShouldSerializeBindings dereference
            // it; callers must keep it non-null, as the NotNull and InvalidValue attributes state.
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is empty.
        /// </summary>
        /// <value>
        /// A value indicating whether this instance is empty.
        /// </value>
        [Description("Indicates whether there are no bindings in this binding bag.")]
        [DefaultValue(true)]
        [Category("Classification")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsEmpty
        {
            // Throws NullReferenceException if Bindings has been set to null, since this reads
            // Length without a check; the parameterless constructor passes an empty array so a new
            // bag reports true, matching the DefaultValue(true) above.
            get { return (Bindings.Length == 0); }
        }

        /// <summary>
        /// Resets the <see cref="Bindings"/> property to its default value.
        /// </summary>
        protected void ResetBindings()
        {
            // An empty array rather than null, so IsEmpty keeps working after a reset and the bag
            // again reports its default.
            Bindings = new IAbstractBinding[0];
        }

        /// <summary>
        /// Determines whether the <see cref="Bindings"/> property should be serialized.
        /// </summary>
        protected bool ShouldSerializeBindings()
        {
            // Found by name through the designer's ShouldSerialize convention; an empty bag writes
            // no Bindings assignment, so generated code carries only non-empty arrays.
            return !IsEmpty;
        }
    }
}

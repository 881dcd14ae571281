using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.ComponentModel.Referencing.Internal;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal;

namespace BriviNex.BaseLib.Presentation.Design.LiveBinding
{
    /// <summary>Named reference to an <see cref="IExtenderEventProvider" />.</summary>
    /// ### <summary>
    /// THIS CLASS IS NOT TO BE USED BY APPLICATIONS - IT IS INTENDED FOR INTERFACING WITH AUTOMATICALLY PRODUCED
    /// XAML FILES ONLY.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    [ComVisible(false)]
    [Designable]
    [TypeConverter(typeof(AutoExtensibleComponentReferenceConverter<IExtenderEventProvider>))]
    public sealed class ExtenderEventProviderNamedReference : NamedReference, IExtenderEventProvider
    {
        #region Construction

        /// <summary>Named reference constructor.</summary>
        /// <param name="name">The object name to be referenced.</param>
        public ExtenderEventProviderNamedReference([NotNull] string name)
            : base(Always.PassThroughNonNull(name, nameof(name)))
        {
        }


        /// <summary>Named reference constructor.</summary>
        /// <param name="name">The object name to be referenced.</param>
        /// <param name="reference">Reference to the object.</param>
        public ExtenderEventProviderNamedReference([NotNull] string name, [NotNull] object reference)
            : base(Always.PassThroughNonNull(name, nameof(name)), Always.PassThroughNonNull(reference, nameof(reference)))
        {
        }


        /// <summary>Copy constructor.</summary>
        /// <param name="namedReference">Named reference to copy from.</param>
        public ExtenderEventProviderNamedReference([NotNull] ExtenderEventProviderNamedReference namedReference)
            : base(Always.PassThroughNonNull(namedReference, nameof(namedReference)))
        {
        }


        /// <summary>Copy constructor.</summary>
        /// <param name="namedReference">Named reference to copy from.</param>
        public ExtenderEventProviderNamedReference([NotNull] INamedReference namedReference)
            : base(Always.PassThroughNonNull(namedReference, nameof(namedReference)))
        {
        }

        #endregion


        #region IExtenderEventProvider methods

        /// <summary>
        /// The check runs only in builds where the conditional method is compiled in.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "Always",
            Justification = "This is one of CONDITIONAL methods...")]
        public bool CanExtend(object extendee)
        {
            // A null extendee is rejected, but any non-null extendee is always refused: this
            // reference never extends anything itself.
            Always.RequiresNotNull(extendee, nameof(extendee));
            return false;
        }

        #endregion


        #region Cloneable implementation

        /// <summary>
        /// Goes through the copy constructor, so the clone keeps the same name and target.
        /// </summary>
        [NotNull]
        private ExtenderEventProviderNamedReference DeepClone()
        {
            return new ExtenderEventProviderNamedReference(this);
        }


        /// <summary>Creates an exact copy of this instance.</summary>
        public override object Clone()
        {
            return DeepClone();
        }

        #endregion
    }
}

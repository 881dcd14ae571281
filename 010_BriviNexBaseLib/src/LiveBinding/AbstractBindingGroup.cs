using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// Represents a class of live bindings bound to a specific set of event sources.
    /// </summary>
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComVisible(false)]
    [CLSCompliant(true)]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    [Serializable]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase", Justification = "Reviewed.")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable", Justification = "Reviewed.")]
    public class AbstractBindingGroup : Component
    {
        /// <summary>
        /// Null while the group is not bound to a binder; the OnlineBinder setter keeps it in step
        /// with the links made to the event sources.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private AbstractBinder _onlineBinder;

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractBindingGroup"/> class.
        /// </summary>
        /// <remarks>
        /// <!-- Design Time Only -->
        /// </remarks>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Reviewed.")]
        public AbstractBindingGroup()
        {
            Construct();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractBindingGroup"/> class.
        /// </summary>
        /// <param name="container">Container this binding group belongs to.</param>
        /// <remarks>
        /// <!-- Design Time Only -->
        /// </remarks>
        /// <exception cref="System.ArgumentNullException"><paramref name="container"/> is a null reference (Nothing in Visual Basic).</exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Reviewed.")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "Reviewed. False alarm, contract requirements.")]
        public AbstractBindingGroup([NotNull] IContainer container)
        {
            // Contract requirements
            ContractUtils.RequiresNotNull(container, "container");
            container.Add(this);
            Construct();
        }

        /// <summary>
        /// Gets or sets the (online) binder this instance is bound to.
        /// </summary>
        /// <value>
        /// A binder this instance is bound to.
        /// </value>
        /// <remarks>
        /// 	<para>Not intended for programmer use.</para>
        /// </remarks>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        [CanBeNull]
        public AbstractBinder OnlineBinder
        {
            get { return _onlineBinder; }
            // Links to the old binder are removed before the field changes and links to the new
            // one are made after it, so MakeLinks always sees the binder it is linking or
            // unlinking. Setting the same reference again does nothing, and setting null only
            // unlinks.
            internal set
            {
                // A real change?
                if (ReferenceEquals(value, _onlineBinder))
                    return;
                // A set change?
                if (_onlineBinder != null)
                    MakeLinks(false);
                // Switch the variable
                _onlineBinder = value;
                // A set change?
                if (_onlineBinder != null)
                    MakeLinks(true);
            }
        }

        /// <summary>
        /// This method can be overridden to customize the process of creating a component.
        /// </summary>
        /// <remarks>
        /// <para><b>Note to inheritors:</b> When overriding this method, remember to call the inherited version.</para>
        /// </remarks>
        protected virtual void Construct()
        {
        }

        /// <summary>
        /// Creates links to (or deletes links from) the event sources, to which the current instance is bound.
        /// </summary>
        /// <param name="make">If <c>true</c>, the links are to be created; otherwise they are to be deleted.</param>
        /// <remarks>
        /// <para>Intended for implementation by inheritors.</para>
        /// </remarks>
        protected internal virtual void MakeLinks(bool make)
        {
            // Contract requirements
            ContractUtils.RequiresNotNullState(OnlineBinder, Resource1.AbstractBindingGroup_MakeLinks_OnlineBinder_Null);
        }
    }
}

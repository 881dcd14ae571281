using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using System;
using System.ComponentModel;

namespace BriviNex.BaseLib.Design
{
    // ReSharper disable twice UnusedAutoPropertyAccessor.Local
    // ReSharper disable MemberCanBePrivate.Global
    // ReSharper disable UnusedAutoPropertyAccessor.Global
    // ReSharper disable UnusedMember.Global
    // ReSharper disable RedundantCast
    // ReSharper disable TryCastAlwaysSucceeds
    // ReSharper disable UnusedParameter.Local

    /// <summary>
    /// Provides contexts and service providers for methods of design-time components (e.g. for UITypeEditors) when they are invoked outside of the design-time environment.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class RuntimeServiceProvider : ITypeDescriptorContext
    {
        /// <summary>
        /// Gets a service.
        /// </summary>
        /// <param name="serviceType">
        /// The type of the service to get.
        /// </param>
        /// 
        /// <returns>
        /// The service, or a <c>null</c> reference (<c>Nothing</c> in Visual Basic) if given service is not supported.
        /// </returns>
        /// 
        /// <remarks>
        /// This implementation supports the <c>IWindowsFormsEditorService</c> only.
        /// </remarks>
        [CanBeNull]
        public object GetService([CanBeNull] Type serviceType)
        {
            // Only IWindowsFormsEditorService is served. A null serviceType or any other type
            // falls through to null.
            if (serviceType == typeof(IWindowsFormsEditorService))
            {
                // Each request gets a fresh service instance, which carries no state between
                // calls.
                return new WindowsFormsEditorService();
            }
 
            // Editors that ask for other services must handle null, because no designer host
            // exists here.
            return null;
        }

        /// <summary>
        /// Raises the <c>ComponentChanged</c> event. Has no effect in this context; provided for compatibility.
        /// </summary>
        public void OnComponentChanged()
        {
        }

        /// <summary>
        /// Gets the <c>IContainer</c> associated with the <c>ITypeDescriptorContext</c>.
        /// </summary>
        [CanBeNull]
        public IContainer Container
        {
            // No container exists outside the designer, so this always returns null.
            [ExcludeFromCodeCoverage]
            get { return null; }
        }

        /// <summary>
        /// Determines whether the associated object can be changed.
        /// </summary>
        /// <returns>
        /// Always <c>true</c> in this context.
        /// </returns>
        public bool OnComponentChanging()
        {
            // Always true, so an editor goes ahead with a change. Nothing is vetoed here.
            return true;
        }

        /// <summary>
        /// Gets the object that is connected with this type descriptor request.
        /// </summary>
        [CanBeNull]
        public object Instance
        {
            // No instance is associated with the context, so editors must not depend on it.
            [ExcludeFromCodeCoverage]
            get { return null; }
        }

        /// <summary>
        /// Gets the <c>PropertyDescriptor</c> that is associated with the given context, or a <c>null</c> reference (<c>Nothing</c> in Visual Basic) if there is no <c>PropertyDescriptor</c>
        /// associated with the context.
        /// </summary>
        public PropertyDescriptor PropertyDescriptor
        {
            // Always null, so editors that read property metadata from the context get none.
            [ExcludeFromCodeCoverage]
            get { return null; }
        }

        /// <summary>
        /// DropDownControl and CloseDropDown do nothing here, so a drop-down editor returns at once
        /// without showing its control. Only ShowDialog has an effect.
        /// </summary>
        private class WindowsFormsEditorService: IWindowsFormsEditorService
        {
            /// <summary>
            /// Displays the specified control in a drop-down window.
            /// </summary>
            /// <param name="control">
            /// The control to display.
            /// </param>
            [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
            public void DropDownControl([NotNull] Control control)
            {
            }

            /// <summary>
            /// Closes any previously opened drop-down list control area.
            /// </summary>
            public void CloseDropDown()
            {
            }

            /// <summary>
            /// Shows the specified <c>Form</c> as a modal dialog box.
            /// </summary>
            /// <param name="dialog">
            /// The <c>Form</c> to show as a modal dialog box.
            /// </param>
            /// 
            /// <returns>
            /// One of the <c>DialogResult</c> values.
            /// </returns>
            [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            public DialogResult ShowDialog([NotNull] Form dialog)
            {
                // The dialog is shown modally with no owner window.
                return dialog.ShowDialog();
            }
        }
    }
}

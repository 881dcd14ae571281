using System;
using JetBrains.Annotations;


namespace BriviNex.BaseLib.Presentation.Design.ComponentModel
{

/// <summary>
/// Class providing services in editor.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "OK.")]
class EditorServiceProvider : IServiceProvider
{

    /// <summary>
    /// May hold null, in which case GetService returns null for the editor service as well as for
    /// every other type.
    /// </summary>
    [CanBeNull]
    private readonly System.Windows.Forms.Design.IWindowsFormsEditorService _windowsFormsEditorService;


    public EditorServiceProvider([CanBeNull] System.Windows.Forms.Design.IWindowsFormsEditorService windowsFormsEditorService)
    {
        _windowsFormsEditorService = windowsFormsEditorService;
    }



    /// <summary>
    /// Gets the requested service.
    /// </summary>
    /// <param name="serviceType">An object that specifies the type of service object to get.</param>
    /// <returns>
    /// A service object of type <paramref name="serviceType"/>.
    /// -or-
    /// null if there is no service object of type serviceType.
    /// </returns>
    [CanBeNull]
    public object GetService([NotNull] Type serviceType)
    {
        // Only an exact type match is answered; any other requested type, including related
        // interfaces, yields null.
        if (serviceType == typeof(System.Windows.Forms.Design.IWindowsFormsEditorService))
        {
            return _windowsFormsEditorService;
        }
        return null;
    }


}


}

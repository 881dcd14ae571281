namespace BriviNex.BaseLib.Design
{

// ReSharper disable once CheckNamespace

/// <summary>
/// Implements services for designer of <see cref="BriviNex.BaseLib.ComputerBrowsing.ComputerBrowser"/>.
/// </summary>
public class ComputerBrowserDialogDesigner : ConcreteCommonDialogDesigner
{
}

} // namespace BriviNex.BaseLib.Design

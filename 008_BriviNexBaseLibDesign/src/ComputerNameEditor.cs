/*
 * Lets a property grid edit a computer name through a modal browsing dialog. GetEditStyle reports
 * Modal, so the grid calls EditValue, which builds the dialog on first use and reuses it
 * afterwards. On OK, EditValue records the chosen name in RecentValues.ComputerName and returns
 * it. The cached dialog is owned by the editor and released through the dispose pattern.
 */
using System.Diagnostics.Contracts;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Design
{

[BriviNex.BaseLib.Testing.Tester(@"BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public class ComputerNameEditor : System.Drawing.Design.UITypeEditor, System.IDisposable
{
	~ComputerNameEditor()
	{
		Dispose(false);
	}

	public void Dispose()
	{
		Dispose(true);
		System.GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Runs its body at most once per instance because of _disposed. The dialog is disposed only on
	/// the explicit Dispose path, since from the finalizer the dialog may already have been
	/// finalized.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (!_disposed)
		{
			if (disposing)
			{
				if (_computerBrowserDialog != null)
					_computerBrowserDialog.Dispose();
			}
			_disposed = true;
		}
	}

	// UITypeEditor

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
	[System.Security.SecuritySafeCritical]
	[CanBeNull]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
	public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
	{
		// Create the dialog
		if (_computerBrowserDialog == null)
		{
			_computerBrowserDialog = new BriviNex.BaseLib.Forms.Browsing.ComputerBrowserDialog();
			// Called only when the dialog is created, so setup done by an override carries over to
			// every later edit with the same editor.
			InitializeDialog(_computerBrowserDialog);
		}
		// Perform the operation
		if (_computerBrowserDialog.ShowDialog() != DialogResult.OK)
			return value;
		// Get the selected name
		string result = _computerBrowserDialog.SelectedName;
		// Remember the value
		RecentValues.ComputerName = result;
		return result;
	}

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
	[System.Security.SecuritySafeCritical]
	public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle([CanBeNull] System.ComponentModel.ITypeDescriptorContext context)
	{
		// Modal tells the grid to show an ellipsis button that calls EditValue, rather than a
		// drop-down.
		return System.Drawing.Design.UITypeEditorEditStyle.Modal;
	}

	protected virtual void InitializeDialog(
		[NotNull]
		BriviNex.BaseLib.Forms.Browsing.ComputerBrowserDialog computerBrowserDialog
		)
	{
		Contract.Requires<System.ArgumentNullException>(computerBrowserDialog != null, "computerBrowserDialog");
	}

	[CanBeNull]
	private BriviNex.BaseLib.Forms.Browsing.ComputerBrowserDialog _computerBrowserDialog;
	private bool _disposed;

}

}

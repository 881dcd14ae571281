/*
 * Runs a switchboard window whose named commands each open a separate test form for OPC browsing,
 * dialogs, live binding and object inspection. Main sets Windows Forms rendering options,
 * registers seven handlers in the switchboard's CommandDictionary, then enters the message loop.
 * Each handler builds its form, configures it and shows it modelessly, so several can be open at
 * once. The handlers share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.EasyOpcClassicFormsTestApp.Properties;

namespace BriviNex.EasyOpcClassicFormsTestApp
{
	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Both rendering calls must come before any window is created, because
			// SetCompatibleTextRenderingDefault throws once a window exists.
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

			BriviNex.BaseLib.Forms.Testing.SwitchboardForm form;
			form = new BriviNex.BaseLib.Forms.Testing.SwitchboardForm();
			form.Text = Resources.Program_Main_SwitchboardForm_Text;
			// Each key pairs with one handler below, and each handler opens exactly one form.
			form.CommandDictionary["BrowseControls"] = new Action(BrowseControls);
			form.CommandDictionary["Dialogs"] = new Action(Dialogs);
			form.CommandDictionary["LiveBinding"] = new Action(LiveBinding);
			form.CommandDictionary["ObjectTestbed"] = new Action(ObjectTestbed);
			form.CommandDictionary["OldLiveBinding"] = new Action(OldLiveBinding);
			form.CommandDictionary["PointEditorFormWithDAConnectivity"] = new Action(PointEditorFormWithDAConnectivity);
			form.CommandDictionary["StandardControlsOldBinding"] = new Action(StandardControlsOldBinding);

			// Run blocks until the switchboard closes, and that ends the message loop for every
			// form opened from it.
			System.Windows.Forms.Application.Run(form);
		}

		private static void BrowseControls()
		{
			var form = new BrowseControlsForm();
			form.Show();
		}

		private static void Dialogs()
		{
			// The Assembly property is only used to find the assembly that holds OpcBrowseDialog,
			// whose dialog types are listed.
			var types = BriviNex.BaseLib.Forms.Testing.DialogsForm.GetConcreteDialogTypes(
				typeof(BriviNex.EasyOpc.Forms.Browsing.OpcBrowseDialog).Assembly);
			var form = new BriviNex.BaseLib.Forms.Testing.DialogsForm();
			form.Types.AddRange(types);
			form.Show();
		}

		private static void LiveBinding()
		{
			var form = new LiveBindingForm();
			form.Show();
		}

		private static void ObjectTestbed()
		{
			// Instantiable types
			var instantiableTypes = new List<Type>();
			// Concat does not remove duplicates, so if two of these marker types share an
			// assembly, its types appear twice in the list.
			instantiableTypes.AddRange(
				typeof(BriviNex.EasyOpc.DataAccess.DAQuality).Assembly.GetTypes().Concat(
				typeof(BriviNex.EasyOpc.DataAccess.EasyDAClient).Assembly.GetTypes()).Concat(
				typeof(BriviNex.EasyOpc.DataAccess.EasyDAClientConfiguration).Assembly.GetTypes()).Concat(
				typeof(BriviNex.EasyOpc.DataAccess.Reactive.DAItemChangedObservable).Assembly.GetTypes()).Concat(
				typeof(BriviNex.EasyOpc.Forms.Browsing.OpcBrowseDialog).Assembly.GetTypes()));

			// Favorite types
			var favoriteTypes = new List<Type>
			{
				typeof(BriviNex.EasyOpc.DataAccess.EasyDAClient),
				typeof(BriviNex.EasyOpc.AlarmsAndEvents.EasyAEClient),
			};
			Type initialType = typeof (BriviNex.EasyOpc.DataAccess.EasyDAClient);

			var form = new BriviNex.BaseLib.Forms.Testing.ObjectTestbedForm();
			form.SetOnlyUsableTypes(instantiableTypes);
			form.FavoriteTypes = favoriteTypes;
			form.CurrentType = initialType;
			// The injector wraps the form's existing Instances, so it has to be assigned after the
			// form is constructed.
			form.Instances = new BriviNex.BaseLib.Persistence.DeferredInstanceInjector(form.Instances);
			form.InitialAction = BriviNex.BaseLib.Forms.Testing.ObjectTestbedFormAction.BindProperties;
			form.ImportedNamespaces = new[]
			{
				"BriviNex.BaseLib.Diagnostics",
				"BriviNex.EasyOpc.DataAccess",
				"BriviNex.EasyOpc.AlarmsAndEvents",
				"System",
				"System.Collections.Generic",
			};
			form.Show();
		}

		private static void OldLiveBinding()
		{
			var form = new OldLiveBindingForm();
			form.Show();
		}

		private static void PointEditorFormWithDAConnectivity()
		{
			var form = new BriviNex.BaseLib.Forms.Connectivity.Browsing.PointEditorForm();
			// Connectivity is set before Show, so the editor has a data source when it first
			// appears.
			form.Connectivity = new BriviNex.EasyOpc.DataAccess.Connectivity.DAConnectivity();
			form.Show();
		}

		private static void StandardControlsOldBinding()
		{
			var form = new StandardControlsOldBindingForm();
			form.Show();
		}
	}
}

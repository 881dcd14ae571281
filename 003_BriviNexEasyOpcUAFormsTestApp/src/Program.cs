using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Forms.Testing;
using BriviNex.BaseLib.Persistence;

using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.Engine;
using BriviNex.EasyOpc.UA.Forms.Browsing;
using BriviNex.EasyOpc.UA.Modelling;
using BriviNex.EasyOpc.UA.Reactive;


namespace BriviNex.EasyOpcUAFormsTestApp
{
static class Program
{
///<summary>
/// The main entry point for the application.
///</summary>
[STAThread]
static void Main()
{
    // Enable visual styles, in case we have a manifest
    Application.EnableVisualStyles();
    Application.SetCompatibleTextRenderingDefault(false);
    // Create the switchboard form
    var form = new SwitchboardForm
    {
        Text = Properties.Resources.Program_Main_SwitchboardForm_Text,
    };
    // Add commands
    form.CommandDictionary["BrowseControls"] =
        BrowseControls;
    form.CommandDictionary["ChallengeTest"] =
        ChallengeTest;
    form.CommandDictionary["Dialogs"] =
        Dialogs;
    form.CommandDictionary["LiveData"] =
        LiveData;
    form.CommandDictionary["ObjectTestbed"] =
        ObjectTestbed;
    // Run the form
    Application.Run(form);
}

//-----------------------------------------------------------------------------
// Commands
//-----------------------------------------------------------------------------
///<summary>
/// Command to run browse controls
///</summary>
static void
BrowseControls()
{
    // The form is shown modeless and is not kept anywhere, so several copies can be open at once
    // and each one closes on its own.
    var form = new BrowseControlsForm();
    form.Show();
}

///<summary>
/// Command to run challenge test
///</summary>
static void ChallengeTest()
{
    var form = new ChallengeTestForm();
    form.Show();
}

///<summary>
/// Command to run dialogs
///</summary>
static void
Dialogs()
{
    // The dialog types are collected from the assembly that defines UABrowseDialog, so only
    // dialogs declared in that assembly appear in the gallery.
    var types = DialogsForm.GetConcreteDialogTypes(typeof(UABrowseDialog).Assembly);
    var form = new DialogsForm();
    form.Types.AddRange(types);
    form.Show();
}

///<summary>
/// Command to run LiveData form
///</summary>
static void LiveData()
{
    var form = new UALiveDataForm();
    form.Show();
}

///<summary>
/// Command to run ObjectTestbedForm
///</summary>
static void
ObjectTestbed()
{
    // "Only usable directly" types
    var onlyUsableTypes = new List<Type>();
    // Every type from these five assemblies becomes selectable in the testbed. GetTypes throws
    // ReflectionTypeLoadException if any type fails to load, and that would stop the testbed from
    // opening.
    onlyUsableTypes.AddRange(
        typeof(UAStatusCode).Assembly.GetTypes() // BriviNex.EasyOpcUA
        .Concat(typeof(EasyUAClient).Assembly.GetTypes()) // BriviNex.EasyOpcUAInternal
        .Concat(typeof(EasyUAClientConfiguration).Assembly.GetTypes()) // BriviNex.EasyOpcUAExtensions
        .Concat(typeof(UAMonitoredItemChangedObservable).Assembly.GetTypes())
        .Concat(typeof(UABrowseDialog).Assembly.GetTypes()) // BriviNex.EasyOpcUAForms
        );
    // Favorite "usable" types
    var favoriteTypes = new List<Type>()
    {
        typeof(EasyUAClient),
        typeof(UAModelClient),
    };
    // Initial type
    var initialType = typeof(EasyUAClient);
    // Create the form and configure it
    var form = new ObjectTestbedForm();
    // The current type is set last, so it is applied after the usable and favorite type lists are
    // in place.
    form.SetOnlyUsableTypes(onlyUsableTypes);
    form.FavoriteTypes = favoriteTypes;
    form.CurrentType = initialType;
    // Create deferred instance injector
    var injector = new DeferredInstanceInjector(form.Instances);

    // The injector wraps the form's current store, so it has to be built after the form exists and
    // before form.Instances is reassigned.
    injector.AddDeferredInstance("ClientForOpcCompliance", typeof(EasyUAClient), () => new EasyUAClient()
        {
            Isolated = true,
            IsolatedParameters = EasyUAAdaptableParameters.OpcCompliance,
        });
    injector.AddDeferredInstance("ClientForInteroperability", typeof(EasyUAClient), () => new EasyUAClient()
    {
        Isolated = true,
        IsolatedParameters = EasyUAAdaptableParameters.Interoperability,
    });
    // The two isolated clients differ only by name; with Isolated set, each one keeps its own
    // state, apart from the other.
    injector.AddDeferredInstance("IsolatedClient1", typeof(EasyUAClient), () => new EasyUAClient()
        {
            Isolated = true,
        });
    injector.AddDeferredInstance("IsolatedClient2", typeof(EasyUAClient), () => new EasyUAClient()
        {
            Isolated = true,
        });
    injector.AddDeferredInstance("ModelClientWithServerModel", typeof(UAModelClient), UAModelClient.CreateWithServerModel);

    // Replacing form.Instances with the injector makes the named clients show up without being
    // built yet; each factory runs only when its instance is first requested. The SaveInstance
    // calls below go through the injector, so they must come after this assignment.
    form.Instances = injector;
    // Add some custom instances
    form.Instances.SaveInstance("EmptyArrayOfByte", new Byte[] {});
    form.Instances.SaveInstance("EmptyArrayOfInt16", new Int16[] {});
    form.Instances.SaveInstance("EmptyArrayOfInt32", new Int32[] {});
    form.Instances.SaveInstance("EmptyArrayOfInt64", new Int64[] {});
    form.Instances.SaveInstance("EmptyArrayOfDecimal", new Decimal[] {});
    form.Instances.SaveInstance("EmptyArrayOfSingle", new Single[] {});
    form.Instances.SaveInstance("EmptyArrayOfDouble", new Double[] {});
    form.Instances.SaveInstance("EmptyArrayOfBoolean", new Boolean[] {});
    form.Instances.SaveInstance("EmptyArrayOfString", new String[] {});
    // Set initial action
    form.InitialAction = ObjectTestbedFormAction.Construct;
    // Imported namespaces
    form.ImportedNamespaces = new[]
    {
        "BriviNex.BaseLib.Diagnostics",
        "BriviNex.EasyOpc.UA",
        "BriviNex.EasyOpc.UA.Modelling",
        "System",
        "System.Collections.Generic",
    };
    // Show the form
    form.Show();
}
} // class Program
} // namespace BriviNex.EasyOpcUAFormsTestApp

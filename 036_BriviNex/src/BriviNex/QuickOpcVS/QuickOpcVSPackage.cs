using System;
using System.Globalization;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System.Drawing.Design;
using System.Reflection;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace BriviNex.QuickOpcVS
{
    /// <summary>
    /// This is the class that implements the package exposed by the assembly.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The minimum requirement for a class to be considered a valid package for Visual Studio
    /// is to implement the IVsPackage interface, and register itself with the shell.
    /// 
    /// This package uses the helper classes defined inside the Managed Package Framework (MPF) to do it:
    /// The class that derives from Package implements the IVsPackage interface and uses the
    /// registration attributes defined in the framework to register itself and its
    /// components with the shell.
    /// </para>
    /// <para>
    /// This package provides toolbox items from the component assemblies, placed on their own tab
    /// of the Toolbox.
    /// </para>
    /// </remarks>

    [
        PackageRegistration(UseManagedResourcesOnly = true),

        // The following attribute allow us to be visible in the menu "Help | About"
        DefaultRegistryRoot(@"Software\Microsoft\VisualStudio\9.0"),
        InstalledProductRegistration(false, "#110", "#112", "5.3", IconResourceID = 400),

        // The following attributes implement the actual Toolbox behavior
        ProvideToolboxItems(2),
        ProvideLoadKey("Standard", "5.3", "QuickOPC", "BriviNex", 1),

        Guid(GuidList.GuidQuickOpcVSPkgString)]
    public sealed class QuickOpcVSPackage : Package
    {
        /// <summary>
        /// Name of the Toolbox tab that holds every item this package adds. A fresh setup deletes
        /// all items under this tab and then removes the tab itself, so it should name a tab used
        /// only by this package.
        /// </summary>
        private const string CategoryTab = "QuickOPC";

        /// <summary>
        /// Default constructor of the package.
        /// Inside this method you can place any initialization code that does not require
        /// any Visual Studio service because at this point the package object is created but
        /// not sited yet inside Visual Studio environment. The place to do all the other
        /// initialization is the Initialize method.
        /// </summary>
        public QuickOpcVSPackage()
        {
            // Logs only. The package is not sited yet at this point, so no Visual Studio service
            // can be requested here.
            Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Entering constructor for: {0}", this));
        }

        /// <summary>
        /// Loads the named assembly's toolbox items through the MPF ToolboxService. The count goes
        /// into the trace message, so a zero shows an assembly that loaded but exposed no items.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private static System.Collections.ICollection ObtainToolboxItems(
            [NotNull] AssemblyName assemblyName)
        {
            return ToolboxService.GetToolboxItems(assemblyName);
        }

        /// <summary>
        /// Adds every item from one assembly to the given tab. On an upgrade, entries in the tab
        /// that equal a new item are removed first, so the same component does not appear twice.
        /// </summary>
        private static void ProvideToolboxItems(
            [NotNull] IToolboxService toolboxService, bool upgrade, string category,
            [NotNull] AssemblyName assemblyName)
        {
            System.Collections.ICollection toolboxItems = ObtainToolboxItems(assemblyName);
            Trace.WriteLine(string.Format(CultureInfo.CurrentCulture,
                "Obtained {0} toolbox items for assembly {1}",
                toolboxItems.Count, assemblyName));
            foreach (ToolboxItem toolboxItem in toolboxItems)
            {
                if (upgrade)
                {
                    // The tab's contents are fetched again for each new item because earlier
                    // passes of this loop remove and add entries.
                    ToolboxItemCollection oldToolboxItems = toolboxService.GetToolboxItems(category);
                    foreach (ToolboxItem oldToolboxItem in oldToolboxItems)
                    {
                        // Only an entry that compares equal is replaced. Entries with no match in
                        // the new set stay where they are.
                        if (oldToolboxItem.Equals(toolboxItem))
                        {
                            toolboxService.RemoveToolboxItem(oldToolboxItem);
                        }
                    }
                }

                // Items are added in both modes. On a fresh setup the tab was already emptied by
                // the caller, so nothing needs removing first.
                toolboxService.AddToolboxItem(toolboxItem, category);
                if (! upgrade)
                {
                    Trace.WriteLine(string.Format(CultureInfo.CurrentCulture,
                        "Adding item {0} using control {1} to tab {2} on the Toolbox",
                        toolboxItem, toolboxItem.TypeName, category));
                }

                // Selects the tab after each added item, so the tab being filled stays the
                // selected one.
                toolboxService.SelectedCategory = category;
            }

            // A single refresh after the loop makes all additions for this assembly visible
            // together.
            toolboxService.Refresh();
        }

        #region Package Members

        /// <summary>
        /// Initialization of the package.
        /// This method is only called if Visual Studio is running in interactive mode.
        /// </summary>
        protected override void Initialize()
        {
            // Initialize runs only when Visual Studio is interactive, so toolbox events are never
            // subscribed in a non-interactive run.
            Trace.WriteLine(string.Format(CultureInfo.CurrentCulture,
                "Entering Initialize() of: {0}", this));
            // The base call must run first so the package is sited and the toolbox events can be
            // raised.
            base.Initialize();

            Trace.WriteLine(string.Format(CultureInfo.CurrentCulture,
                "Subscribing to ToolboxInitialized and ToolboxUpgraded in Initialize() of : {0}",
                this));
            // Both handlers use the same routine. The flag passed decides whether the tab is
            // cleared or existing entries are replaced.
            base.ToolboxInitialized += OnToolboxInitialized;
            base.ToolboxUpgraded += OnToolboxUpgraded;
        }

        private void OnToolboxInitialized(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format(CultureInfo.CurrentCulture,
                "Entering OnToolboxInitialized for: {0}", this));
            // False means a fresh setup: the old tab is cleared and removed before the items are
            // added.
            this.ProvideToolboxItems(false);
        }

        private void OnToolboxUpgraded(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format(CultureInfo.CurrentCulture,
                "Entering OnToolboxUpgraded for: {0}", this));
            // The data has changed in the service, and the contents of the Toolbox
            // need to be updated.  Don't cleanup yet, since the old database is
            // still needed, but add new items for every item specified in the service.
            this.ProvideToolboxItems(true);
        }

        /// <summary>
        /// Fixed list of the assemblies whose toolbox items are offered. The names resolve through
        /// the AssemblyNames classes, so each one carries the current version and the shared public
        /// key token.
        /// </summary>
        private void ProvideToolboxItems(bool upgrade)
        {
            AssemblyName[] assemblyNames = new[]
                                               {
                                                   new AssemblyName(BriviNex.BaseLib.AssemblyNames.BaseLibExtensions),
                                                   new AssemblyName(BriviNex.BaseLib.AssemblyNames.BaseLibForms),
                                                   new AssemblyName(BriviNex.EasyOpc.AssemblyNames.EasyOpcClassic),
                                                   new AssemblyName(BriviNex.EasyOpc.AssemblyNames.EasyOpcClassicExtensions),
                                                   new AssemblyName(BriviNex.EasyOpc.AssemblyNames.EasyOpcClassicForms),
                                                   new AssemblyName(BriviNex.EasyOpc.UA.AssemblyNames.EasyOpcUA),
                                                   new AssemblyName(BriviNex.EasyOpc.UA.AssemblyNames.EasyOpcUAExtensions),
                                                   new AssemblyName(BriviNex.EasyOpc.UA.AssemblyNames.EasyOpcUAForms)
                                               };
            this.ProvideToolboxItems(upgrade, CategoryTab, assemblyNames);
        }

        /// <summary>
        /// Shared routine for both toolbox events. It needs both the managed toolbox service and
        /// the IVsToolbox COM interface, and it does nothing if either one is missing.
        /// </summary>
        private void ProvideToolboxItems(bool upgrade, string category,
            [JetBrains.Annotations.NotNull] IEnumerable<AssemblyName> assemblyNames)
        {
            IToolboxService toolboxService = GetService(typeof(IToolboxService)) as IToolboxService;
            if (toolboxService == null)
            {
                return;
            }

            IVsToolbox vsToolbox = GetService(typeof(IVsToolbox)) as IVsToolbox;
            if (vsToolbox == null)
            {
                return;
            }

            // Refreshes before the tab is read, so the removal below sees the current contents.
            toolboxService.Refresh();
            if (! upgrade)
            {
                // On a fresh setup, every old entry is removed before the tab itself is removed,
                // so no stale item is left behind.
                ToolboxItemCollection oldToolboxItems = toolboxService.GetToolboxItems(category);
                foreach (ToolboxItem oldToolboxItem in oldToolboxItems)
                {
                    toolboxService.RemoveToolboxItem(oldToolboxItem);
                }

                // A nonzero HRESULT is only traced, and items are still added. The tab is created
                // again when the first item is added.
                int errorCode = vsToolbox.RemoveTab(category);
                if (errorCode != 0)
                {
                    Trace.WriteLine(string.Format(CultureInfo.CurrentCulture,
                        "Error {0} removing tab {1} from the Toolbox", errorCode, category));
                }
            }

            foreach (AssemblyName assemblyName in assemblyNames)
            {
                ProvideToolboxItems(toolboxService, upgrade, category, assemblyName);
            }

            // Releases the assemblies loaded for toolbox item discovery once every assembly has
            // been processed.
            ToolboxService.UnloadToolboxItems();
        }

#endregion
    }
}

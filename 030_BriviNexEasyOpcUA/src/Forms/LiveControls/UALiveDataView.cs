/*
 * Shows live OPC UA monitored-item values in a virtual-mode list view, with one row per entry of
 * an observable collection of monitored item arguments. Collection change notifications drive
 * AddItems, RemoveItems and ResetItems, which keep a row-ordered array of the latest change event
 * args and a reference-keyed index dictionary in step under one lock. While the control is online,
 * the same changes subscribe or unsubscribe items through the embedded client, and its handles are
 * kept in a second dictionary. Subscription callbacks store new event args by row index and redraw
 * that row, and the list view builds each row on demand from the array. Online follows
 * OnlineDesign or OnlineRuntime depending on design mode and is applied at EndInit; mouse moves
 * over cells with a string Tag drive a two-timer tooltip.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Forms.Extensions;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.OperationModel;
using BriviNex.EasyOpc.UA.Extensions;

namespace BriviNex.EasyOpc.UA.Forms.LiveControls
{
    /// <summary>
    /// Live view displaying values of monitored items.
    /// </summary>
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ToolboxItem(false)]
    [Designable]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    public class UALiveDataView : UserControl, ISupportInitialize
    {
        /// <summary>
        /// Default value of the data column(s) to display.
        /// </summary>
        public const UALiveDataColumns DefaultDataColumns = UALiveDataColumns.Basic;

        /// <summary>
        /// Default value for <see cref="OnlineDesign"/> property.
        /// </summary>
        public const bool DefaultOnlineDesign = false;

        /// <summary>
        /// Default value for <see cref="OnlineRuntime"/> property.
        /// </summary>
        public const bool DefaultOnlineRuntime = true;

        /// <summary>
        /// Flags selecting the optional columns; UpdateColumns, MakeListViewItem and
        /// FillListViewItem test them in the same order, so sub-item k always lines up with column
        /// k.
        /// </summary>
        private UALiveDataColumns _dataColumns;

        /// <summary>
        /// Maps each subscribed arguments instance to the handle the client returned, compared by
        /// reference, so two equal-valued instances are separate entries; SubscribeItems adds
        /// entries and UnsubscribeItems or UnsubscribeAllItems remove them.
        /// </summary>
        [NotNull]
        private readonly Dictionary<UAMonitoredItemArguments, int> _handleDictionary = new Dictionary<UAMonitoredItemArguments, int>(ReferenceEqualityComparer<UAMonitoredItemArguments>.Instance);


        /// <summary>
        /// True from ShowTooltip until HideTooltip or the hiding timer tick; MouseMove uses it to
        /// decide between hiding the tip and cancelling a pending show.
        /// </summary>
        private bool _isTooltipShown;
        /// <summary>
        /// Lets MouseMove ignore events that report an unchanged position, so they neither hide a
        /// shown tip nor restart the show timer.
        /// </summary>
        private Point _lastMouseLocation;

        /// <summary>
        /// One slot per row, in row order, holding the latest change event args for that item;
        /// after every update under the lock its length equals the list view's VirtualListSize.
        /// </summary>
        [NotNull]
        private EasyUAMonitoredItemChangedEventArgs[] _eventArgsArray = new EasyUAMonitoredItemChangedEventArgs[0];

        /// <summary>
        /// Maps each displayed arguments instance, by reference, to its slot in _eventArgsArray;
        /// its keys are the full set of displayed items, which SubscribeAllItems relies on.
        /// </summary>
        [NotNull]
        private readonly Dictionary<UAMonitoredItemArguments, int> _itemIndexDictionary = new Dictionary<UAMonitoredItemArguments, int>(ReferenceEqualityComparer<UAMonitoredItemArguments>.Instance);

        /// <summary>
        /// Set once in the constructor through the private setter, which also hooks
        /// CollectionChanged.
        /// </summary>
        [NotNull]
        private UAMonitoredItemArgumentsCollection _monitoredItemArgumentsCollection;

        /// <summary>
        /// Captured from the hovered cell's Tag in MouseMove and shown when the show timer fires.
        /// </summary>
        [CanBeNull]
        private string _tooltipText;

        /// <summary>
        /// Position relative to the list view, taken from the cursor plus a small offset.
        /// </summary>
        private Point _tooltipLocation;

        /// <summary>
        /// Guards _eventArgsArray, _itemIndexDictionary and VirtualListSize changes, so
        /// subscription callbacks in SetEventArgs and row retrieval always see an array and
        /// dictionary that match.
        /// </summary>
        [NotNull]
        private readonly object _serialize = new object();

        /// <summary>
        /// Container owning the client, the tooltip and both timers, all disposed together in
        /// Dispose.
        /// </summary>
        [CanBeNull]
        private IContainer components;

        /// <summary>
        /// Runs in virtual mode: rows are not stored in it but built on request by
        /// listViewNoFlicker_RetrieveVirtualItem.
        /// </summary>
        [NotNull]
        private ListViewNoFlicker listViewNoFlicker;

        /// <summary>
        /// Performs every subscribe and unsubscribe call; it is created with components, so it is
        /// disposed with them.
        /// </summary>
        [NotNull]
        private EasyUAClient easyUAClient;

        [NotNull]
        private ToolTip toolTip1;

        /// <summary>
        /// Only clears _isTooltipShown after the same 5000 ms the tooltip is shown for.
        /// </summary>
        [NotNull]
        private System.Windows.Forms.Timer tooltipHidingTimer;

        /// <summary>
        /// Delays showing a cell tooltip by 100 ms after the last mouse move, since each move
        /// restarts it.
        /// </summary>
        [NotNull]
        private System.Windows.Forms.Timer tooltipShowTimer;

        /// <summary>
        /// Occurs when the view needs a description for the specified monitored item arguments.
        /// </summary>
        [Description("Formats the string to be displayed as a description for the specified monitored item arguments.")]
        public event EventHandler<ConvertEventArgs> FormatDescription;

        /// <summary>
        /// Occurs when the view needs a tooltip for the specified monitored item arguments.
        /// </summary>
        [Description("Formats the string to be displayed in a tooltip for the specified monitored item arguments.")]
        public event EventHandler<ConvertEventArgs> FormatTooltip;

        /// <summary>
        /// Occurs when the <see cref="Online"/> property value has changed.
        /// </summary>
        [Description("Raised when the Online property changes a value.")]
        public event EventHandler OnlineChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="UALiveDataView"/> class.
        /// </summary>
        public UALiveDataView()
        {
            // Set before UpdateColumns runs below, so the first set of headers reflects the
            // default flags.
            _dataColumns = DefaultDataColumns;

            // Must come before the next two lines, which use listViewNoFlicker and hook the
            // collection.
            InitializeComponent();

            // Assigning through the private setter attaches the change handler; the new collection
            // is empty, so no rows exist yet.
            MonitoredItemArgumentsCollection = new UAMonitoredItemArgumentsCollection();
            // Builds the header columns for the default flags.
            UpdateColumns();
        }

        /// <summary>
        /// Gets a string that will be used as the item's description.
        /// </summary>
        [NotNull]
        private static string GetDefaultDescription(
            [NotNull] UAMonitoredItemArguments monitoredItemArguments)
        {
            // A browse path takes priority over a node ID: a path whose last element targets
            // "Temperature" yields "Temperature", and an empty path yields an empty string.
            if (monitoredItemArguments.NodeDescriptor.HasBrowsePath)
            {
                UABrowsePathElement browsePathElement = monitoredItemArguments.NodeDescriptor.BrowsePath.Elements.LastOrDefault();
                if (browsePathElement != null)
                    return browsePathElement.TargetName.Name;
                return "";
            }
            // Without a browse path, the identifier string of the node ID is used; with neither,
            // the description is empty.
            if (monitoredItemArguments.NodeDescriptor.HasNodeId)
            {
                return UANodeId.GetIdentifierString(monitoredItemArguments.NodeDescriptor.NodeId.Identifier);
            }
            return "";
        }

        /// <summary>
        /// Gets a string that will be used as the item's tooltip.
        /// </summary>
        [NotNull]
        private static string GetDefaultTooltip(
            [NotNull] UAMonitoredItemArguments monitoredItemArguments)
        {
            // Builds one line per known part: endpoint, browse path if present, node ID if
            // present, and attribute, so both browse path and node ID appear when both are set.
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.AppendLine(String.Format(
                CultureInfo.CurrentCulture,
                "Endpoint: {0}",
                monitoredItemArguments.EndpointDescriptor
            ));

            if (monitoredItemArguments.NodeDescriptor.HasBrowsePath)
            {
                stringBuilder.AppendLine(String.Format(
                    CultureInfo.CurrentCulture,
                    "Browse path: {0}",
                    monitoredItemArguments.NodeDescriptor.BrowsePath
                ));
            }

            if (monitoredItemArguments.NodeDescriptor.HasNodeId)
            {
                stringBuilder.AppendLine(String.Format(
                    CultureInfo.CurrentCulture,
                    "Node ID: {0}",
                    monitoredItemArguments.NodeDescriptor.NodeId
                ));
            }

            stringBuilder.AppendLine(String.Format(
                CultureInfo.CurrentCulture,
                "Attribute: {0}",
                monitoredItemArguments.AttributeId
            ));

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Removes items from the array whose node descriptor is null.
        /// </summary>
        private static void Sanitize(
            [NotNull] ref UAMonitoredItemArguments[] monitoredItemArgumentsArray)
        {
            // Keeps the order of the items it retains; for example, three items where the second
            // has a null node descriptor become a new two-item array.
            int oldLength = monitoredItemArgumentsArray.Length;
            List<UAMonitoredItemArguments> list = new List<UAMonitoredItemArguments>();

            for (int index = 0; index < oldLength; index++)
            {
                UAMonitoredItemArguments monitoredItemArguments = monitoredItemArgumentsArray[index];
                if (!monitoredItemArguments.NodeDescriptor.IsNull)
                {
                    list.Add(monitoredItemArguments);
                }
            }

            // When nothing was dropped, the caller's array reference is left untouched and no copy
            // is made.
            if (list.Count == oldLength)
                return;

            monitoredItemArgumentsArray = list.ToArray();
        }

        /// <summary>
        /// Gets or sets the data columns displayed by this view.
        /// </summary>
        [DefaultValue(DefaultDataColumns)]
        [Description("The data columns displayed by this view.")]
        public UALiveDataColumns DataColumns
        {
            get { return _dataColumns; }
            set
            {
                // An equal value returns early, so the columns are rebuilt only on a real change.
                if (value == _dataColumns)
                    return;
                // Change the data
                UALiveDataColumns oldValue = _dataColumns;
                _dataColumns = value;
                // Handle the event
                OnDataColumnsChange(oldValue);
            }
        }

        /// <summary>
        /// Arguments defining the monitored items displayed.
        /// </summary>
        [NotNull]
        [Description("The arguments defining the monitored items displayed.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        public UAMonitoredItemArgumentsCollection MonitoredItemArgumentsCollection
        {
            get { return _monitoredItemArgumentsCollection; }
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            private set
            {
                // The same instance needs no rewiring; otherwise the old collection's handler is
                // removed so it no longer drives this view.
                if (value == _monitoredItemArgumentsCollection)
                    return;
                // The field is null only on the first assignment, from the constructor.
                if (_monitoredItemArgumentsCollection != null)
                    _monitoredItemArgumentsCollection.CollectionChanged -= MonitoredItemArgumentsCollectionOnCollectionChanged;
                _monitoredItemArgumentsCollection = value;
                _monitoredItemArgumentsCollection.CollectionChanged += MonitoredItemArgumentsCollectionOnCollectionChanged;
            }
        }


        /// <summary>
        /// Indicates whether this control establishes an active context.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Online
        {
            get { return _online; }
            set
            {
                // An equal value returns early, so OnOnlineChanged, and with it subscribing every
                // item, runs only on a real change and items are not subscribed a second time.
                if (value == _online)
                    return;
                // Set value
                _online = value;
                // Handle the change
                OnOnlineChanged();
            }
        }
        private bool _online;


        /// <summary>
        /// Indicates whether the design is made in online mode.
        /// </summary>
        [Description("Indicates whether the design is made in online mode.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(DefaultOnlineDesign)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool OnlineDesign
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            get { return _onlineDesign; }
            [EditorBrowsable(EditorBrowsableState.Never)]
            set
            {
                // The value is always stored but applied to Online only in design mode; EndInit
                // also reads it only in design mode.
                _onlineDesign = value;
                if (DesignMode)
                {
                    Online = _onlineDesign;
                }
            }
        }
        private bool _onlineDesign;

        /// <summary>
        /// Determines whether the control is online when in runtime mode.
        /// </summary>
        [Description("Determines whether the control is online when in runtime mode.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(DefaultOnlineRuntime)]
        public bool OnlineRuntime
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            get { return _onlineRuntime; }
            [EditorBrowsable(EditorBrowsableState.Never)]
            set
            {
                // The value is always stored but applied to Online only outside design mode, where
                // EndInit also reads it.
                _onlineRuntime = value;
                if (!DesignMode)
                {
                    Online = _onlineRuntime;
                }
            }
        }

        /// <summary>
        /// _online starts false, so a control created in code stays offline until EndInit runs or
        /// OnlineRuntime is set.
        /// </summary>
        private bool _onlineRuntime = DefaultOnlineRuntime;


        /// <summary>
        /// Instructs the control to initialize itself
        /// </summary>
        public void BeginInit()
        {
        }

        /// <summary>
        /// Instructs the control that the initialization is complete.
        /// </summary>
        public void EndInit()
        {
            // Applies the setting that matches the current mode once initialization is complete,
            // so items already added are subscribed together through OnOnlineChanged.
            Online = DesignMode ? OnlineDesign : OnlineRuntime;
        }

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">
        /// <b>true</b> to release both managed and unmanaged resources; <b>false</b> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disconnect
            Online = false;
            // Going offline above must come first, because UnsubscribeAllItems uses the client,
            // which belongs to components and is disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Resets the <see cref="MonitoredItemArgumentsCollection"/> property to its default value.
        /// </summary>
        protected void ResetMonitoredItemArgumentsCollection()
        {
            MonitoredItemArgumentsCollection.Clear();
        }

        /// <summary>
        /// Determines whether the <see cref="MonitoredItemArgumentsCollection"/> property should be persisted.
        /// </summary>
        protected bool ShouldSerializeMonitoredItemArgumentsCollection()
        {
            // An empty collection is left out of designer persistence.
            return MonitoredItemArgumentsCollection.Count != 0;
        }

        /// <summary>
        /// Adds the arguments corresponding to new items into internal data structures.
        /// </summary>
        private void AddItems([NotNull] UAMonitoredItemArguments[] newItemArray)
        {
            // An empty batch returns before taking the lock or touching the list view.
            int newCount = newItemArray.Length;

            if (newCount == 0)
                return;

            // Held while the array, dictionary and list size change together, so a callback or row
            // retrieval never sees them out of step.
            lock (_serialize)
            {
                // New slots are appended: with 3 existing rows and 2 new items, the array grows to
                // 5 and the items take indexes 3 and 4.
                int oldCount = _eventArgsArray.Length;
                int totalCount = oldCount + newCount;
                Array.Resize(ref _eventArgsArray, totalCount);
                for (int index = 0; index < newCount; index++)
                {
                    UAMonitoredItemArguments itemArguments = newItemArray[index];
                    int writingIndex = oldCount + index;
                    // The placeholder carries only the arguments, so the row shows its description
                    // until the first notification arrives through SetEventArgs.
                    _eventArgsArray[writingIndex] = new EasyUAMonitoredItemChangedEventArgs()
                    {
                        Arguments = new EasyUAMonitoredItemArguments(itemArguments)
                    };
                    // Records each item's row index; it is added before subscribing, because
                    // callbacks look the index up.
                    _itemIndexDictionary.AddNew(itemArguments, writingIndex);
                }
                // Set inside the lock so the list view never asks for an index past the end of the
                // array.
                listViewNoFlicker.VirtualListSize = totalCount;
            }

            // Subscribing happens after the lock is released, because the callbacks reach
            // SetEventArgs, which takes the same lock.
            if (Online)
            {
                SubscribeItems(newItemArray);
            }
        }

        /// <summary>
        /// Fills <see cref="ListViewItem"/> from data.
        /// </summary>
        private void FillListViewItem(
            [NotNull] ListViewItem listViewItem,
            [NotNull] UAAttributeDataResult attributeDataResult)
        {
            // Index starts at 1 because sub-item 0 holds the description; each enabled flag
            // consumes the next index in the same order as MakeListViewItem, so with only Value
            // and StatusCode enabled they land at 1 and 2.
            UAAttributeData attributeData = attributeDataResult.AttributeData;
            int index = 1;

            // When no attribute data is present, the value and timestamp cells are blank.
            if ((_dataColumns & UALiveDataColumns.Value) != 0)
            {
                ListViewItem.ListViewSubItem valueCell = listViewItem.SubItems[index];
                valueCell.ModifyText(attributeData == null ? "" : attributeData.DisplayValue());
                index++;
            }
            if ((_dataColumns & UALiveDataColumns.ServerTimestamp) != 0)
            {
                ListViewItem.ListViewSubItem serverTimestampCell = listViewItem.SubItems[index];
                serverTimestampCell.ModifyText(attributeData == null ? "" :
                    attributeData.ServerTimestamp.ToString(CultureInfo.CurrentCulture));
                index++;
            }
            if ((_dataColumns & UALiveDataColumns.SourceTimestamp) != 0)
            {
                ListViewItem.ListViewSubItem sourceTimestampCell = listViewItem.SubItems[index];
                sourceTimestampCell.ModifyText(attributeData == null ? "" :
                    attributeData.SourceTimestamp.ToString(CultureInfo.CurrentCulture));
                index++;
            }
            if ((_dataColumns & UALiveDataColumns.StatusCode) != 0)
            {
                ListViewItem.ListViewSubItem statusCodeCell = listViewItem.SubItems[index];
                statusCodeCell.ModifyText(attributeData == null ? "" : attributeData.StatusCode.ToString());
                index++;
            }
            if ((_dataColumns & UALiveDataColumns.ErrorCode) != 0)
            {
                ListViewItem.ListViewSubItem errorCodeCell = listViewItem.SubItems[index];
                // The cell shows the resource-formatted error code, and the Tag keeps a numeric
                // form that MouseMove shows as a tooltip; an error code of 5 gives "Numeric:
                // 0x00000005 (5)".
                errorCodeCell.ModifyText(String.Format(CultureInfo.CurrentCulture, Resource1.UALiveDataView_SubItemFormat_ErrorCode,
                    attributeDataResult.ErrorCode));
                StringBuilder tag = new StringBuilder();

                tag.AppendLine(String.Format(CultureInfo.CurrentCulture, "Numeric: 0x{0:X8} ({0})",
                    attributeDataResult.ErrorCode));

                errorCodeCell.Tag = tag.ToString();
                index++;
            }
            // The cell shows the base message, and the Tag holds the details for the tooltip; with
            // no exception the Tag is empty, so MouseMove shows no tooltip for this cell.
            if ((_dataColumns & UALiveDataColumns.Exception) != 0)
            {
                ListViewItem.ListViewSubItem exceptionCell = listViewItem.SubItems[index];
                Exception exception = attributeDataResult.Exception;
                exceptionCell.ModifyText(exception == null ? "" : exception.GetBaseMessage());

                StringBuilder tag = new StringBuilder();

                if (exception != null)
                {
                    tag.AppendLine(String.Format(CultureInfo.CurrentCulture, "Type: {0}",
                        exception.GetType()));
                    tag.AppendLine(String.Format(CultureInfo.CurrentCulture, "Source: {0}",
                        exception.Source));

                    tag.AppendLine(String.Format(CultureInfo.CurrentCulture, "Depth: {0}",
                        exception.GetDepth()));
                    tag.AppendLine(String.Format(CultureInfo.CurrentCulture, "Message: {0}",
                        exception.Message));
                    // The base-message line is added only when there is an inner exception.
                    if (exception.InnerException != null)
                    {
                        tag.AppendLine(String.Format(CultureInfo.CurrentCulture, "Base message: {0}",
                            exception.GetBaseMessage()));
                    }
                }

                exceptionCell.Tag = tag.ToString();
                index++;

            }
            if ((_dataColumns & UALiveDataColumns.DiagnosticsSummary) != 0)
            {
                ListViewItem.ListViewSubItem diagnosticsSummaryCell = listViewItem.SubItems[index];
                // The diagnostics summary is shown as given, and its cell has no Tag, so it gets
                // no tooltip.
                diagnosticsSummaryCell.ModifyText(attributeDataResult.DiagnosticsSummary);
                index++;
            }
        }

        /// <summary>
        /// Gets the description of the item for the specified monitored item arguments.
        /// </summary>
        [NotNull]
        private string GetDescription([NotNull] UAMonitoredItemArguments monitoredItemArguments)
        {
            // The args start with the arguments object as Value, so if no handler replaces it with
            // a string, the cast below yields null and the default description is used.
            ConvertEventArgs e = new ConvertEventArgs(monitoredItemArguments, typeof(string));
            RaiseFormatDescription(e);
            string result = e.Value as string;
            if (result == null)
                result = GetDefaultDescription(monitoredItemArguments);
            return result;
        }

        /// <summary>
        /// Gets the tooltip of the item for the specified monitored item arguments.
        /// </summary>
        [NotNull]
        private string GetTooltip([NotNull] UAMonitoredItemArguments monitoredItemArguments)
        {
            // As with the description, any value that is not a string, including the untouched
            // arguments object, falls back to the default tooltip.
            ConvertEventArgs e = new ConvertEventArgs(monitoredItemArguments, typeof(string));
            RaiseFormatTooltip(e);
            string result = e.Value as string;
            if (result == null)
                result = GetDefaultTooltip(monitoredItemArguments);
            return result;
        }

        /// <summary>
        /// Disables the tooltip by hiding it, and disables the timers.
        /// </summary>
        private void HideTooltip()
        {
            // The hiding timer is stopped too, so a stale tick cannot later clear the flag for a
            // tooltip shown afterwards.
            toolTip1.Hide(listViewNoFlicker);
            tooltipHidingTimer.Stop();
            _isTooltipShown = false;
        }

        [SuppressMessage("Microsoft.Mobility", "CA1601:DoNotUseTimersThatPreventPowerStateChanges")]
        private void listViewNoFlicker_MouseMove([NotNull] object sender, [NotNull] MouseEventArgs e)
        {
            // Repeated events at the same position are ignored, so they neither hide a shown tip
            // nor restart the delay.
            if (e.Location == _lastMouseLocation)
                return;
            _lastMouseLocation = e.Location;

            // Any real move either hides the current tip or cancels a pending one, so a tip
            // appears only once the mouse rests over a cell for the show delay.
            if (_isTooltipShown)
            {
                HideTooltip();
            }
            else
            {
                tooltipShowTimer.Stop();
            }

            // Hit-testing finds the cell under the cursor; outside any cell nothing further
            // happens.
            ListViewHitTestInfo hit = listViewNoFlicker.HitTest(e.Location);

            ListViewItem.ListViewSubItem subItem = hit.SubItem;
            if (subItem == null)
                return;

            // Only the error code and exception cells get string tags, so only they produce these
            // cell tooltips.
            _tooltipText = subItem.Tag as string;

            // A missing or empty tag leaves the show timer stopped, so no tooltip appears.
            if (String.IsNullOrEmpty(_tooltipText))
                return;

            // Places the tip 1 pixel right and 20 pixels below the cursor so it does not sit under
            // the pointer.
            _tooltipLocation = e.Location + new Size(1, 20);
            tooltipShowTimer.Interval = 100;
            tooltipShowTimer.Start();
        }

        private void listViewNoFlicker_RetrieveVirtualItem([NotNull] object sender, [NotNull] RetrieveVirtualItemEventArgs e)
        {
            // Locked so a callback or removal cannot swap the array while a row is read; rows are
            // rebuilt on every request, so the description and tooltip events run each time a row
            // is drawn.
            lock (_serialize)
            {
                int itemIndex = e.ItemIndex;
                // The index is within range because VirtualListSize always matches the array
                // length under this lock.
                EasyUAMonitoredItemChangedEventArgs eventArgs = _eventArgsArray[itemIndex];
                ListViewItem listViewItem = MakeListViewItem(eventArgs.Arguments);
                UAAttributeDataResult attributeDataResult = eventArgs;
                // Cells are filled only when the slot converts to a result; otherwise the row
                // keeps empty sub-items.
                if (attributeDataResult != null)
                {
                    FillListViewItem(listViewItem, attributeDataResult);
                }
                e.Item = listViewItem;
            }
        }

        /// <summary>
        /// Creates a new <see cref="ListViewItem"/> for the specified monitored item arguments.
        /// </summary>
        [NotNull]
        private ListViewItem MakeListViewItem([NotNull] UAMonitoredItemArguments monitoredItemArguments)
        {
            // The Tag keeps the arguments, and ToolTipText is the row-level tip the list view
            // shows because ShowItemToolTips is enabled.
            ListViewItem result = new ListViewItem
            {
                Tag = monitoredItemArguments,
                Text = GetDescription(monitoredItemArguments),
                ToolTipText = GetTooltip(monitoredItemArguments)
            };
            // SubItem 0 represents the text that is displayed in the Column 1; see MSDN notes for the ListViewItem.Text Property.
            if ((_dataColumns & UALiveDataColumns.Value) != 0)
            {
                // Each enabled column gets one empty sub-item, in the same flag order that
                // FillListViewItem indexes.
                result.SubItems.Add(new ListViewItem.ListViewSubItem());
            }
            if ((_dataColumns & UALiveDataColumns.ServerTimestamp) != 0)
            {
                result.SubItems.Add(new ListViewItem.ListViewSubItem());
            }
            if ((_dataColumns & UALiveDataColumns.SourceTimestamp) != 0)
            {
                result.SubItems.Add(new ListViewItem.ListViewSubItem());
            }
            if ((_dataColumns & UALiveDataColumns.StatusCode) != 0)
            {
                result.SubItems.Add(new ListViewItem.ListViewSubItem());
            }
            if ((_dataColumns & UALiveDataColumns.ErrorCode) != 0)
            {
                result.SubItems.Add(new ListViewItem.ListViewSubItem());
            }
            if ((_dataColumns & UALiveDataColumns.Exception) != 0)
            {
                result.SubItems.Add(new ListViewItem.ListViewSubItem());
            }
            if ((_dataColumns & UALiveDataColumns.DiagnosticsSummary) != 0)
            {
                result.SubItems.Add(new ListViewItem.ListViewSubItem());
            }
            return result;
        }

        private void MonitoredItemArgumentsCollectionOnCollectionChanged(
            [NotNull] object sender,
            [NotNull] NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Each notification is turned into an array of arguments and passed to the matching
            // add or remove path.
            switch (notifyCollectionChangedEventArgs.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddItems(notifyCollectionChangedEventArgs.NewItems.Cast<UAMonitoredItemArguments>().ToArray());
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveItems(notifyCollectionChangedEventArgs.OldItems.Cast<UAMonitoredItemArguments>().ToArray());
                    break;
                // A replace is a remove followed by an add, so replaced items move to the end:
                // rows A, B, C with B replaced by D become A, C, D.
                case NotifyCollectionChangedAction.Replace:
                    RemoveItems(notifyCollectionChangedEventArgs.OldItems.Cast<UAMonitoredItemArguments>().ToArray());
                    AddItems(notifyCollectionChangedEventArgs.NewItems.Cast<UAMonitoredItemArguments>().ToArray());
                    break;
                // A reset drops every row through ResetItems.
                case NotifyCollectionChangedAction.Reset:
                    ResetItems();
                    break;
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
        private void OnDataColumnsChange(UALiveDataColumns oldValue)
        {
            // Only the headers are rebuilt here; rows are created fresh on each retrieval, so they
            // pick up the new flags.
            UpdateColumns();
        }

        private void OnOnlineChanged()
        {
            // Going online subscribes every displayed item, and going offline unsubscribes all of
            // them; listeners are notified only after the subscription change.
            if (Online)
            {
                SubscribeAllItems();
            }
            else
            {
                UnsubscribeAllItems();
            }
            RaiseOnlineChanged(new EventArgs());
        }

        /// <summary>
        /// Raises the <see cref="FormatDescription"/> event.
        /// </summary>
        private void RaiseFormatDescription([NotNull] ConvertEventArgs e)
        {
            // The handler is copied to a local first, so it cannot become null between the check
            // and the call if a listener detaches meanwhile.
            EventHandler<ConvertEventArgs> handler = FormatDescription;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Raises the <see cref="FormatTooltip"/> event.
        /// </summary>
        private void RaiseFormatTooltip([NotNull] ConvertEventArgs e)
        {
            EventHandler<ConvertEventArgs> handler = FormatTooltip;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Raises the <see cref="OnlineChanged"/> event.
        /// </summary>
        private void RaiseOnlineChanged([NotNull] EventArgs e)
        {
            EventHandler handler = OnlineChanged;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Removes the arguments corresponding to the specified items from internal data structures.
        /// </summary>
        private void RemoveItems([NotNull] UAMonitoredItemArguments[] oldItemArray)
        {
            // An empty batch returns before unsubscribing or locking.
            int removeCount = oldItemArray.Length;

            if (removeCount == 0)
                return;

            if (Online)
            {
                // Unsubscribe them prior locking
                UnsubscribeItems(oldItemArray);
            }

            lock (_serialize)
            {
                int[] removedArray = new int[removeCount];
                // Collect the indexes of the removed items
                for (int removeIndex = 0; removeIndex < removeCount; removeIndex++)
                {
                    UAMonitoredItemArguments itemArguments = oldItemArray[removeIndex];
                    // Every removed item must already be in the dictionary, since the indexer
                    // throws for a missing key.
                    int itemIndex = _itemIndexDictionary[itemArguments];
                    removedArray[removeIndex] = itemIndex;
                }
                // Sort for easier re-indexing
                Array.Sort(removedArray);
                // Remove from the arguments
                int oldCount = _eventArgsArray.Length;
                int newCount = oldCount - removeCount;
                var newArray = new EasyUAMonitoredItemChangedEventArgs[newCount];
                // Maps each surviving row's old index to its new index; slots of removed rows stay
                // 0, but their keys are removed before the map is applied.
                int[] indexConvertArray = new int[oldCount];

                int cursor = 0;
                for (int oldIndex = 0; oldIndex < oldCount; oldIndex++)
                {
                    // Example: 5 rows with indexes 1 and 3 removed gives old 0→0, 1 skipped, 2→1,
                    // 3 skipped, 4→2, so new index = old index minus the number of removed rows
                    // before it.
                    if (cursor < removeCount && oldIndex == removedArray[cursor])
                    {
                        cursor++;
                    }
                    else
                    {
                        int index = oldIndex - cursor;
                        newArray[index] = _eventArgsArray[oldIndex];
                        indexConvertArray[oldIndex] = index;
                    }
                }

                _eventArgsArray = newArray;

                // Remove from the dictionary
                for (int removeIndex = 0; removeIndex < removeCount; removeIndex++)
                {
                    UAMonitoredItemArguments itemArguments = oldItemArray[removeIndex];
                    _itemIndexDictionary.RemoveExisting(itemArguments);
                }
                // Re-apply indexes
                foreach (var kvp in _itemIndexDictionary.ToArray())
                {
                    var key = kvp.Key;
                    int value = kvp.Value;
                    int index = indexConvertArray[value];
                    _itemIndexDictionary[key] = index;
                }
                // Redraw the rows of the remaining items
                if (newCount == 0)
                {
                    // With no rows left, the size is zeroed and the control invalidated so old
                    // rows disappear.
                    listViewNoFlicker.VirtualListSize = 0;
                    listViewNoFlicker.Invalidate();
                }
                else
                {
                    listViewNoFlicker.VirtualListSize = newCount;
                    // Rows before the first removed index keep their place; rows from it to the
                    // end have shifted up and must be redrawn.
                    int firstItemIndex = removedArray[0];
                    // See http://msdn.microsoft.com/en-us/library/sdxztyef.aspx
                    int lastItemIndex = newCount - 1;
                    // When all removed rows were at the end, the first removed index is past the
                    // new last row and there is nothing to redraw, so the invalid range is
                    // skipped.
                    if (firstItemIndex <= lastItemIndex)
                        listViewNoFlicker.RedrawItems(firstItemIndex, lastItemIndex, false);
                }
            }
        }

        /// <summary>
        /// Resets all items.
        /// </summary>
        private void ResetItems()
        {
            // Unsubscribing uses the client's unsubscribe-all call, and it runs before locking,
            // like in RemoveItems.
            if (Online)
            {
                // Unsubscribe them prior locking
                UnsubscribeAllItems();
            }

            lock (_serialize)
            {
                // The dictionary, the array and the list size are cleared together under the lock,
                // so they stay in step.
                _itemIndexDictionary.Clear();
                _eventArgsArray = new EasyUAMonitoredItemChangedEventArgs[0];
                listViewNoFlicker.VirtualListSize = 0;
            }
        }

        /// <summary>
        /// Replaces the current value and error information with new one in corresponding lists of items.
        /// </summary>
        private void SetEventArgs(
            [NotNull] UAMonitoredItemArguments monitoredItemArguments,
            [NotNull] EasyUAMonitoredItemChangedEventArgs eventArgs)
        {
            // Runs from the subscription callback built in SubscribeItems: it replaces one slot
            // and redraws only that row.
            lock (_serialize)
            {
                // Get the index
                int index = _itemIndexDictionary[monitoredItemArguments];
                // Stores the whole event args, so the next retrieval of this row shows the new
                // value, error and exception.
                _eventArgsArray[index] = eventArgs;
                listViewNoFlicker.RedrawItems(index, index, false);
            }
        }

        /// <summary>
        /// Displays a tooltip at the specified location
        /// </summary>
        private void ShowTooltip([NotNull] string tooltipText, Point location)
        {
            // The tooltip's own 5000 ms duration matches the hiding timer, so the flag is cleared
            // about when the tip disappears.
            toolTip1.Show(tooltipText, listViewNoFlicker, location, 5000);
            _isTooltipShown = true;
            tooltipHidingTimer.Interval = 5000;
            tooltipHidingTimer.Start();
        }

        /// <summary>
        /// Subscribes all monitored items registered to this control.
        /// </summary>
        private void SubscribeAllItems()
        {
            // The index dictionary's keys are exactly the displayed items, so this covers every
            // row.
            UAMonitoredItemArguments[] monitoredItemArgumentsArray = _itemIndexDictionary.Keys.ToArray();
            SubscribeItems(monitoredItemArgumentsArray);
        }

        /// <summary>
        /// Subscribes monitored items described by specified arguments
        /// to the server registered to this control.
        /// </summary>
        private void SubscribeItems([NotNull] UAMonitoredItemArguments[] monitoredItemArgumentsArray)
        {
            // Items whose node descriptor is null are never subscribed and get no handle, so their
            // rows stay without data and UnsubscribeItems skips them.
            Sanitize(ref monitoredItemArgumentsArray);

            int count = monitoredItemArgumentsArray.Length;
            EasyUAMonitoredItemArguments[] easyMonitoredItemArgumentsArray = new EasyUAMonitoredItemArguments[count];
            for (int index = 0; index < count; index++)
            {
                UAMonitoredItemArguments monitoredItemArguments = monitoredItemArgumentsArray[index];
                // Each lambda captures the local for its own iteration, so each callback updates
                // its own row; the sender argument is ignored.
                easyMonitoredItemArgumentsArray[index] = new EasyUAMonitoredItemArguments(
                    (_, eventArgs) => SetEventArgs(monitoredItemArguments, eventArgs),
                    monitoredItemArguments);
            }

            // The code pairs each returned handle with an argument by position in the array.
            int[] handleArray = easyUAClient.SubscribeMultipleMonitoredItems(easyMonitoredItemArgumentsArray);

            for (int index = 0; index < count; index++)
            {
                UAMonitoredItemArguments arguments = monitoredItemArgumentsArray[index];
                // Handles are recorded under the same reference keys, so UnsubscribeItems can find
                // them.
                _handleDictionary.AddNew(arguments, handleArray[index]);
            }
        }

        private void tooltipHidingTimer_Tick(
            [NotNull] object sender,
            [NotNull] EventArgs e)
        {
            // Only the flag is cleared here; the tooltip itself expires through the duration
            // passed to Show.
            tooltipHidingTimer.Stop();
            _isTooltipShown = false;
        }

        private void tooltipShowTimer_Tick(
            [NotNull] object sender,
            [NotNull] EventArgs e)
        {
            // Stopping first makes the timer one-shot, so the tip is shown once per pause of the
            // mouse.
            tooltipShowTimer.Stop();
            if (_tooltipText != null)
            {
                ShowTooltip(_tooltipText, _tooltipLocation);
            }
        }

        /// <summary>
        /// Unsubscribes all monitored items registered to this control.
        /// </summary>
        private void UnsubscribeAllItems()
        {
            // Drops every monitored item on this control's client and forgets all handles; rows
            // keep their last values.
            easyUAClient.UnsubscribeAllMonitoredItems();
            _handleDictionary.Clear();
        }

        /// <summary>
        /// Unsubscribes monitored items corresponding to the specified monitored item arguments
        /// from the server registered to this control
        /// </summary>
        private void UnsubscribeItems([NotNull] UAMonitoredItemArguments[] monitoredItemArgumentsArray)
        {
            // Only items with a recorded handle are unsubscribed, and their handles are removed
            // from the dictionary, so items never subscribed are skipped.
            int removeCount = monitoredItemArgumentsArray.Length;

            List<int> handleList = new List<int>();

            for (int removeIndex = 0; removeIndex < removeCount; removeIndex++)
            {
                UAMonitoredItemArguments monitoredItemArguments = monitoredItemArgumentsArray[removeIndex];
                int handle;
                if (_handleDictionary.TryGetValue(monitoredItemArguments, out handle))
                {
                    handleList.Add(handle);
                    _handleDictionary.RemoveExisting(monitoredItemArguments);
                }
            }

            // The batch may be empty when none of the items had a handle.
            easyUAClient.UnsubscribeMultipleMonitoredItems(handleList.ToArray());
        }

        /// <summary>
        /// Updates the columns after they have changed.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void UpdateColumns()
        {
            // The headers are rebuilt from scratch on every call: the description column always
            // comes first, at width 150.
            listViewNoFlicker.Columns.Clear();

            // Column 1: Description (Default)
            ColumnHeader c1 = new ColumnHeader
            {
                Text = Resource1.UALiveDataView_ColumnHeaderText_Description,
                Width = 150
            };
            listViewNoFlicker.Columns.Add(c1);

            // Additional columns
            if ((_dataColumns & UALiveDataColumns.Value) != 0)
            {
                ColumnHeader cValue = new ColumnHeader
                {
                    Text = Resource1.UALiveDataView_ColumnHeaderText_Value,
                    Width = 144
                };
                listViewNoFlicker.Columns.Add(cValue);
            }
            if ((_dataColumns & UALiveDataColumns.ServerTimestamp) != 0)
            {
                ColumnHeader cServerTimestamp = new ColumnHeader
                {
                    Text = Resource1.UALiveDataView_ColumnHeaderText_ServerTimestamp,
                    Width = 132
                };
                listViewNoFlicker.Columns.Add(cServerTimestamp);
            }
            if ((_dataColumns & UALiveDataColumns.SourceTimestamp) != 0)
            {
                ColumnHeader cSourceTimestamp = new ColumnHeader
                {
                    Text = Resource1.UALiveDataView_ColumnHeaderText_SourceTimestamp,
                    Width = 132
                };
                listViewNoFlicker.Columns.Add(cSourceTimestamp);
            }
            if ((_dataColumns & UALiveDataColumns.StatusCode) != 0)
            {
                ColumnHeader cStatusCode = new ColumnHeader
                {
                    Text = Resource1.UALiveDataView_ColumnHeaderText_StatusCode,
                    Width = 100
                };
                listViewNoFlicker.Columns.Add(cStatusCode);
            }
            if ((_dataColumns & UALiveDataColumns.ErrorCode) != 0)
            {
                ColumnHeader cErrorCode = new ColumnHeader
                {
                    Text = Resource1.UALiveDataView_ColumnHeaderText_ErrorCode,
                    Width = 80
                };
                listViewNoFlicker.Columns.Add(cErrorCode);
            }
            if ((_dataColumns & UALiveDataColumns.Exception) != 0)
            {
                ColumnHeader cException = new ColumnHeader
                {
                    Text = Resource1.UALiveDataView_ColumnHeaderText_Exception,
                    Width = 200
                };
                listViewNoFlicker.Columns.Add(cException);
            }
            if ((_dataColumns & UALiveDataColumns.DiagnosticsSummary) != 0)
            {
                ColumnHeader cDiagnosticsSummary = new ColumnHeader
                {
                    Text = Resource1.UALiveDataView_ColumnHeaderText_DiagnosticsSummary,
                    Width = 200
                };
                listViewNoFlicker.Columns.Add(cDiagnosticsSummary);
            }
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewNoFlicker = new BriviNex.BaseLib.Forms.ListViewNoFlicker();
            this.easyUAClient = new BriviNex.EasyOpc.UA.EasyUAClient(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tooltipHidingTimer = new System.Windows.Forms.Timer(this.components);
            this.tooltipShowTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // listViewNoFlicker
            // 
            this.listViewNoFlicker.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.listViewNoFlicker.Location = new System.Drawing.Point(0, 0);
            this.listViewNoFlicker.Name = "listViewNoFlicker";
            this.listViewNoFlicker.ShowItemToolTips = true;
            this.listViewNoFlicker.Size = new System.Drawing.Size(600, 150);
            this.listViewNoFlicker.TabIndex = 0;
            this.listViewNoFlicker.UseCompatibleStateImageBehavior = false;
            this.listViewNoFlicker.View = System.Windows.Forms.View.Details;
            this.listViewNoFlicker.VirtualMode = true;
            this.listViewNoFlicker.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewNoFlicker_RetrieveVirtualItem);
            this.listViewNoFlicker.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listViewNoFlicker_MouseMove);
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // tooltipHidingTimer
            // 
            this.tooltipHidingTimer.Tick += new System.EventHandler(this.tooltipHidingTimer_Tick);
            // 
            // tooltipShowTimer
            // 
            this.tooltipShowTimer.Tick += new System.EventHandler(this.tooltipShowTimer_Tick);
            // 
            // UALiveDataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewNoFlicker);
            this.DoubleBuffered = true;
            this.Name = "UALiveDataView";
            this.Size = new System.Drawing.Size(600, 150);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Subscribes to a fixed list of OPC UA monitored items and shows each one as a colored cell in a
 * grid drawn on a panel. Start builds the list, gives every item its list index as State, sizes
 * the element array and the grid, then subscribes. Each change notification stores its event
 * arguments at that index and repaints only that cell. RecalculateGeometry turns ElementCount and
 * the panel size into DimensionElements and ElementSize. ComputeElementRectangle uses those to map
 * an index to pixels, for both painting and invalidation. Stop unsubscribes but leaves the stored
 * notifications, so the grid keeps its last picture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpcUAFormsTestApp
{
    public class ChallengeTestForm : Form
    {
        public ChallengeTestForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it reads panel1's size; with ElementCount
            // still 0 it yields a single 1×1 cell.
            RecalculateGeometry();
        }

        /// <summary>
        /// Number of monitored items shown, set only in startButton_Click; only a real change of
        /// value triggers a grid recalculation through OnElementCountChanged.
        /// </summary>
        public int ElementCount
        {
            get { return _elementCount; }
            private set
            {
                var oldValue = _elementCount;
                _elementCount = value;
                if (value != oldValue)
                {
                    OnElementCountChanged(oldValue);
                }
            }
        }

        /// <summary>
        /// Turns a hash code into an opaque color, so equal hashes always draw the same color. The
        /// code is multiplied by a constant with wraparound to spread its bits, alpha is forced to
        /// 0xFF, and the top byte is ORed into the blue byte; e.g. a scrambled value of 0x12345678
        /// gives 0xFF34567A.
        /// </summary>
        private static Color ColorFromHashCode(int hashCode)
        {
            hashCode = unchecked((int)(hashCode * 0x9E3779B1));
            return Color.FromArgb(hashCode | unchecked((int)0xFF000000) | ((hashCode >> 24) & 0xFF));
        }

        /// <summary>
        /// Maps an index to its cell in row-major order using the grid from RecalculateGeometry.
        /// Each edge is truncated from the float cell size separately, so neighbouring cells share
        /// edges with no gaps. Example: 4 columns, cell size 10.5×8 and index 9 give row 2, column
        /// 1, left 10, right 21, top 16, bottom 24, so an 11×8 rectangle at (10,16).
        /// </summary>
        private Rectangle ComputeElementRectangle(int elementIndex)
        {
            var rowIndex = elementIndex / DimensionElements.X;
            var columnIndex = elementIndex - DimensionElements.X * rowIndex;
            var left = (int)(columnIndex * ElementSize.X);
            var top = (int)(rowIndex * ElementSize.Y);
            var right = (int)((columnIndex + 1) * ElementSize.X);
            var bottom = (int)((rowIndex + 1) * ElementSize.Y);
            return new Rectangle(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// Builds 4345 items across eight endpoints in a fixed order, each with sampling interval
        /// 250. An item's position in this list becomes its State and its grid cell, so reordering
        /// or inserting entries moves items on screen.
        /// </summary>
        [NotNull]
        private IEnumerable<EasyUAMonitoredItemArguments> CreateMonitoredItems()
        {
            var samplingInterval = 250;
            var result =new List<EasyUAMonitoredItemArguments>();
            {
                var endpointDescriptor2 = "opc.tcp://192.168.10.168:4841";
                string[] typeNames =
                {
                    "dyn_BOOL", "dyn_BOOLx",
                    "dyn_BSTR_0", "dyn_BSTR_1", "dyn_BSTR_2",
                    "dyn_BSTRARRAY",
                    "dyn_I1", "dyn_I1x", "dyn_I2", "dyn_I2x", "dyn_I4", "dyn_I4x",
                    "dyn_R4", "dyn_R4x", "dyn_R8", "dyn_R8x",
                    "dyn_UI1", "dyn_UI1x", "dyn_UI2", "dyn_UI2x", "dyn_UI4", "dyn_UI4x",
                };
                foreach (var typeName in typeNames)
                {
                    result.Add(new EasyUAMonitoredItemArguments(
                        null,
                        endpointDescriptor2,
                        string.Format("nsu=PLC1;ns=4;s=GVL_dynamic.{0}", typeName),
                        samplingInterval));
                }
                {
                    var endpointDescriptor3 = "opc.tcp://192.168.10.35";
                    string[] typeNames3 =
                    {
                        "bBool", "byByte", "diDint", "dwDate", "dwDateTime",
                        "dwDword", "dwTime", "dwTimeDay", "dwTod", "iInt",
                        "liLint", "lrLreal", "lwLtime", "lwLword", "rReal",
                        "siSint", "strString", "udiUdint", "uiUint", "uliUlint",
                        "usiUsint", "wstrWstring", "wWord",
                    };
                    foreach (var typeName in typeNames3)
                    {
                        result.Add(new EasyUAMonitoredItemArguments(
                            null,
                            endpointDescriptor3,
                            string.Format("nsu=http://www.boschrexroth.com/IndraLogic;ns=4;s=Application.DYNDATA.{0}", typeName),
                            samplingInterval));
                    }
                    {
                        var endpointDescriptor4 = "opc.tcp://test-host-a.example:62000/MovNextUAServer";
                        // Each of these five loops adds 100 items numbered 001 to 100 by the D3
                        // format, e.g. i = 7 gives Boolean007.
                        for (var i = 1; i <= 100; i++)
                        {
                            result.Add(new EasyUAMonitoredItemArguments(
                                null,
                                endpointDescriptor4,
                                string.Format("ns=2;s=28f9ab99-04c9-45f1-9d9e-a5b1d95fa1dd?DynamicValues/Scalar/ReadWrite/Booleans/Boolean{0:D3}", i),
                                samplingInterval));
                        }
                        for (var i = 1; i <= 100; i++)
                        {
                            result.Add(new EasyUAMonitoredItemArguments(
                                null,
                                endpointDescriptor4,
                                string.Format("ns=2;s=28f9ab99-04c9-45f1-9d9e-a5b1d95fa1dd?DynamicValues/Scalar/ReadWrite/Int32/Int32_{0:D3}", i),
                                samplingInterval));
                        }
                        for (var i = 1; i <= 100; i++)
                        {
                            result.Add(new EasyUAMonitoredItemArguments(
                                null,
                                endpointDescriptor4,
                                string.Format("ns=2;s=28f9ab99-04c9-45f1-9d9e-a5b1d95fa1dd?DynamicValues/Scalar/ReadWrite/UInt64/UInt64_{0:D3}", i),
                                samplingInterval));
                        }
                        for (var i = 1; i <= 100; i++)
                        {
                            result.Add(new EasyUAMonitoredItemArguments(
                                null,
                                endpointDescriptor4,
                                string.Format("ns=2;s=28f9ab99-04c9-45f1-9d9e-a5b1d95fa1dd?DynamicValues/Scalar/ReadWrite/Double/Double{0:D3}", i),
                                samplingInterval));
                        }
                        for (var i = 1; i <= 100; i++)
                        {
                            result.Add(new EasyUAMonitoredItemArguments(
                                null,
                                endpointDescriptor4,
                                string.Format("ns=2;s=28f9ab99-04c9-45f1-9d9e-a5b1d95fa1dd?DynamicValues/Scalar/ReadWrite/String/String{0:D3}", i),
                                samplingInterval));
                        }
                        {
                            var endpointDescriptor5 = "opc.tcp://test-host-b.example:53530/OPCUA/SimulationServer";
                            // Zero-based, so names run from DataItem_0000 to DataItem_0999.
                            for (var i = 0; i < 1000; i++)
                            {
                                result.Add(new EasyUAMonitoredItemArguments(
                                    null,
                                    endpointDescriptor5,
                                    string.Format("ns=4;s=DataItem_{0:D4}", i),
                                    samplingInterval));
                            }
                            {
                                var endpointDescriptor6 = "opc.tcp://test-host-c.example:4845";
                                // Each pass adds four items for the same number i + 1, so they
                                // take adjacent cells: Bool001, Float001, Int16001, String001,
                                // then Bool002 and so on.
                                for (var i = 0; i < 100; i++)
                                {
                                    result.Add(new EasyUAMonitoredItemArguments(
                                        null,
                                        endpointDescriptor6,
                                        string.Format("nsu=SYM:;ns=7;s=S7_400.Dynamic.Scalar.ReadWrite.Bool{0:D3}", i + 1),
                                        samplingInterval));

                                    result.Add(new EasyUAMonitoredItemArguments(
                                        null,
                                        endpointDescriptor6,
                                        string.Format("nsu=SYM:;ns=7;s=S7_400.Dynamic.Scalar.ReadWrite.Float{0:D3}", i + 1),
                                        samplingInterval));

                                    result.Add(new EasyUAMonitoredItemArguments(
                                        null,
                                        endpointDescriptor6,
                                        string.Format("nsu=SYM:;ns=7;s=S7_400.Dynamic.Scalar.ReadWrite.Int16{0:D3}", i + 1),
                                        samplingInterval));

                                    result.Add(new EasyUAMonitoredItemArguments(
                                        null,
                                        endpointDescriptor6,
                                        string.Format("nsu=SYM:;ns=7;s=S7_400.Dynamic.Scalar.ReadWrite.String{0:D3}", i + 1),
                                        samplingInterval));
                                }
                                {
                                    var endpointDescriptor7 = "opc.tcp://test-host-c.example:4850";
                                    for (var i = 0; i < 100; i++)
                                    {
                                        result.Add(new EasyUAMonitoredItemArguments(
                                            null,
                                            endpointDescriptor7,
                                            string.Format("nsu=SYM:;ns=7;s=S7_1500.Dynamic.Scalar.ReadWrite.Bool{0:D3}", i + 1),
                                            samplingInterval));

                                        result.Add(new EasyUAMonitoredItemArguments(
                                            null,
                                            endpointDescriptor7,
                                            string.Format("nsu=SYM:;ns=7;s=S7_1500.Dynamic.Scalar.ReadWrite.Float{0:D3}", i + 1),
                                            samplingInterval));

                                        result.Add(new EasyUAMonitoredItemArguments(
                                            null,
                                            endpointDescriptor7,
                                            string.Format("nsu=SYM:;ns=7;s=S7_1500.Dynamic.Scalar.ReadWrite.Int16{0:D3}", i + 1),
                                            samplingInterval));

                                        result.Add(new EasyUAMonitoredItemArguments(
                                            null,
                                            endpointDescriptor7,
                                            string.Format("nsu=SYM:;ns=7;s=S7_1500.Dynamic.Scalar.ReadWrite.String{0:D3}", i + 1),
                                            samplingInterval));
                                    }
                                    {
                                        var endpointDescriptor8 = "opc.tcp://test-host-d.example:62541/TestServer";
                                        // Numeric node IDs 1 to 1000 in namespace 8.
                                        for (var i = 0; i < 1000; i++)
                                        {
                                            result.Add(new EasyUAMonitoredItemArguments(
                                                null,
                                                endpointDescriptor8,
                                                string.Format("ns=8;i={0}", i + 1),
                                                samplingInterval));
                                        }
                                        {
                                            var endpointDescriptor9 = "opc.tcp://test-host-e.example:4880/Softing";
                                            // Ten namespaces, 4 through 13, each with numeric IDs
                                            // 1 to 100, giving 1000 items.
                                            for (int ns = 4; ns <= 13; ns++)
                                            {
                                                for (var i = 0; i < 100; i++)
                                                {
                                                    result.Add(new EasyUAMonitoredItemArguments(
                                                        null,
                                                        endpointDescriptor9,
                                                        string.Format("ns={0};i={1}", ns, i + 1),
                                                        samplingInterval));
                                                }
                                            }
                                            {
                                                // This is the only return; the nested blocks above
                                                // just limit the scope of each endpoint variable.
                                                return result;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs for each change notification. State holds the item's list index from
        /// startButton_Click, so it indexes both _elementArray and the grid. Invalidating only that
        /// cell's rectangle keeps the repaint to that cell rather than the whole panel.
        /// </summary>
        private void easyUAClient1_MonitoredItemChanged(object sender, [NotNull] EasyUAMonitoredItemChangedEventArgs e)
        {
            var arguments = e.Arguments;
            var i = (int)arguments.State;
            _elementArray[i] = e;
            var rectangle = ComputeElementRectangle(i);
            panel1.Invalidate(rectangle);
        }

        /// <summary>
        /// The cell count drives the grid shape, so any change in count needs a new layout.
        /// </summary>
        private void OnElementCountChanged(int oldValue)
        {
            RecalculateGeometry();
        }

        private void PaintElement(int elementIndex, [NotNull] Graphics graphics)
        {
            var elementRectangle = ComputeElementRectangle(elementIndex);
            PaintElement(elementIndex, graphics, elementRectangle);
        }

        /// <summary>
        /// The frame uses Width - 1 and Height - 1 because DrawRectangle covers one pixel more than
        /// the given size; the fill then uses the rectangle shrunk by one pixel so it stays inside
        /// the frame.
        /// </summary>
        private void PaintElement(int elementIndex, [NotNull] Graphics graphics, Rectangle elementRectangle)
        {
            var element = _elementArray[elementIndex];
            graphics.DrawRectangle(new Pen(Color.Black), elementRectangle.X, elementRectangle.Y, elementRectangle.Width - 1, elementRectangle.Height - 1);
            var rectangle = elementRectangle;
            rectangle.Inflate(-1, -1);
            // Null means no notification has arrived for this index since the array was sized.
            if (element == null)
            {
                graphics.FillRectangle(new HatchBrush(HatchStyle.Horizontal, Color.DarkGray), rectangle);
                return;
            }
            var args = (EasyUAMonitoredItemChangedEventArgs)element;
            var exception = args.Exception;
            // A notification carrying an exception is shown as a vertical hatch colored by the
            // exception's hash.
            if (exception != null)
            {
                var hashCode = exception.GetHashCode();
                graphics.FillRectangle(new HatchBrush(HatchStyle.Vertical, ColorFromHashCode(hashCode)), rectangle);
                return;
            }
            var attributeData = args.AttributeData;
            var value = attributeData.Value;
            // Without a value, the status code's internal value picks the color of a diagonal
            // hatch.
            if (value == null)
            {
                var statusCode = (int)attributeData.StatusCode.InternalValue;
                graphics.FillRectangle(new HatchBrush(HatchStyle.LightUpwardDiagonal, ColorFromHashCode(statusCode)), rectangle);
                return;
            }
            // The value's hash picks a solid color, so a changed value normally shows as a new
            // color.
            graphics.FillRectangle(new SolidBrush(ColorFromHashCode(value.GetHashCode())), rectangle);
        }

        /// <summary>
        /// Fills a spare cell past ElementCount with a cross hatch over its whole rectangle,
        /// without the black frame.
        /// </summary>
        private void PaintUnused(int elementIndex, [NotNull] Graphics graphics)
        {
            var elementRectangle = ComputeElementRectangle(elementIndex);
            Brush brush = new HatchBrush(HatchStyle.DiagonalCross, Color.DarkGray);
            graphics.FillRectangle(brush, elementRectangle);
        }

        /// <summary>
        /// Paints every item cell, then the spare cells that complete the grid. WinForms clips
        /// drawing to the invalidated region, so after a single-cell Invalidate only that cell
        /// changes on screen.
        /// </summary>
        private void panel1_Paint(object sender, [NotNull] PaintEventArgs e)
        {
            for (var i = 0; i < ElementCount; i++)
            {
                PaintElement(i, e.Graphics);
            }
            for (var i = ElementCount; i < (DimensionElements.X * DimensionElements.Y); i++)
            {
                PaintUnused(i, e.Graphics);
            }
        }

        /// <summary>
        /// Cell sizes depend on the panel size, so a resize needs new geometry and a full repaint.
        /// </summary>
        private void panel1_Resize(object sender, EventArgs e)
        {
            RecalculateGeometry();
            panel1.Invalidate();
        }

        /// <summary>
        /// Aims for close-to-square cells: panel area divided by ElementCount gives an area per
        /// cell, and its square root gives a side length. Rounding up both counts errs toward spare
        /// cells. Example: a 610×509 panel and 4345 items give 310490 / 4345 = 71 (integer
        /// division) and a side of about 8.43. That makes 73 columns by 61 rows, 4453 cells.
        /// </summary>
        private void RecalculateGeometry()
        {
            var width = panel1.Width;
            var height = panel1.Height;
            int dimensionX;
            int dimensionY;
            // With nothing to show, the grid is one cell covering the whole panel, which
            // panel1_Paint draws as unused.
            if (ElementCount == 0)
            {
                dimensionX = 1;
                dimensionY = 1;
            }
            else
            {
                var areaTotal = width * height;
                var areaPerElement = areaTotal / ElementCount;
                var idealSize = (float)Math.Sqrt(areaPerElement);
                var sizeX = idealSize;
                var sizeY = sizeX;
                dimensionX = (int)Math.Ceiling(width / idealSize);
                dimensionY = (int)Math.Ceiling(height / sizeY);
            }
            // Cells are stretched to fill the panel exactly, so they may be slightly non-square;
            // in the example about 8.36×8.34 pixels.
            var size2X = (float)width / dimensionX;
            var size2Y = (float)height / dimensionY;
            DimensionElements = new Point(dimensionX, dimensionY);
            ElementSize = new PointF(size2X, size2Y);
        }

        /// <summary>
        /// Order matters: each item gets its index as State before subscribing. The array is
        /// resized and ElementCount set before SubscribeMultipleMonitoredItems, so storage and grid
        /// fit every index a notification can carry.
        /// </summary>
        private void startButton_Click(object sender, EventArgs e)
        {
            // These session settings make the client accept any server certificate and skip the
            // endpoint domain check for the subscriptions made below.
            easyUAClient1.IsolatedParameters.Session.CertificateAcceptancePolicy.AcceptAnyCertificate = true;
            easyUAClient1.IsolatedParameters.Session.CheckEndpointDomain = false;

            var monitoredItems = CreateMonitoredItems();

            var monitoredItemArray = monitoredItems.ToArray();
            var count = monitoredItemArray.Length;
            // When the EndpointHost app setting is present and not empty, it replaces only the
            // host of every endpoint, keeping scheme, port and path.
            var endpointHost = System.Configuration.ConfigurationManager.AppSettings["EndpointHost"];
            for (var i = 0; i < count; i++)
            {
                var monitoredItem = monitoredItemArray[i];
                monitoredItem.State = i;
                if (!string.IsNullOrEmpty(endpointHost))
                    monitoredItem.EndpointDescriptor = new UriBuilder(monitoredItem.EndpointDescriptor.UrlString) { Host = endpointHost }.Uri;
            }
            // Array.Resize keeps existing entries, so after Stop and a new Start cells keep their
            // last notification until a new one arrives; new slots start as null.
            Array.Resize(ref _elementArray, count);
            // Recomputes the grid through OnElementCountChanged only if the count differs from
            // before.
            ElementCount = count;
            easyUAClient1.SubscribeMultipleMonitoredItems(monitoredItemArray);
            startButton.Enabled = false;
            stopButton.Enabled = true;
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            // Stored notifications are kept, so the grid goes on showing the last known state of
            // every item.
            easyUAClient1.UnsubscribeAllMonitoredItems();
            startButton.Enabled = true;
            stopButton.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires Paint and Resize on the panel and MonitoredItemChanged on the client; Stop starts
        /// disabled until Start is clicked.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.startButton = new Button();
            this.stopButton = new Button();
            this.easyUAClient1 = new EasyUAClient();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
            | (AnchorStyles.Left | AnchorStyles.Right));
            this.panel1.Location = new Point(12, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(610, 509);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            this.panel1.Resize += new EventHandler(this.panel1_Resize);
            // 
            // startButton
            // 
            this.startButton.Location = new Point(12, 12);
            this.startButton.Name = "startButton";
            this.startButton.Size = new Size(75, 23);
            this.startButton.TabIndex = 1;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new EventHandler(this.startButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Enabled = false;
            this.stopButton.Location = new Point(94, 12);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new Size(75, 23);
            this.stopButton.TabIndex = 2;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new EventHandler(this.stopButton_Click);
            // 
            // easyUAClient1
            // 
            this.easyUAClient1.IsolatedParameters.Session.KeepAliveIntervalDebug = 5000;
            this.easyUAClient1.IsolatedParameters.Session.RetrialDelay = 15000;
            this.easyUAClient1.MonitoredItemChanged += new EasyUAMonitoredItemChangedEventHandler(this.easyUAClient1_MonitoredItemChanged);
            // 
            // ChallengeTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 562);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.panel1);
            this.Name = "ChallengeTestForm";
            this.Text = "ChallengeTestForm";
            this.ResumeLayout(false);
        }

        [CanBeNull]
        private IContainer components;

        [NotNull]
        private Panel panel1;

        [NotNull]
        private Button startButton;

        [NotNull]
        private EasyUAClient easyUAClient1;

        [NotNull]
        private Button stopButton;

        /// <summary>
        /// Latest notification per item index, typed as object and cast back in PaintElement; an
        /// entry stays null until its first notification.
        /// </summary>
        [NotNull]
        private object[] _elementArray = new object[0];

        private int _elementCount;
        /// <summary>
        /// Grid shape: X columns and Y rows.
        /// </summary>
        private Point DimensionElements { get; set; }

        /// <summary>
        /// Width (X) and height (Y) of one cell in pixels, kept as floats so
        /// ComputeElementRectangle truncates each edge separately.
        /// </summary>
        private PointF ElementSize { get; set; }
    }
}

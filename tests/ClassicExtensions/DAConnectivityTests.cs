using System;
using System.ComponentModel;
using System.Linq;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.Connectivity;
using Xunit;

namespace BriviNex.Tests.ClassicExtensions
{
    public class DAConnectivityTests
    {
        [Fact]
        public void PointEditorShownModelesslyClosesWithCancel()
        {
            // As program 001 opens it: with Show, where a button's DialogResult alone closes nothing.
            var form = new BriviNex.BaseLib.Forms.Connectivity.Browsing.PointEditorForm { Connectivity = new DAConnectivity() };
            form.Show();
            var buttons = form.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => c.Controls.OfType<System.Windows.Forms.Button>());
            buttons.Single(button => button.Text == "Cancel").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void PointReaderReadsAnItemAndAPropertyTogether()
        {
            // Behind the check: the reader that DAConnectivity.CreateReader makes over its licensed client.
            using (var client = new EasyDAClient())
            {
                var reader = new DAPointReader(client);
                var itemArguments = new DAItemPointReadArguments();
                var propertyArguments = new DAPropertyPointReadArguments();

                // Frozen, the reads are collected and made together when thawed.
                reader.Freeze();
                reader.Read(new DAItemPoint(Kit.Server, new DAItemDescriptor("Simulation.ReadOnly_I4")),
                    new DAItemPointReadParameters(), itemArguments);
                ((IPointReader) reader).Read(new DAPropertyPoint(Kit.Server, new DANodeDescriptor("Simulation.ReadOnly_I4"),
                    new DAPropertyDescriptor(new DAPropertyId(DAPropertyIds.DataType))), new object(), propertyArguments);
                Assert.Null(itemArguments.Value);
                reader.Thaw();

                Assert.Null(itemArguments.Exception);
                Assert.Equal(42, itemArguments.Value);
                Assert.True(itemArguments.Quality.IsGood);
                Assert.Null(propertyArguments.Exception);
                Assert.Equal(3, Convert.ToInt32(propertyArguments.Value)); // VT_I4
            }
        }

        [Fact]
        public void SubscriberDroppedWhileItsClientLivesOnIsCollected()
        {
            // Behind the check: a subscriber as DAConnectivity.CreateSubscriber makes it, dropped by its user.
            using (var client = new EasyDAClient())
            {
                WeakReference subscriber = null;
                var thread = new System.Threading.Thread(() => subscriber = new WeakReference(new DAPointSubscriber(client)));
                thread.Start();
                thread.Join();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                Assert.False(subscriber.IsAlive);
            }
        }

        [Fact]
        public void ReaderIsRefusedWithoutALicence()
        {
            using (var connectivity = new DAConnectivity())
                Assert.Throws<LicenseException>(() => connectivity.CreateReader());
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.Connectivity;
using Xunit;

namespace BriviNex.Tests.UAExtensions
{
    public class UAConnectivityTests
    {
        [Fact]
        public void PointReaderReadsAPoint()
        {
            // Behind the check: the reader that UAConnectivity.CreateReader makes over its licensed client.
            using (var client = new EasyUAClient())
            {
                var arguments = new UAAttributePointReadArguments();
                new UAPointReader(client).Read(new UAAttributePoint(Demo.Endpoint, Demo.ReadOnlyInt32),
                    new UAAttributePointReadParameters(), arguments);
                Assert.Null(arguments.Exception);
                Assert.Equal(12345, arguments.AttributeData.Value);
            }
        }

        [Fact]
        public void SubscribersOverOneClientReportOnlyTheirOwnPoints()
        {
            // Behind the check: two subscribers as UAConnectivity.CreateSubscriber makes them, over its one client.
            using (var client = new EasyUAClient())
            {
                var first = new UAPointSubscriber(client);
                var second = new UAPointSubscriber(client);
                var firstPoints = new List<UAAttributePoint>();
                var secondPoints = new List<UAAttributePoint>();
                first.PointChanged += (sender, e) => { lock (firstPoints) firstPoints.Add(e.Point); };
                second.PointChanged += (sender, e) => { lock (secondPoints) secondPoints.Add(e.Point); };
                var ramp = new UAAttributePoint(Demo.Endpoint, Demo.Node("Dynamic.Ramp"));
                first.Subscribe(null, ramp, new UAAttributePointSubscribeParameters(new UAMonitoringParameters(100)),
                    new UAAttributePointSubscribeArguments());
                second.Subscribe(null, new UAAttributePoint(Demo.Endpoint, Demo.ReadOnlyInt32),
                    new UAAttributePointSubscribeParameters(new UAMonitoringParameters(100)), new UAAttributePointSubscribeArguments());

                Stopwatch stopwatch = Stopwatch.StartNew();
                while (((firstPoints.Count < 2) || (secondPoints.Count == 0)) && (stopwatch.Elapsed.TotalSeconds < 10))
                    Thread.Sleep(50);
                lock (firstPoints) Assert.All(firstPoints, point => Assert.Equal(ramp, point));
                lock (secondPoints) Assert.All(secondPoints, point => Assert.Equal(Demo.ReadOnlyInt32, point.NodeDescriptor));
                Assert.NotEmpty(secondPoints);
            }
        }

        [Fact]
        public void SubscriptionTakenBackWhileFrozenIsNeverMade()
        {
            // Behind the check: a subscriber frozen, as a binder freezes it to make its changes together.
            using (var client = new EasyUAClient())
            {
                var subscriber = new UAPointSubscriber(client);
                int changes = 0;
                subscriber.PointChanged += (sender, e) => Interlocked.Increment(ref changes);
                subscriber.Freeze();
                int handle = subscriber.Subscribe(null, new UAAttributePoint(Demo.Endpoint, Demo.ReadOnlyInt32),
                    new UAAttributePointSubscribeParameters(new UAMonitoringParameters(100)), new UAAttributePointSubscribeArguments());
                subscriber.Unsubscribe(handle);
                subscriber.Thaw();
                Thread.Sleep(1000);
                Assert.Equal(0, changes);
            }
        }

        [Fact]
        public void SubscriberDroppedWhileItsClientLivesOnIsCollected()
        {
            // Behind the check: a subscriber as UAConnectivity.CreateSubscriber makes it, dropped by its user.
            using (var client = new EasyUAClient())
            {
                WeakReference subscriber = null;
                var thread = new Thread(() => subscriber = new WeakReference(new UAPointSubscriber(client)));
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
            using (var connectivity = new UAConnectivity())
                Assert.Throws<LicenseException>(() => connectivity.CreateReader());
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.Generic;
using BriviNex.EasyOpc.UA.OperationModel;
using BriviNex.EasyOpc.UA.Reactive;
using Xunit;

namespace BriviNex.Tests.UAExtensions
{
    public class ReactiveTests
    {
        // Gives the test the observable's per-observer monitored item arguments, which Subscribe makes past the check.
        private sealed class Observable : UAMonitoredItemChangedObservable<double>
        {
            public Observable(IEnumerable<UAMonitoredItemArguments> arguments)
                : base(UAReactive.DefaultClientSelector, arguments)
            {
            }

            public EasyUAMonitoredItemArguments[] ArgumentsFor(IObserver<EasyUAMonitoredItemChangedEventArgs<double>> observer)
            {
                return Arguments.Select(args => CreateMonitoredItemArguments(observer, args)).ToArray();
            }
        }

        [Fact]
        public void ObservableDeliversAChange()
        {
            var observable = new Observable(new[]
            {
                new UAMonitoredItemArguments(null, Demo.Endpoint, Demo.Node("Dynamic.Ramp"), new UAMonitoringParameters(100)),
            });
            var observer = new Observer<EasyUAMonitoredItemChangedEventArgs<double>>();
            using (var client = new EasyUAClient())
            {
                // As Subscribe does once ObtainClient has passed the licence check.
                int[] handles = client.SubscribeMultipleMonitoredItems(observable.ArgumentsFor(observer));
                Assert.True(observer.Received.Wait(TimeSpan.FromSeconds(10)));
                client.UnsubscribeMultipleMonitoredItems(handles);
            }
            EasyUAMonitoredItemChangedEventArgs<double> change;
            lock (observer.Values) change = observer.Values.First();
            Assert.Null(change.Exception);
            Assert.InRange(change.TypedValue, 0.0, 100.0);
        }

        [Fact]
        public void SubscribeIsRefusedWithoutALicence()
        {
            var observable = UAMonitoredItemChangedObservable.Create<double>(Demo.Endpoint, Demo.Node("Dynamic.Ramp"), 100);
            Assert.Throws<LicenseException>(() => observable.Subscribe(new Observer<EasyUAMonitoredItemChangedEventArgs<double>>()));
        }
    }
}

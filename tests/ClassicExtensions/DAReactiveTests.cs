using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.Generic;
using BriviNex.EasyOpc.DataAccess.OperationModel;
using BriviNex.EasyOpc.DataAccess.Reactive;
using Xunit;

namespace BriviNex.Tests.ClassicExtensions
{
    public class DAReactiveTests
    {
        // Gives the test the observable's per-observer item subscription arguments, which Subscribe makes past the check.
        private sealed class Observable : DAItemChangedObservable<double>
        {
            public Observable(IEnumerable<DAItemGroupArguments> arguments)
                : base(DAReactive.DefaultClientSelector, arguments)
            {
            }

            public EasyDAItemSubscriptionArguments[] ArgumentsFor(IObserver<EasyDAItemChangedEventArgs<double>> observer)
            {
                return Arguments.Select(args => CreateItemSubscriptionArguments(observer, args)).ToArray();
            }
        }

        private static DAItemGroupArguments Ramp()
        {
            return new DAItemGroupArguments(Kit.Server, new DAItemDescriptor("Demo.Ramp"), new DAGroupParameters(100), null);
        }

        [Fact]
        public void ObservableDeliversAChange()
        {
            var observable = new Observable(new[] { Ramp() });
            var observer = new Observer<EasyDAItemChangedEventArgs<double>>();
            using (var client = new EasyDAClient())
            {
                // As Subscribe does once ObtainClient has passed the licence check.
                int[] handles = client.SubscribeMultipleItems(observable.ArgumentsFor(observer));
                Assert.True(observer.Received.Wait(TimeSpan.FromSeconds(10)));
                client.UnsubscribeMultipleItems(handles);
            }
            EasyDAItemChangedEventArgs<double> change;
            lock (observer.Values) change = observer.Values.First();
            Assert.Null(change.Exception);
            Assert.InRange(change.TypedVtq.TypedValue, 0.0, 100.0);
        }

        [Fact]
        public void SubscribeIsRefusedWithoutALicence()
        {
            DAItemChangedObservable<double> observable = DAItemChangedObservable.Create<double>(Ramp());
            Assert.Throws<LicenseException>(() => observable.Subscribe(new Observer<EasyDAItemChangedEventArgs<double>>()));
        }
    }
}

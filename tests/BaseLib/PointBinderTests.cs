using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.Connectivity;
using BriviNex.Tests.UAExtensions;
using Xunit;

namespace BriviNex.Tests.BaseLib
{
    public class PointBinderTests
    {
        /// <summary>
        /// UAConnectivity's subscribe point service behind its licence check: the connectivity answers for the points,
        /// and the subscriber is the one UAConnectivity.CreateSubscriber makes over its client once the check passed.
        /// </summary>
        private sealed class SubscribeServiceBehindTheCheck : IConnectivity, ISubscribePointService
        {
            private readonly ISubscribePointService _service;
            private readonly IEasyUAClient _client;

            public SubscribeServiceBehindTheCheck(UAConnectivity connectivity, IEasyUAClient client)
            {
                _service = connectivity.GetService<ISubscribePointService>();
                _client = client;
            }

            public object GetService(Type serviceType) { return (serviceType == typeof(ISubscribePointService)) ? this : null; }
            public bool Supports(object point) { return _service.Supports(point); }
            public Type GetArgumentsType(object point) { return _service.GetArgumentsType(point); }
            public Type GetParametersType(object point) { return _service.GetParametersType(point); }
            public IPointSubscriber CreateSubscriber() { return new UAPointSubscriber(_client); }
            public bool Succeeded(object point, object arguments) { return _service.Succeeded(point, arguments); }
            public void Dispose() { }
        }

        /// <summary>
        /// UAConnectivity's write point service, with a writer that counts the writes the binder makes; the binder
        /// subscribes through the subscribe point service behind the check.
        /// </summary>
        private sealed class CountingWriteService : IConnectivity, IWritePointService
        {
            private readonly SubscribeServiceBehindTheCheck _subscribeService;
            private readonly IWritePointService _service;
            public int Writes;

            public CountingWriteService(UAConnectivity connectivity, IEasyUAClient client)
            {
                _subscribeService = new SubscribeServiceBehindTheCheck(connectivity, client);
                _service = connectivity.GetService<IWritePointService>();
            }

            public object GetService(Type serviceType) { return (serviceType == typeof(IWritePointService)) ? this : _subscribeService.GetService(serviceType); }
            public bool Supports(object point) { return _service.Supports(point); }
            public Type GetArgumentsType(object point) { return _service.GetArgumentsType(point); }
            public Type GetParametersType(object point) { return _service.GetParametersType(point); }
            public IPointWriter CreateWriter() { return new CountingWriter(this); }
            public bool Succeeded(object point, object arguments) { return _service.Succeeded(point, arguments); }
            public void Dispose() { }

            private sealed class CountingWriter : PointActor, IPointWriter
            {
                private readonly CountingWriteService _service;
                public CountingWriter(CountingWriteService service) { _service = service; }
                public void Write(object point, object parameters, object arguments) { Interlocked.Increment(ref _service.Writes); }
            }
        }

        [Fact]
        public void WriteWhoseInputCannotBeReadIsNotMade()
        {
            using (var client = new EasyUAClient())
            using (var uaConnectivity = new UAConnectivity())
            using (var components = new Container())
            {
                var textBox = new TextBox { Text = "8" };
                var pointBinder = new PointBinder(components);
                var bindingExtender = new BindingExtender(components);
                var pointBinding = new PointBinding(components);
                var service = new CountingWriteService(uaConnectivity, client);
                ((ISupportInitialize) bindingExtender).BeginInit();
                pointBinder.BindingExtender = bindingExtender;
                pointBinder.Connectivity = service;
                bindingExtender.SetBindingBag(textBox, new BindingBag(pointBinding));
                pointBinding.BindingOperations = PointBindingOperations.Write;
                pointBinding.ArgumentsPath = "NoSuchMember";
                pointBinding.Point = new UAAttributePoint(Demo.Endpoint, Demo.Node("Static.Int32"));
                pointBinding.WriteParameters = new UAAttributePointWriteParameters();
                pointBinding.ValueTarget.TargetComponent = textBox;
                pointBinding.ValueTarget.TargetPath = "Text";
                ((ISupportInitialize) bindingExtender).EndInit();
                var failed = new ManualResetEventSlim();
                pointBinder.UpdateFailure += (sender, e) => failed.Set();

                pointBinder.Online = true;
                pointBinder.Write();
                Assert.True(failed.Wait(TimeSpan.FromSeconds(10)));
                Thread.Sleep(500);
                Assert.Equal(0, service.Writes);
            }
        }

        [Fact]
        public void BinderMovesTheSubscribedPointsValueIntoTheTargetOnceTheFormIsShown()
        {
            // Joined as program 001's LiveBindingForm joins it: online at the form's Shown, a point binding with
            // subscribe parameters feeding textBox.Text.
            using (var client = new EasyUAClient())
            using (var uaConnectivity = new UAConnectivity())
            using (var form = new Form())
            using (var components = new Container())
            {
                // The subscription sets the text from a worker thread, and Mono's text box and timer list are not safe
                // for another thread at the same time: out of the tab order the text box takes no focus (so no caret
                // timer), and once the binder is online the test stops pumping messages and reads the text only there.
                var textBox = new TextBox { TabStop = false };
                form.Controls.Add(textBox);
                var pointBinder = new PointBinder(components);
                var bindingExtender = new BindingExtender(components);
                var pointBinding = new PointBinding(components);
                ((ISupportInitialize) bindingExtender).BeginInit();
                pointBinder.BindingExtender = bindingExtender;
                pointBinder.Connectivity = new SubscribeServiceBehindTheCheck(uaConnectivity, client);
                bindingExtender.OnlineEventSource.SourceComponent = form;
                bindingExtender.OnlineEventSource.SourceMember = "Shown";
                bindingExtender.OnlineEventSource.SourcePath = "Shown";
                bindingExtender.SetBindingBag(textBox, new BindingBag(pointBinding));
                pointBinding.ArgumentsPath = "Value";
                pointBinding.Point = new UAAttributePoint(Demo.Endpoint, Demo.ReadOnlyInt32);
                pointBinding.SubscribeParameters = new UAAttributePointSubscribeParameters(new UAMonitoringParameters(100));
                pointBinding.ValueTarget.TargetComponent = textBox;
                pointBinding.ValueTarget.TargetPath = "Text";
                ((ISupportInitialize) bindingExtender).EndInit();
                Exception failure = null;
                pointBinder.UpdateFailure += (sender, e) => failure = e.Exception;

                string text = null;
                var textSet = new ManualResetEventSlim();
                textBox.TextChanged += (sender, e) => { text = textBox.Text; if (text == "12345") textSet.Set(); };

                form.Show();
                Stopwatch stopwatch = Stopwatch.StartNew();
                while (!pointBinder.Online && (failure == null) && (stopwatch.Elapsed < TimeSpan.FromSeconds(10)))
                    Application.DoEvents();
                textSet.Wait(TimeSpan.FromSeconds(10));

                Assert.Null(failure);
                Assert.True(pointBinder.Online);
                Assert.Equal("12345", text);
                form.Close();
            }
        }
    }
}

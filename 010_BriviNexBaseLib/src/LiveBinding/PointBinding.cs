using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.ComponentModel.Linking;
using BriviNex.BaseLib.Connectivity;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// A binding of a point (in a connectivity) to a value target, operated by a <see cref="PointBinder"/>. The
    /// member of the operation arguments that <see cref="ArgumentsPath"/> names is linked to the value target.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [Designable]
    public class PointBinding : BindingBase
    {
        /// <summary>Default <see cref="BindingOperations"/> value.</summary>
        public const PointBindingOperations DefaultBindingOperations = PointBindingOperations.All;

        [NotNull]
        private string _argumentsPath = "";

        [CanBeNull]
        private LinkingTarget _argumentLinkingTarget;

        /// <summary>
        /// Initializes a new instance of the <see cref="PointBinding"/> class.
        /// </summary>
        public PointBinding()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PointBinding"/> class, and adds it to the container.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public PointBinding([NotNull] IContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// The point being bound.
        /// </summary>
        [Category("Source")]
        [DefaultValue(null)]
        [CanBeNull]
        [Description("The point being bound.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public object Point { get; set; }

        /// <summary>
        /// The path of the member in the operation arguments that is linked to the value target.
        /// </summary>
        [Category("Source")]
        [DefaultValue("")]
        [NotNull]
        [Description("The path of the member in the operation arguments that is linked to the value target.")]
        public string ArgumentsPath
        {
            get { return _argumentsPath; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                _argumentsPath = value;
                _argumentLinkingTarget = null;
            }
        }

        /// <summary>
        /// The operations the binding takes part in.
        /// </summary>
        [Category("Operations")]
        [DefaultValue(DefaultBindingOperations)]
        [Description("The operations the binding takes part in.")]
        public PointBindingOperations BindingOperations { get; set; } = DefaultBindingOperations;

        /// <summary>
        /// The parameters of the read operation.
        /// </summary>
        [Category("Operations")]
        [DefaultValue(null)]
        [CanBeNull]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public object ReadParameters { get; set; }

        /// <summary>
        /// The parameters of the subscribe operation.
        /// </summary>
        [Category("Operations")]
        [DefaultValue(null)]
        [CanBeNull]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public object SubscribeParameters { get; set; }

        /// <summary>
        /// The parameters of the write operation.
        /// </summary>
        [Category("Operations")]
        [DefaultValue(null)]
        [CanBeNull]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public object WriteParameters { get; set; }

        /// <summary>
        /// The event that triggers the read operation on the binding.
        /// </summary>
        [Category("Operations")]
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EventSource ReadEventSource { get; set; } = new EventSource();

        /// <summary>
        /// The event that triggers the write operation on the binding.
        /// </summary>
        [Category("Operations")]
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EventSource WriteEventSource { get; set; } = new EventSource();

        /// <summary>
        /// The connectivity of the binder the binding is attached to.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [CanBeNull]
        public IConnectivity CurrentConnectivity { get; set; }

        /// <summary>
        /// Whether the last operation on the binding succeeded.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Result { get; set; }

        /// <summary>
        /// Whether the point of the binding is subscribed.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsSubscribed { get; set; }

        /// <summary>
        /// The linking target that takes the member of the operation arguments named by <see cref="ArgumentsPath"/>
        /// into the value target.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [NotNull]
        public LinkingTarget ArgumentLinkingTarget
        {
            get
            {
                if (_argumentLinkingTarget == null)
                    _argumentLinkingTarget = new PointArgumentLinkingTarget(this);
                return _argumentLinkingTarget;
            }
        }

        /// <summary>
        /// The current value of the value target, i.e. the input of the operations.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [CanBeNull]
        public object DataSource
        {
            get { return CreateLinkingTarget().GetValue(typeof(object)); }
        }

        /// <summary>
        /// Determines whether the binding takes part in the specified operation.
        /// </summary>
        public bool DoesExecuteOperation(PointBindingOperations operation)
        {
            return (BindingOperations & operation) != 0;
        }

        /// <summary>
        /// Gets the argument directions the binding uses in an operation with the specified directions.
        /// </summary>
        public ArgumentDirections EffectiveDirections(ArgumentDirections argumentDirections)
        {
            return argumentDirections;
        }

        /// <summary>
        /// Takes the result and the output of an operation from the arguments into the value target.
        /// </summary>
        /// <returns><c>true</c> if the operation succeeded.</returns>
        public bool RetrieveResultAndOutput([NotNull] LinkingTarget argumentLinkingTarget, [NotNull] object arguments,
            [NotNull] Func<object, object, bool> succeededFunc, ArgumentDirections effectiveDirections)
        {
            if (argumentLinkingTarget == null)
                throw new ArgumentNullException("argumentLinkingTarget");
            if (arguments == null)
                throw new ArgumentNullException("arguments");
            if (succeededFunc == null)
                throw new ArgumentNullException("succeededFunc");

            bool succeeded = succeededFunc(Point, arguments);
            if ((effectiveDirections & ArgumentDirections.Result) != 0)
                Result = succeeded;
            if ((effectiveDirections & (ArgumentDirections.Result | ArgumentDirections.Output)) != 0)
                argumentLinkingTarget.SetValue(arguments, ObjectLinkingAspectIdentifiers.All);
            return succeeded;
        }

        /// <summary>
        /// Handles a change of the subscribed point: the subscriber has stored the new data into the arguments the
        /// binding was subscribed with.
        /// </summary>
        public void HandleExternalChange([NotNull] object arguments)
        {
            if (arguments == null)
                throw new ArgumentNullException("arguments");
            ArgumentLinkingTarget.SetValue(arguments, ObjectLinkingAspectIdentifiers.All);
        }

        /// <summary>
        /// Links the read and write event sources of the binding to the binder, so that their events read or write
        /// the binding.
        /// </summary>
        protected internal override void MakeLinks(BinderBase binder, bool make)
        {
            base.MakeLinks(binder, make);
            ReadEventSource.Link(make, ReadEventHandler);
            WriteEventSource.Link(make, WriteEventHandler);
        }

        private void ReadEventHandler(object sender, EventArgs e)
        {
            var pointBinder = CurrentBinder as PointBinder;
            if ((pointBinder != null) && pointBinder.Online)
                pointBinder.Read(new[] { this });
        }

        private void WriteEventHandler(object sender, EventArgs e)
        {
            var pointBinder = CurrentBinder as PointBinder;
            if ((pointBinder != null) && pointBinder.Online)
                pointBinder.Write(new[] { this });
        }

        /// <summary>
        /// Gets a description of the source (the point) of the binding.
        /// </summary>
        public override string GetSourceDescription()
        {
            return (Point == null) ? "" : Point.ToString();
        }

        /// <summary>
        /// Links the member of the operation arguments named by <see cref="ArgumentsPath"/> to the value target.
        /// </summary>
        private sealed class PointArgumentLinkingTarget : LinkingTarget
        {
            [NotNull]
            private readonly PointBinding _pointBinding;

            public PointArgumentLinkingTarget([NotNull] PointBinding pointBinding)
                : base(typeof(object))
            {
                _pointBinding = pointBinding;
            }

            public override object GetValue(Type dataType)
            {
                return _pointBinding.CreateLinkingTarget().GetValue(dataType);
            }

            public override void SetValue(Type dataType, object value)
            {
                _pointBinding.CreateLinkingTarget().SetValue(dataType, value);
            }

            public override void SetValue(object source, ObjectLinkingAspectIdentifiers aspects)
            {
                if ((aspects & ObjectLinkingAspectIdentifiers.Value) == 0)
                    return;
                object value = LinkingUtilities.GetPathValue(source, _pointBinding.ArgumentsPath);
                SetValue((value == null) ? typeof(object) : value.GetType(), value);
            }

            public override string ToString()
            {
                return _pointBinding.ArgumentsPath;
            }
        } // PointArgumentLinkingTarget
    } // PointBinding
}

#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading.Utilities;
using BriviNex.EasyOpc.Engine;

#endregion


namespace BriviNex.EasyOpc.DataAccess.Engine
{
    /// <summary>
    ///   Contains parameters that are perpetually shared among all instances of
    ///   the OPC Data Access client object.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    [ComVisible(true)]
    [Description("Contains parameters that are perpetually shared among all instances of the OPC Data Access client object.")]
    [Designable]
    [Instances(typeof(EasyDAEngineParameters))]
    [Instances("BriviNex.EasyOpcClassicFactory.DataAccess.Engine.EasyDAEngineParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [MembersFrom(typeof(_EasyEngineParameters))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Guid("6412E00E-33F5-369D-A232-F258C351CDF1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_EasyDAEngineParameters))]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    public class EasyDAEngineParameters : EasyEngineParameters, _EasyDAEngineParameters
    {
        #region Constructors

        /// <summary>
        ///   Default constructor.
        /// </summary>
        public EasyDAEngineParameters()
            : base()
        {
        }


        /// <summary>
        ///   Copy constructor.
        /// </summary>
        /// <param name="engineParameters"> Instance to copy from. </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public EasyDAEngineParameters([NotNull] EasyEngineParameters engineParameters)
            : base(engineParameters)
        {
            if (engineParameters == null)
                throw new ArgumentNullException(nameof(engineParameters));
            Contract.EndContractBlock();

            // A plain EasyEngineParameters has no client or topic values, so these start from their
            // defaults. The overload taking an EasyDAEngineParameters overwrites them afterwards.
            _clientLruSize = DefaultClientLruSize;
            _maxClientAge = DefaultMaxClientAge;
            _topicLruSize = DefaultTopicLruSize;
            _maxTopicAge = DefaultMaxTopicAge;
        }


        /// <summary>
        ///   Copy constructor.
        /// </summary>
        /// <param name="engineParameters"> Instance to copy from. </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public EasyDAEngineParameters([NotNull] EasyDAEngineParameters engineParameters)
            : this((EasyEngineParameters)engineParameters)
        {
            if (engineParameters == null)
                throw new ArgumentNullException(nameof(engineParameters));
            Contract.EndContractBlock();

            // The cast in the chained call selects the base-typed overload rather than this one,
            // so there is no recursion. Shared values and defaults are set first, then these
            // are taken from the source without setter checks or events.
            _maxClientAge = engineParameters.MaxClientAge;
            _clientLruSize = engineParameters.ClientLruSize;
            _maxTopicAge = engineParameters.MaxTopicAge;
            _topicLruSize = engineParameters.TopicLruSize;
        }

        #endregion


        #region Public Static Properties

        /// <summary>
        ///   Default parameters.
        /// </summary>
        [NotNull]
        public static EasyDAEngineParameters Default =>
#pragma warning disable CA2000 // Dispose objects before losing scope
            new EasyDAEngineParameters();
#pragma warning restore CA2000 // Dispose objects before losing scope

        #endregion


        #region Operators

        /// <summary>
        ///   Returns a <see langword="bool"/> value indicating whether the specified objects are considered equal.
        /// </summary>
        /// <param name="engineParameters1"> The first object to compare. </param>
        /// <param name="engineParameters2"> The second object to compare. </param>
        public static bool operator ==([CanBeNull] EasyDAEngineParameters engineParameters1, [CanBeNull] EasyDAEngineParameters engineParameters2)
        {
            // This overload applies when both operands are statically EasyDAEngineParameters.
            // Through base-typed variables the base operator runs instead and reaches the same
            // virtual Equals.
            if (ReferenceEquals(engineParameters1, engineParameters2))
                return true;
            if (ReferenceEquals(engineParameters1, null) || ReferenceEquals(engineParameters2, null))
                return false;
            return engineParameters1.Equals(engineParameters2);
        }

        /// <summary>
        ///   Returns a <see langword="bool"/> value indicating whether the specified objects are not
        ///   considered equal.
        /// </summary>
        /// <param name="engineParameters1"> The first object to compare. </param>
        /// <param name="engineParameters2"> The second object to compare. </param>
        public static bool operator !=([CanBeNull] EasyDAEngineParameters engineParameters1, [CanBeNull] EasyDAEngineParameters engineParameters2)
        {
            return !(engineParameters1 == engineParameters2);
        }

        #endregion


        #region Public Properties

        /// <summary>
        ///   Maximum client age. Number of milliseconds.
        /// </summary>
        [Editor("BriviNex.EasyOpc.Design.OpcMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [DefaultValue(DefaultMaxClientAge)]
        [Description("Maximum client age. Number of milliseconds.")]
        [PropertyBehavior(true)]
        [ValidValue(-1)]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(Int32.MaxValue)]
        [InvalidValue(-4444, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        public int MaxClientAge
        {
            get { return _maxClientAge; }
            set
            {
                // Unlike the engine periods, zero is listed as valid here, along with -1 and
                // positive values. -4444 and Int32.MinValue are listed as rejected.
                Contract.Requires<ArgumentOutOfRangeException>(TimeoutUtilities.IsValidTimeout(value));

                // Assigning the current value raises no event.
                if (value == _maxClientAge) return;

                _maxClientAge = value;
                OnPropertyChanged();
            }
        }


        /// <summary>
        ///   Client LRU size. Maximum number of OPC servers the engine can be connected to at a same time.
        /// </summary>
        [DefaultValue(DefaultClientLruSize)]
        [Description("Client LRU size. Maximum number of OPC servers the engine can be connected to at a same time.")]
        [PropertyBehavior(true)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(Int32.MaxValue)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        public int ClientLruSize
        {
            get { return _clientLruSize; }
            set
            {
                // The engine must be allowed at least one server connection, so zero and all
                // negatives are rejected.
                Contract.Requires<ArgumentOutOfRangeException>(value >= 1);

                if (value == _clientLruSize) return;
                _clientLruSize = value;
                OnPropertyChanged();
            }
        }



        /// <summary>
        ///   Maximum topic age. Number of milliseconds.
        /// </summary>
        [Editor("BriviNex.EasyOpc.Design.OpcMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultMaxTopicAge)]
        [Description("Maximum topic age. Number of milliseconds.")]
        [PropertyBehavior(true)]
        [ValidValue(0)]
        [ValidValue(2222)]
        [InvalidValue(-4444, typeof(ArgumentOutOfRangeException))]
        public int MaxTopicAge
        {
            get { return _maxTopicAge; }
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(TimeoutUtilities.IsValidTimeout(value));
                if (value == _maxTopicAge) return;
                _maxTopicAge = value;
                OnPropertyChanged();
            }
        }


        /// <summary>
        ///   Topic LRU size. Maximum number of topics (server, item and update parameters) the engine keeps at a same time.
        /// </summary>
        [DefaultValue(DefaultTopicLruSize)]
        [Description("Topic LRU size. Maximum number of topics the engine keeps at a same time.")]
        [PropertyBehavior(true)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        public int TopicLruSize
        {
            get { return _topicLruSize; }
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(value >= 1);
                if (value == _topicLruSize) return;
                _topicLruSize = value;
                OnPropertyChanged();
            }
        }

        #endregion


        #region Public Methods

        /// <summary>
        ///   Copies the properties of this instance into another instance of
        ///   <see cref="EasyDAEngineParameters"/> class.
        /// </summary>
        /// <param name="target"> Target instance. </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void CopyTo([NotNull] EasyDAEngineParameters target)
        {
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            Contract.EndContractBlock();

            // The shared values are copied first, so their events fire before ClientLruSize and
            // MaxClientAge. CopyTo is not virtual: a call through an EasyEngineParameters
            // reference binds to the base overload and copies only the four shared values.
            base.CopyTo(target);
            target.ClientLruSize = ClientLruSize;
            target.MaxClientAge = MaxClientAge;
            target.TopicLruSize = TopicLruSize;
            target.MaxTopicAge = MaxTopicAge;
        }


        /// <summary>
        ///   Determines whether the specified object is the same as the current object.
        /// </summary>
        /// <param name="obj"> The object with which to make the comparison.</param>
        /// <returns> True if the object are the same; false otherwise.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // An exact type match is required, as in the base class. The cast cannot fail.
            if (obj == null || this.GetType() != obj.GetType()) return false;
            return MembersEqual((EasyDAEngineParameters)obj);
        }


        /// <summary>
        ///   Returns the hash code of the current object.
        /// </summary>
        /// <returns> The hash code of the current object.</returns>
        public override int GetHashCode()
        {
            // Like the base hash, it ignores which field carries which value.
            return base.GetHashCode() ^
                ClientLruSize.GetHashCode() ^
                MaxClientAge.GetHashCode() ^
                TopicLruSize.GetHashCode() ^
                MaxTopicAge.GetHashCode();
        }

        #endregion


        #region _EasyDAEngineParameters Members

        /// <summary>
        ///   Returns a human-readable representation of this instance.
        /// </summary>
        string _EasyDAEngineParameters.DisplayString
        {
            get { return ToString(); }
        }


        /// <summary>
        ///  Name of standard parameter instance.
        /// </summary>
        string _EasyDAEngineParameters.StandardName
        {
            // The cast reaches the base class's explicit _Parameters implementation, as in
            // EasyEngineParameters.
            get { return ((_Parameters)this).StandardName; }
            set { ((_Parameters)this).StandardName = value; }
        }

        #endregion


        #region Protected Methods

        /// <summary>
        ///   Determines whether the specified object's members are equal to this object's members.
        /// </summary>
        /// <param name="engineParameters"> The <see cref="EasyEngineParameters"/> instance to compare this instance with. </param>
        /// <returns> True if the members are equal; False otherwise.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] EasyDAEngineParameters engineParameters)
        {
            if (engineParameters == null)
                throw new ArgumentNullException(nameof(engineParameters));
            Contract.EndContractBlock();

            // The base comparison covers the four shared values. Only the client and topic values
            // are compared here, matching what GetHashCode adds.
            return base.MembersEqual(engineParameters) &&
                (engineParameters.ClientLruSize == this.ClientLruSize) &&
                (engineParameters.MaxClientAge == this.MaxClientAge) &&
                (engineParameters.TopicLruSize == this.TopicLruSize) &&
                (engineParameters.MaxTopicAge == this.MaxTopicAge);
        }

        #endregion


        #region Private Fields

        private int _clientLruSize = DefaultClientLruSize;
        private int _maxClientAge = DefaultMaxClientAge;
        private int _topicLruSize = DefaultTopicLruSize;
        private int _maxTopicAge = DefaultMaxTopicAge;

        #endregion


        #region _EasyDAEngineParameters Support

        Type _EasyDAEngineParameters.GetType()
        {
            // This resolves to Object.GetType, so it returns the runtime type without recursing.
            return GetType();
        }

        #endregion


        #region Public Constants

        /// <summary>
        ///   Default value of the <see cref="ClientLruSize"/> property.
        /// </summary>
        public const int DefaultClientLruSize = 200;

        /// <summary>
        ///   Default value of the <see cref="MaxClientAge"/> property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ClientAge")]
        public const int DefaultMaxClientAge = 5000;

        /// <summary>
        ///   Default value of the <see cref="TopicLruSize"/> property.
        /// </summary>
        public const int DefaultTopicLruSize = 2000;

        /// <summary>
        ///   Default value of the <see cref="MaxTopicAge"/> property.
        /// </summary>
        public const int DefaultMaxTopicAge = 5000;

        #endregion
    }
}

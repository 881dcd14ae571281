#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

#endregion

namespace BriviNex.BaseLib.OperationModel
{
    /// <summary>
    /// Holds an integer handle as an argument to some operation.
    /// </summary>
    /// <seealso cref="T:BriviNex.BaseLib.OperationModel._HandleArguments"/>
    /// <seealso cref="T:BriviNex.BaseLib.OperationModel._OperationArguments"/>
    /// <seealso cref="T:BriviNex.BaseLib.OperationModel.OperationArguments"/>
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_HandleArguments))]
    [ComVisible(true), Guid("66385469-0CB3-4E2A-B17C-F11971F96BA7")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Holds an integer handle as an argument to some operation."), Designable]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [MembersFrom(typeof(_OperationArguments))]
    [CLSCompliant(true)]
    [Instances("BriviNex.BaseLibFactory.OperationModel.HandleArgumentsInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class HandleArguments : OperationArguments, _HandleArguments
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="HandleArguments"/> class.
        /// </summary>
        public HandleArguments()
        {
            this.Construct();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HandleArguments"/> class based on
        /// specified other instance.
        /// </summary>
        /// <param name="handleArguments">
        /// Instance to use as the base for the new instance.
        /// </param>
        /// <remarks>
        /// This is a &quot;copy constructor&quot; - it will initialize this new instance
        /// based on properties of another, already existing instance.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public HandleArguments([NotNull] HandleArguments handleArguments) : base(handleArguments)
        {
            ContractUtils.RequiresNotNull(handleArguments, nameof(handleArguments));
            this.Handle = handleArguments.Handle;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="HandleArguments"/> class.
        /// </summary>
        /// <param name="handle">Handle argument value.</param>
        public HandleArguments(int handle)
        {
            this.Handle = handle;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="HandleArguments"/> class.
        /// </summary>
        /// <param name="handle">Handle argument value.</param>
        /// <param name="state">User-defined tag.</param>
        public HandleArguments(int handle, [CanBeNull] object state)
            : base(state)
        {
            this.Handle = handle;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="HandleArguments"/> class.
        /// </summary>
        /// <param name="operationArguments"> A reference to an instance of
        /// <see cref="OperationArguments"/>.
        /// </param>
        public HandleArguments([NotNull] OperationArguments operationArguments)
            : base(operationArguments)
        {
            ContractUtils.RequiresNotNull(operationArguments, nameof(operationArguments));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="HandleArguments"/> class.
        /// </summary>
        /// <param name="operationArguments"> A reference to an instance of
        /// <see cref="OperationArguments"/>.
        /// </param>
        /// <param name="handle">Handle argument value.</param>
        public HandleArguments([NotNull] OperationArguments operationArguments, int handle)
            : base(operationArguments)
        {
            ContractUtils.RequiresNotNull(operationArguments, nameof(operationArguments));
            this.Handle = handle;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HandleArguments"/> class
        /// based on serialized data.
        /// </summary>
        /// <param name="info">A <see cref="SerializationInfo"/> object for
        /// serialized data.
        /// </param>
        /// <param name="context">Source and destination for the serialized data.
        /// </param>
        /// <exception cref="ArgumentNullException"><i>info</i> is a <see langword="null"/>.
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected HandleArguments([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            ContractUtils.RequiresNotNull(info, nameof(info));
            this.Handle = info.GetInt32("Handle");
        }

        #endregion

        #region Operator overloading

        /// <summary>
        /// Determines whether two specified <see cref="HandleArguments"/> instances are equal.
        /// </summary>
        /// <param name="args1"> First object to compare or a <see langword="null"/> reference.
        /// </param>
        /// <param name="args2"> Second object to compare or a <see langword="null"/> reference.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if both are the same reference, or both are
        /// non-null and equal; otherwise, <see langword="false"/>.
        /// </returns>
        public static bool operator ==([CanBeNull] HandleArguments args1, [CanBeNull] HandleArguments args2)
        {
            if (ReferenceEquals(args1, args2)) return true;
            if (ReferenceEquals(args1, null) || ReferenceEquals(args2, null)) return false;
            return args1.Equals(args2);
        }

        /// <summary>
        /// Determines whether two specified <see cref="HandleArguments"/> instances are not equal.
        /// </summary>
        /// <param name="args1"> First object to compare or a <see langword="null"/> reference.
        /// </param>
        /// <param name="args2"> Second object to compare or a <see langword="null"/> reference.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the instances are not equal; otherwise, <see langword="false"/>.
        /// </returns>
        public static bool operator !=([CanBeNull] HandleArguments args1, [CanBeNull] HandleArguments args2)
        {
            return !(args1 == args2);
        }

        #endregion

        #region Implementation of ISerializable

        /// <summary>
        /// Serializes this <see cref="HandleArguments"/> instance.
        /// </summary>
        /// <param name="info">The object to populate with serialization information.
        /// </param>
        /// <param name="context">The destination context of the serialization.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecurityCritical]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Handle", this.Handle);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the integer handle that is an argument to the operation.
        /// </summary>
        [ValidValue(0), ValidValue(-2), ValidValue(2)]
        [DefaultValue(0), Description("Gets or sets the integer handle that is an argument to the operation.")]
        [PropertyBehavior(true)]
        [ValidValues(typeof(int))]
        public int Handle
        {
            get;
            set;
        }

        #endregion

        #region Equals, GetHashCode

        /// <summary>
        /// Determines whether this instance and another specified object are equal.
        /// </summary>
        /// <param name="obj"> Another object to compare to.
        /// </param>
        /// <returns>
        /// <para><see langword="true"/> if obj is another <see cref="HandleArguments"/>
        /// and its value is the same as this instance.
        /// </para>
        /// <para>In all other cases, <see langword="false"/> is returned.</para>
        /// </returns>
        /// <remarks>
        /// To be considered equal, a <see cref="HandleArguments"/> object
        /// has to be identical in value to this object, i.e.
        /// the result of the comparison of their respective <see cref="Handle"/>
        /// primary value properties has to be <see langword="true"/>.
        /// </remarks>
        public override bool Equals([CanBeNull] object obj)
        {
            if (obj == null) return false;
            if (GetType() != obj.GetType()) return false;

            HandleArguments other = (HandleArguments) obj;
            return this.Equals(other);
        }

        /// <summary>
        /// Gets a hash code based on the value of the
        /// <see cref="HandleArguments"/> instance.
        /// </summary>
        /// <returns>
        /// Hash code generated from the value of the instance.
        /// </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode()
                ^ this.Handle;
        }

        /// <summary>
        /// Determines whether this instance and another specified <see cref="HandleArguments"/>
        /// object are equal.
        /// </summary>
        /// <param name="other">Another object to compare to.</param>
        /// <returns>
        /// <see langword="true"/> if the values are equal; otherwise, <see langword="false"/>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] HandleArguments other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));
            return base.Equals(other) && (this.Handle == other.Handle);
        }

        #endregion

        #region ToString

        /// <summary>
        /// Returns a string that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents this instance.
        /// </returns>
        [NotNull]
        public override string ToString()
        {
            return this.Handle.ToString(CultureInfo.CurrentCulture);
        }

        #endregion

        #region Implementation of _HandleArguments

        string _HandleArguments.DisplayString
        {
            get { return this.ToString(); }
        }

        Type _HandleArguments.GetType()
        {
            return GetType();
        }

        #endregion

        #region Private methods

        private void Construct()
        {
            this.Handle = 0;
        }

        #endregion
    }
}

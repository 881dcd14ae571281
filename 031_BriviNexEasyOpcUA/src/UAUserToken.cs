using System;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Specifies an OPC UA user token.
    /// </summary>
    [Serializable]
    #region Attributes
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    #region Design-Time Support
    #if BASELIBDESIGN
    // No need to specify the editor properly, as we have our own designers
    [System.ComponentModel.Editor("System.Windows.Forms.Design.WindowsFormsComponentEditor, System.Design", typeof(System.ComponentModel.ComponentEditor))]
    #endif
    #endregion // Design-Time Support
    #region Testing Support
    #if UNITTESTLIB
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    #if BRIVINEXASSEMBLING || BASELIBCONVERT
    [BaseLib.Testing.Tester(typeof(UnitTestLib.Testers.BinarySerializationTester))]
    #endif // BRIVINEXASSEMBLING || BASELIBCONVERT
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    #endif
    #endregion
    #endregion
    public abstract class UAUserToken
    {
        #region Public Properties

        /// <summary>
        /// A property indicating whether this token represent a "null" token.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public abstract bool IsNull
        {
            get;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Makes an SDK UserIdentity object.
        /// </summary>
        /// <param name="sdkEndpointDescription">The corelated SDK EndpointDescription instance.</param>
        /// <param name="sdkUserTokenPolicy">The corelated SDK UserTokenPolicy instance.</param>
        [JetBrains.Annotations.NotNull]
        internal abstract Opc.Ua.UserIdentity MakeSdkUserIdentity([JetBrains.Annotations.NotNull] Opc.Ua.EndpointDescription sdkEndpointDescription, [JetBrains.Annotations.NotNull] Opc.Ua.UserTokenPolicy sdkUserTokenPolicy);

        #endregion

        #region Operators and Specialized methods

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==([JetBrains.Annotations.CanBeNull] UAUserToken left, [JetBrains.Annotations.CanBeNull] UAUserToken right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Non-equality operator.
        /// </summary>
        public static bool operator !=([JetBrains.Annotations.CanBeNull] UAUserToken left, [JetBrains.Annotations.CanBeNull] UAUserToken right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Specialized implementation of "equals" functionality.
        /// </summary>
        public override bool Equals([JetBrains.Annotations.CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return MembersEqual((UAUserToken) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Auxiliary method for Equals().
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        protected bool MembersEqual([JetBrains.Annotations.NotNull] UAUserToken other)
        {
            if (other == null)
                throw new ArgumentNullException(nameof(other));
            // /precondition value != null/

            return true;
        }

        #endregion
    }
}

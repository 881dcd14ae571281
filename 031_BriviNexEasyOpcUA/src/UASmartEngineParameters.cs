using System;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Parameters for a "smart" UA client engine.
    /// </summary>
    [Serializable]
    #region Attributes
    [BaseLib.Annotations.Designable]
    #region Design-Time Support
    #if BASELIBDESIGN
    // No need to specify the editor properly, as we have our own designers
    [System.ComponentModel.Editor("System.Windows.Forms.Design.WindowsFormsComponentEditor, System.Design", typeof(System.ComponentModel.ComponentEditor))]
    #endif
    #endregion // Design-Time Support
    #region Testing Support
    #if UNITTESTLIB
    [BaseLib.Testing.Instances("BriviNex.EasyOpcUAFactory.UASmartEngineParametersInstances, BriviNex.EasyOpcUAFactory, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    [BaseLib.Testing.Instances(typeof(UASmartEngineParameters))]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    #if BRIVINEXASSEMBLING || BASELIBCONVERT
    [BaseLib.Testing.Tester(typeof(UnitTestLib.Testers.BinarySerializationTester))]
    #endif // BRIVINEXASSEMBLING || BASELIBCONVERT
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    #endif
    #endregion
    #endregion
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UASmartEngineParameters : UAClientEngineParameters
    {
        #region Public Constants

        /// <summary>
        /// Specifies default value for the <see cref="GarbageCollectionPeriod"/> property.
        /// </summary>
        public const int DefaultGarbageCollectionPeriod = 2000;

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Default constructor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartEngineParameters()
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public UASmartEngineParameters([JetBrains.Annotations.NotNull] UAClientEngineParameters clientEngineParameters)
            : base(clientEngineParameters)
        {
            if (clientEngineParameters == null)
                throw new ArgumentNullException(nameof(clientEngineParameters));
            // /precondition value != null/
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UASmartEngineParameters([JetBrains.Annotations.NotNull] UASmartEngineParameters smartEngineParameters)
            : this((UAClientEngineParameters) smartEngineParameters)
        {
            if (smartEngineParameters == null)
                throw new ArgumentNullException(nameof(smartEngineParameters));
            // /precondition value != null/

            GarbageCollectionPeriod = smartEngineParameters.GarbageCollectionPeriod;
        }

        #endregion

        #region Operators (and helper class)

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==([JetBrains.Annotations.CanBeNull] UASmartEngineParameters left, [JetBrains.Annotations.CanBeNull] UASmartEngineParameters right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Non-equality operator.
        /// </summary>
        public static bool operator !=([JetBrains.Annotations.CanBeNull] UASmartEngineParameters left, [JetBrains.Annotations.CanBeNull] UASmartEngineParameters right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// How often the garbage collection for no-longer-referenced sessions and session factories will run.
        /// </summary>
        [System.ComponentModel.Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(DefaultGarbageCollectionPeriod)]
        [System.ComponentModel.Description("How often the component cleans up unused objects such as sessions and subscriptions. In milliseconds.")]
        public int GarbageCollectionPeriod { get; set; }

        #endregion

        #region Specialized Methods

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
            return MembersEqual((UASmartEngineParameters) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            int result = base.GetHashCode();
            result = (result*397) ^ GarbageCollectionPeriod;
            return result;
        }

        /// <summary>
        /// Resets the properties of the calling instance to their default values.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            GarbageCollectionPeriod = DefaultGarbageCollectionPeriod;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Auxiliary method for Equals().
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([JetBrains.Annotations.NotNull] UASmartEngineParameters other)
        {
            if (other == null)
                throw new ArgumentNullException(nameof(other));
            // /precondition value != null/

            return base.MembersEqual(other) &&
                GarbageCollectionPeriod == other.GarbageCollectionPeriod;
        }

        #endregion
    }
}

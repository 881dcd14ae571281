// ReSharper disable ValueParameterNotUsed
using System.Diagnostics;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents;

namespace BriviNex.EasyOpc.Design.AlarmsAndEvents
{
    // ReSharper disable UnusedMember.Global
    // ReSharper disable ClassNeverInstantiated.Global
    // ReSharper disable once RedundantNameQualifier
    /// <summary>
    /// Class holding most recent OPC A&#38;E data as entered by the user
    /// while using any of the GUI controls.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class makes the most recent stream of values entered by the user available to any other Design Time GUI control.
    /// This way, the user does not have to re-enter all the information over and over again, as the most recent set
    /// of information is available by default.
    /// You can freely modify the most recent data information at any time &#x2014;  &quot;&#160;The most recent value wins&#160;&quot; rule
    /// always applies to Recent A&#38;E Values as well.
    /// </para>
    /// <para>
    /// Individual client design controls use this class to store most recent values entered by the user. Since the class is public and
    /// settable, you can modify those values independently from
    /// the client design controls.
    /// </para>
    /// <para>
    /// This class is present in <b>BriviNex.EasyOpcClassicDesign.dll</b>.
    /// </para>
    /// </remarks>
    public static class RecentValues
    {
        /// <summary>
        /// Most recent OPC-AE Attribute ID entered by the user.
        /// </summary>
        [InvalidValue(-1, typeof(System.ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(System.ArgumentOutOfRangeException))]
        [InvalidValue(-9223372036854775808L, typeof(System.ArgumentOutOfRangeException))]
        [InvalidValue(4294967296L, typeof(System.ArgumentOutOfRangeException))]
        [InvalidValue(9223372036854775807L, typeof(System.ArgumentOutOfRangeException))]
        [ValidValue(0L)]
        [ValidValue(1L)]
        [ValidValue(1000L)]
        [ValidValue(99999999L)]
        [ValidValue(4294967294L)]
        [ValidValue(4294967295L)]
        [InvalidValue(int.MinValue, typeof(System.ArgumentOutOfRangeException))]
        public static long AttributeId { get; set; }

        /// <summary>
        /// Most recent OPC-AE Category ID entered by the user.
        /// </summary>
        [InvalidValue(-9223372036854775808L, typeof(System.ArgumentOutOfRangeException))]
        [InvalidValue(9223372036854775807L, typeof(System.ArgumentOutOfRangeException))]
        [ValidValue(1L)]
        [ValidValue(1000L)]
        [ValidValue(99999999L)]
        [ValidValue(4294967294L)]
        [ValidValue(4294967295L)]
        [ValidValue(0L)]
        [InvalidValue(int.MinValue, typeof(System.ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(System.ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(System.ArgumentOutOfRangeException))]
        [InvalidValue(4294967296L, typeof(System.ArgumentOutOfRangeException))]
        public static long CategoryId { get; set; }


        /// <summary>
        /// Most recent OPC-AE condition name entered by the user.
        /// </summary>
        [CanBeNull]
        public static string ConditionName { get; set; }

        /// <summary>
        /// Most recent <see cref="NodeDescriptor"/> used as Area or Source Node descriptor by the user.
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static AENodeDescriptor _nodeDescriptor;

        /// <summary>
        /// Most recent OPC-AE Area or Source Node descriptor used by the user.
        /// </summary>
        [CanBeNull]
        public static AENodeDescriptor NodeDescriptor
        {
            // The getter returns the stored instance itself; only the setter builds a new one.
            get { return _nodeDescriptor; }
            // Stores a new AENodeDescriptor constructed from value, never the reference passed in,
            // so the node editor's returned object and the remembered one are distinct instances.
            // Null is stored as null without calling the constructor.
            set { _nodeDescriptor = (value == null) ? null : new AENodeDescriptor(value); }
        }

        /// <summary>
        /// Most recent OPC-AE Subcondition name entered by the user.
        /// </summary>
        [CanBeNull]
        public static string SubconditionName { get; set; }

    }
    // ReSharper restore UnusedMember.Global
    // ReSharper restore ClassNeverInstantiated.Global
}

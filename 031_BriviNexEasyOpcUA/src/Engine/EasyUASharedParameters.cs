using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Engine
{
    /// <summary>
    /// Parameters that all <see cref="EasyUAClient"/> objects share, isolated or not.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Parameters shared by all OPC-UA client objects.")]
    public class EasyUASharedParameters
    {
        [NotNull]
        private EasyUAEngineParameters _engine = new EasyUAEngineParameters();

        /// <summary>
        /// A new instance with default values.
        /// </summary>
        [NotNull]
        public static EasyUASharedParameters Default
        {
            get { return new EasyUASharedParameters(); }
        }

        /// <summary>
        /// Compares the parameters by value.
        /// </summary>
        public static bool operator ==([CanBeNull] EasyUASharedParameters left, [CanBeNull] EasyUASharedParameters right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Compares the parameters by value.
        /// </summary>
        public static bool operator !=([CanBeNull] EasyUASharedParameters left, [CanBeNull] EasyUASharedParameters right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// The parameters of the engine.
        /// </summary>
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Contains parameters that influence the behavior of the engine.")]
        public EasyUAEngineParameters Engine
        {
            get { return _engine; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _engine = value;
            }
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals(Engine, ((EasyUASharedParameters)obj).Engine);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return Engine.GetHashCode();
        }

        /// <summary>
        /// Sets the parameters back to their default values (in place).
        /// </summary>
        public void Reset()
        {
            Engine.Reset();
        }
    } // EasyUASharedParameters
}

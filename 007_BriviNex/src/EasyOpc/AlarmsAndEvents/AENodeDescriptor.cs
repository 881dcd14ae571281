using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    /// <summary>
    /// Contains information necessary to identify an OPC-A&amp;E node (area or source): its qualified name.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(AENodeDescriptorConverter))]
    [Description("Contains information necessary to identify an OPC Alarms and Events node.")]
    public class AENodeDescriptor : NodeDescriptor
    {
        [NotNull]
        private string _qualifiedName = "";

        /// <summary>Default constructor.</summary>
        public AENodeDescriptor()
        {
        }

        /// <summary>Constructor from a qualified name.</summary>
        public AENodeDescriptor([NotNull] string qualifiedName)
        {
            QualifiedName = qualifiedName;
        }

        /// <summary>Copy constructor.</summary>
        public AENodeDescriptor([NotNull] AENodeDescriptor nodeDescriptor)
            : base(nodeDescriptor)
        {
            _qualifiedName = nodeDescriptor.QualifiedName;
        }

        /// <summary>Converts a qualified name to a node descriptor.</summary>
        [CanBeNull]
        public static implicit operator AENodeDescriptor([CanBeNull] string qualifiedName)
        {
            return (qualifiedName == null) ? null : new AENodeDescriptor(qualifiedName);
        }

        /// <summary>The fully qualified name of the area or source ("" for the root).</summary>
        [NotNull]
        [DefaultValue("")]
        [Description("The fully qualified name of the area or source.")]
        public string QualifiedName
        {
            get { return _qualifiedName; }
            set { if (value == null) throw new ArgumentNullException("value"); _qualifiedName = value; }
        }

        /// <inheritdoc/>
        public override bool IsNull
        {
            get { return (QualifiedName.Length == 0) && base.IsNull; }
        }

        /// <summary>Creates a copy.</summary>
        [NotNull]
        public AENodeDescriptor Clone() { return (AENodeDescriptor)MemberwiseClone(); }

        /// <inheritdoc/>
        public override int GetHashCode() { return QualifiedName.GetHashCode(); }

        /// <inheritdoc/>
        public override string ToString() { return QualifiedName; }

        /// <inheritdoc/>
        protected override bool MembersEqual(NodeDescriptor other)
        {
            return base.MembersEqual(other) && (((AENodeDescriptor)other).QualifiedName == QualifiedName);
        }
    } // AENodeDescriptor
}

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib;

namespace BriviNex.EasyOpc
{
    /// <summary>
    /// Contains information necessary to identify and connect to an OPC server, such as the server's machine
    /// name and ProgID. The identification and connection data are those of <see cref="ObjectDescriptor"/>.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ServerDescriptorConverter))]
    [Description("Contains information necessary to identify and connect to an OPC server, such as the server's ProgID.")]
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public class ServerDescriptor : ObjectDescriptor
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ServerDescriptor()
        {
        }

        /// <summary>
        /// Constructor that accepts a descriptor string (a server class, ProgID or an URL string such as "opcda://machine/ProgID").
        /// </summary>
        public ServerDescriptor([NotNull] string descriptorString)
            : base(descriptorString)
        {
        }

        /// <summary>
        /// Constructor that accepts a machine name and a server class (ProgID or CLSID string).
        /// </summary>
        public ServerDescriptor([NotNull] string machineName, [NotNull] string serverClass)
            : base(machineName, serverClass)
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public ServerDescriptor([NotNull] ObjectDescriptor objectDescriptor)
            : base(objectDescriptor)
        {
        }

        /// <summary>
        /// Constructor that takes the identification of a browsed server.
        /// </summary>
        public ServerDescriptor([NotNull] ServerElement serverElement)
            : base(serverElement.UrlString)
        {
        }

        /// <summary>
        /// Deserialization constructor.
        /// </summary>
        protected ServerDescriptor([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// A server descriptor that identifies no server.
        /// </summary>
        [NotNull]
        public static new ServerDescriptor Null
        {
            get { return new ServerDescriptor(); }
        }

        /// <summary>
        /// Converts a descriptor string to a server descriptor.
        /// </summary>
        [CanBeNull]
        public static implicit operator ServerDescriptor([CanBeNull] string descriptorString)
        {
            return (descriptorString == null) ? null : new ServerDescriptor(descriptorString);
        }

        /// <summary>
        /// Converts a browsed server to a server descriptor.
        /// </summary>
        [CanBeNull]
        public static implicit operator ServerDescriptor([CanBeNull] ServerElement serverElement)
        {
            return (serverElement == null) ? null : new ServerDescriptor(serverElement);
        }

        /// <summary>
        /// Creates a deep copy of this server descriptor.
        /// </summary>
        [NotNull]
        public new ServerDescriptor Clone()
        {
            return new ServerDescriptor(this);
        }
    } // ServerDescriptor


    /// <summary>
    /// Converts <see cref="ServerDescriptor"/> instances from strings, via the <see cref="TypeConverter"/> mechanism.
    /// </summary>
    [ComVisible(false)]
    public class ServerDescriptorConverter : ExpandableObjectConverter
    {
        /// <inheritdoc/>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string)) || base.CanConvertFrom(context, sourceType);
        }

        /// <inheritdoc/>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            var descriptorString = value as string;
            if (descriptorString != null)
                return (descriptorString.Length == 0) ? new ServerDescriptor() : new ServerDescriptor(descriptorString);
            return base.ConvertFrom(context, culture, value);
        }
    } // ServerDescriptorConverter
}

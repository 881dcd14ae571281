using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.OperationModel;

namespace BriviNex.EasyOpc.UA.OperationModel
{
    /// <summary>
    /// The result of an operation that gives attribute data (value, status code and timestamps), or its failure.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAAttributeDataResult : OperationResult
    {
        [CanBeNull]
        private UAAttributeData _attributeData;

        /// <summary>
        /// Creates a failed result.
        /// </summary>
        public UAAttributeDataResult([CanBeNull] object state, [NotNull] Exception exception, int errorCode)
            : base(state, exception, errorCode)
        {
            Contract.Requires<ArgumentNullException>(exception != null, "exception");
        }

        /// <summary>
        /// Creates a result with the given exception (failed) or attribute data (succeeded).
        /// </summary>
        public UAAttributeDataResult([CanBeNull] object state, [CanBeNull] Exception exception, int errorCode,
            [CanBeNull] UAAttributeData attributeData)
            : base(state, exception, errorCode)
        {
            AttributeData = attributeData;
        }

        /// <summary>
        /// Creates a successful result with the given attribute data.
        /// </summary>
        public UAAttributeDataResult([CanBeNull] object state, [NotNull] UAAttributeData attributeData)
            : base(state)
        {
            Contract.Requires<ArgumentNullException>(attributeData != null, "attributeData");

            AttributeData = attributeData;
        }

        /// <summary>
        /// Creates a result from serialized data (written by <see cref="GetObjectData"/>).
        /// </summary>
        protected UAAttributeDataResult([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            AttributeData = (UAAttributeData)info.GetValue("AttributeData", typeof(UAAttributeData));
        }

        /// <summary>
        /// The attribute data that the operation gave; <c>null</c> when it failed.
        /// </summary>
        [CanBeNull]
        [DefaultValue(null)]
        [Description("Attribute data (value, status code and timestamps) that is the successful result of the operation.")]
        public UAAttributeData AttributeData
        {
            get { return _attributeData; }
            set
            {
                CheckAttributeData(value);
                _attributeData = value;
            }
        }

        /// <summary>
        /// Writes the result into serialization data.
        /// </summary>
        [SecurityCritical]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            Contract.Requires<ArgumentNullException>(info != null, "info");

            base.GetObjectData(info, context);
            info.AddValue("AttributeData", AttributeData);
        }

        /// <summary>
        /// Checks attribute data before it is stored; derived classes reject what they cannot hold.
        /// </summary>
        protected virtual void CheckAttributeData([CanBeNull] UAAttributeData attributeData)
        {
        }
    } // UAAttributeDataResult
}

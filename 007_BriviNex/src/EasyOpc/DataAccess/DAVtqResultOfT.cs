using System;
using System.Runtime.Serialization;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess.OperationModel
{
    /// <summary>
    /// A typed VTQ (value, timestamp, quality) result of reading an item value; its <see cref="DAVtqResult.Vtq"/>
    /// is a <see cref="DAVtq{T}"/> (or null when the operation failed).
    /// </summary>
    [Serializable]
    public class DAVtqResult<T> : DAVtqResult
    {
        /// <summary>Creates a new instance of the class.</summary>
        public DAVtqResult()
        {
        }

        /// <summary>Creates a successful result with the given typed VTQ.</summary>
        public DAVtqResult([CanBeNull] object state, [NotNull] DAVtq<T> vtq)
            : base(state, vtq)
        {
        }

        /// <summary>Creates a failed result.</summary>
        public DAVtqResult([CanBeNull] object state, [CanBeNull] Exception exception, int errorCode)
            : base(state, exception, errorCode)
        {
        }

        /// <summary>Deserializes an instance of the class.</summary>
        protected DAVtqResult([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>Gets or sets the typed VTQ data; null if the operation encountered an error.</summary>
        [CanBeNull]
        public DAVtq<T> TypedVtq
        {
            get { return (DAVtq<T>)Vtq; }
            set { Vtq = value; }
        }

        /// <summary>Only a <see cref="DAVtq{T}"/> (or null) may be stored.</summary>
        protected override void CheckVtq(DAVtq vtq)
        {
            base.CheckVtq(vtq);
            if ((vtq != null) && !(vtq is DAVtq<T>))
                throw new ArgumentException("The VTQ is not of the type of the result.", "vtq");
        }
    } // DAVtqResult<T>
}

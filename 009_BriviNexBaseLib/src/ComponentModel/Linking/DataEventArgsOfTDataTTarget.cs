using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.ForeignImplementations;

namespace BriviNex.BaseLib.ComponentModel.Linking
{
    /// <summary>
    /// Provides data for the <b>Data</b> event.
    /// </summary>
    /// <typeparam name="TData">
    /// Type of <c>Data</c>.
    /// </typeparam>
    /// <typeparam name="TTarget">Type of <c>TargetObject</c>.</typeparam>
    [ComVisible(false)]
    public class DataEventArgs<TData, TTarget> : DataEventArgs<TData>
        where TTarget : class
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataEventArgs{TData, TTarget}"/> class.
        /// </summary>
        /// <param name="data">The data of the event.</param>
        /// <param name="targetObject">The target object of the linking.</param>
        public DataEventArgs([CanBeNull] TData data, [CanBeNull] TTarget targetObject)
            : base(data, targetObject)
        {
        }

        /// <summary>
        /// Gets the target object of the linking.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [CanBeNull]
        public new TTarget TargetObject
        {
            // TTarget is a reference type, so a null target casts to null without throwing; the
            // constructor only accepts a TTarget, so the cast matches the stored value.
            get { return (TTarget)base.TargetObject; }
        }
    }
}

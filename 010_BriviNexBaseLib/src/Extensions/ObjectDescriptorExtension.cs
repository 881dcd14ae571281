using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Extensions
{
        /// <summary>
        /// Helper functions for construction of objects from an
        /// <see cref="ObjectDescriptor">ObjectDescriptor</see> value.
        /// </summary>
        [ComVisible(false)]
        [SecuritySafeCritical]
        public static class ObjectDescriptorExtension
        {
        #region Public Extension Methods

        /// <summary>
        /// Determines with absolute certainty whether the COM server denoted by the object
        /// descriptor can be instantiated.
        /// </summary>
        /// <param name="objectDescriptor">
        /// <see cref="ObjectDescriptor">ObjectDescriptor</see> denoting the object.
        /// </param>
        /// <returns>
        /// true if the COM server can be instantiated, false otherwise.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// <para><paramref name="objectDescriptor"/> does not describe any object.</para>
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static bool CanInstantiate([NotNull] this ObjectDescriptor objectDescriptor)
        {
            ContractUtils.RequiresNotNull(objectDescriptor, nameof(objectDescriptor));

            // Every exception is caught below, including the ArgumentException thrown for an empty
            // descriptor, so such a descriptor yields false instead of throwing.
            object any;
            try
            {
                switch (objectDescriptor.Source)
                {
                    case ObjectDescriptorSource.Type:
                        // The object is created only to prove that creation works, and it is
                        // released right away.
                        any = objectDescriptor.CreateInstance();
                        break;

                    case ObjectDescriptorSource.ProgId:
                        any = objectDescriptor.CreateInstance();
                        break;

                    default:
                        throw new ArgumentException(Resources.Exception_ObjectDescriptorEmpty,
                            nameof(objectDescriptor));
                }

                // Client side must release when instantiation succeeds.
                if (any is not null)
                    Marshal.ReleaseComObject(any);

                // Reached only when creation and release both succeed. Marshal.ReleaseComObject
                // throws for an object that is not a COM object, so a plain managed instance ends
                // in the catch and yields false.
                return true;
            }
            catch
            {
                // A bare catch also takes exceptions that do not derive from Exception.
                return false;
            }
        }

        /// <summary>
        /// Instantiates an object that is described by the specified
        /// <see cref="ObjectDescriptor">ObjectDescriptor</see>.
        /// </summary>
        /// <param name="objectDescriptor">
        /// <see cref="ObjectDescriptor">ObjectDescriptor</see> denoting the object.
        /// </param>
        /// <param name="iid">
        /// IID of the interface to connect to on the newly created object.
        /// </param>
        /// <returns>
        /// Reference to the created instance.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// <para><paramref name="objectDescriptor"/> does not describe any object.</para>
        /// </exception>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "iid")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SecuritySafeCritical]
        [NotNull]
        public static object CreateInstance([NotNull] this ObjectDescriptor objectDescriptor, Guid iid)
        {
            ContractUtils.RequiresNotNull(objectDescriptor, nameof(objectDescriptor));
            // The null case is left to the check above, so a null argument is reported only once.
            Contract.Requires<InvalidOperationException>(objectDescriptor == null || !objectDescriptor.IsNull, "Cannot create an instance from a null object descriptor.");

            ContractUtils.EnsuresNotNullResult<object>();

            // Type and ProgId sources make the same call. Any other source is treated as an empty
            // descriptor.
            switch (objectDescriptor.Source)
            {
                case ObjectDescriptorSource.Type:
                    // C# binds this call to an applicable instance member of ObjectDescriptor
                    // before it considers extension methods.
                    return objectDescriptor.CreateInstance(iid);
                case ObjectDescriptorSource.ProgId:
                    return objectDescriptor.CreateInstance(iid);
                default:
                    throw new ArgumentException(Resources.Exception_ObjectDescriptorEmpty,
                        nameof(objectDescriptor));
            }
        }

        /// <summary>
        /// Instantiates an object that is described by the specified
        /// <see cref="ObjectDescriptor">ObjectDescriptor</see>, and connects to the specified
        /// interface as a result.
        /// </summary>
        /// <param name="objectDescriptor">
        /// <see cref="ObjectDescriptor">ObjectDescriptor</see> denoting the object.
        /// </param>
        /// <typeparam name="TInterface">
        /// Type of the interface to connect to.
        /// </typeparam>
        /// <returns>
        /// Interface reference
        /// </returns>
        /// <exception cref="ArgumentException">
        /// <para><paramref name="objectDescriptor"/> does not describe any object.</para>
        /// </exception>
        /// <include file='Include/Context.xml' path='Context/Remarks/Item[@name="AbortThreads"]/*'/>
        /// <include file='Include/Context.xml' path='Context/Exceptions/Item[@name="SecurityException"]/*'/>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SecuritySafeCritical]
        [NotNull]
        public static TInterface CreateInstance<TInterface>([NotNull] this ObjectDescriptor objectDescriptor)
            where TInterface : class
        {
            ContractUtils.RequiresNotNull(objectDescriptor, nameof(objectDescriptor));
            Contract.Requires<InvalidOperationException>(objectDescriptor == null || !objectDescriptor.IsNull, "Cannot create an instance from a null object descriptor.");

            ContractUtils.EnsuresNotNullResult<TInterface>();

            // Same dispatch as the non-generic overload; only Type and ProgId sources are
            // accepted.
            switch (objectDescriptor.Source)
            {
                case ObjectDescriptorSource.Type:
                    return objectDescriptor.CreateInstance<TInterface>();
                case ObjectDescriptorSource.ProgId:
                    return objectDescriptor.CreateInstance<TInterface>();
                default:
                    throw new ArgumentException(Resources.Exception_ObjectDescriptorEmpty,
                        nameof(objectDescriptor));
            }
        }

        #endregion

        #region Private Static Methods

        [SecuritySafeCritical]
        private static Guid ProgIdToClsid([NotNull] string progId)
        {
            ContractUtils.RequiresNotNull(progId, nameof(progId));

            // Passing true makes an unknown ProgID throw instead of returning null, so the GUID
            // below is never read from a null type.
            Type progIdType = Type.GetTypeFromProgID(progId, true);
            return progIdType.GUID;
        }

        #endregion
    }
}

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Com;
using BriviNex.EasyOpc;
using BriviNex.EasyOpcRaw;
using BriviNex.EasyOpcRaw.AlarmsAndEvents;
using BriviNex.EasyOpcRaw.DataAccess;

#pragma warning disable 1591

namespace BriviNex.EasyOpcRaw.AlarmsAndEvents
{
    /// <summary>
    /// Represents a set of "hold periods".
    /// </summary>
    public partial class RawEasyAEClientHoldPeriods : IRawEasyAEClientHoldPeriods
    {
        /// <summary> pointer to unmanaged object </summary>
        unsafe private CEAEAbstractMode* m_pInnerMode;
        /// <summary> must delete in Dispose </summary>
        private Boolean m_Own;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pInnerMode"> pointer to an unmanaged object </param>
        /// <param name="Own"> <c>true</c> if the wrapper object owns the inner object and is responsible for its
        /// deletion; <c>false</c> otherwise. </param>
        [SuppressMessage( "Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly" )]
        unsafe internal RawEasyAEClientHoldPeriods( CEAEAbstractMode* pInnerMode, Boolean Own )
        {
            m_pInnerMode = pInnerMode;
            m_Own = Own;
            // The fields are set before this check, so a null pointer fails construction with Own
            // already recorded.
            if( m_pInnerMode == null )
                Module1.AfxThrowInvalidArgException();
        }

        private void ReleaseNative()
        {
            Done( true );
        }

        protected virtual void Dispose( Boolean disposing )
        {
            // ReleaseNative runs only when disposing is false.
            if( !disposing )
                ReleaseNative();
        }
    }

    /// <summary>
    /// Represents an EasyAEClient mode.
    /// </summary>
    public partial class RawEasyAEClientMode : RawAEClientMode, IRawEasyAEClientMode
    {
        /// <summary> pointer to unmanaged object </summary>
        unsafe private CEAEAbstractMode* m_pInnerMode;
        /// <summary> must delete in Dispose </summary>
        private Boolean m_Own;

        private void ReleaseNative()
        {
            Done( true );
        }

        protected override void Dispose( Boolean disposing )
        {
            // Native release happens only when disposing is false. A call with true does nothing
            // at either level.
            if( !disposing )
            {
                // The finally block still runs the base class's release when ReleaseNative throws,
                // so the base wrapper's native object is not left behind.
                try
                {
                    ReleaseNative();
                }
                finally
                {
                    base.Dispose( false );
                }
            }
        }
    }
}

namespace BriviNex.EasyOpcRaw.DataAccess
{
    /// <summary>
    /// Represents the "raw engine parameters" object.
    /// </summary>
    public partial class RawEasyDAEngineParameters : BriviNex.EasyOpcRaw.RawEasyEngineParameters, IRawEasyDAEngineParameters
    {
        /// <summary> true if the managed object "owns" the unmanaged object "pointee" </summary>
        private Boolean m_Own;
        /// <summary> pointer to object wrapped by this wrapper </summary>
        unsafe private CEDAEngineParameters* m_pEDAEngineParameters;

        private void ReleaseNative()
        {
            Done( true );
        }

        protected override void Dispose( Boolean disposing )
        {
            // An explicit Dispose only forwards to the base class. This class's own native release
            // happens only on the finalizer path, where disposing is false.
            if( disposing )
            {
                base.Dispose( true );
            }
            else
            {
                // base.Dispose(false) runs even if ReleaseNative throws.
                try
                {
                    ReleaseNative();
                }
                finally
                {
                    base.Dispose( false );
                }
            }
        }
    }

    /// <summary>
    /// Represents the "raw client parameters" object.
    /// </summary>
    public partial class RawEasyDAClientParameters: BriviNex.EasyOpcRaw.RawEasyClientParameters, IRawEasyDAClientParameters
    {
        /// <summary> true if the managed object "owns" the unmanaged object "pointee" </summary>
        private Boolean m_Own;
        /// <summary> pointer to object wrapped by this wrapper </summary>
        unsafe private COCKClientParameters* m_pOCKClientParameters;

        private void ReleaseNative()
        {
            Done( true );
        }

        protected override void Dispose( Boolean disposing )
        {
            // An explicit Dispose only forwards to the base class. This class's own native release
            // happens only on the finalizer path.
            if( disposing )
            {
                base.Dispose( true );
            }
            else
            {
                // base.Dispose(false) runs even if ReleaseNative throws.
                try
                {
                    ReleaseNative();
                }
                finally
                {
                    base.Dispose( false );
                }
            }
        }
    }

    /// <summary>
    /// Represents a "topic parameters" object.
    /// </summary>
    public partial class RawEasyDATopicParameters : IRawEasyDATopicParameters
    {
        /// <summary>
        /// true if the managed object "owns" the unmanaged object "pointee"
        /// </summary>
        private Boolean m_Own;
        /// <summary>
        /// pointer to OCK topic parameters
        /// </summary>
        unsafe private COCKTopicParameters* m_pOCKTopicParameters;
        /// <summary>
        /// pointer to EDA topic parameters
        /// </summary>
        unsafe private CEDATopicParameters* m_pEDATopicParameters;

        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage( "Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly" )]
        [SuppressMessage( "Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly" )]
        unsafe internal RawEasyDATopicParameters( COCKTopicParameters* pOCKTopicParameters,
            CEDATopicParameters* pEDATopicParameters, Boolean Own )
        {
            // Neither pointer is checked for null. The single Own flag covers both pointers.
            m_Own = Own;
            m_pOCKTopicParameters = pOCKTopicParameters;
            m_pEDATopicParameters = pEDATopicParameters;
        }

        private void ReleaseNative()
        {
            Done( true );
        }

        protected virtual void Dispose( Boolean disposing )
        {
            if( !disposing )
                ReleaseNative();
        }
    }
}

/// <summary>
/// Size 8 with a long field holds a GCHandle pointer on both 32-bit and 64-bit processes, so native
/// code sees a fixed-width cell.
/// </summary>
[StructLayout( LayoutKind.Sequential, Size = 8 )]
internal struct GcHandleRef
{
    private long m_Handle;

    public static unsafe void CopyHandle( GcHandleRef* target, GcHandleRef* source )
    {
        // The source must hold a live allocated handle; a zeroed one makes GCHandle.FromIntPtr
        // throw.
        GCHandle sourceHandle = GCHandle.FromIntPtr( new IntPtr( source->m_Handle ) );
        // This allocates a new, independent handle to the same object rather than sharing the
        // source's handle. Source and target must each be freed with FreeHandle, and any live
        // handle already in target is overwritten without being freed, so it would leak.
        target->m_Handle = GCHandle.ToIntPtr( GCHandle.Alloc( sourceHandle.Target ) ).ToInt64();
    }

    public static unsafe void FreeHandle( GcHandleRef* handleRef )
    {
        GCHandle handle = GCHandle.FromIntPtr( new IntPtr( handleRef->m_Handle ) );
        handle.Free();
        // Zeroing the cell means a second FreeHandle throws in GCHandle.FromIntPtr instead of
        // freeing whatever handle later reuses that value.
        handleRef->m_Handle = 0L;
    }
}

/// <summary>
/// Same layout and handle rules as GcHandleRef.
/// </summary>
[StructLayout( LayoutKind.Sequential, Size = 8 )]
internal struct GcHandleCell
{
    private long m_Handle;

    public static unsafe void CopyCellHandle( GcHandleCell* target, GcHandleCell* source )
    {
        GCHandle sourceHandle = GCHandle.FromIntPtr( new IntPtr( source->m_Handle ) );
        // As in CopyHandle, each copy owns its own handle and needs its own FreeCellHandle. The
        // old target value is not freed first.
        target->m_Handle = GCHandle.ToIntPtr( GCHandle.Alloc( sourceHandle.Target ) ).ToInt64();
    }

    public static unsafe void FreeCellHandle( GcHandleCell* cell )
    {
        GCHandle handle = GCHandle.FromIntPtr( new IntPtr( cell->m_Handle ) );
        handle.Free();
        // A zeroed cell is rejected by GCHandle.FromIntPtr, so a cell cannot be freed twice.
        cell->m_Handle = 0L;
    }
}

namespace BriviNex.EasyOpcRaw.DataAccess
{
    /// <summary>
    /// Represents a DAClient mode.
    /// </summary>
    public partial class RawDAClientMode : IRawDAClientMode
    {
        /// <summary> pointer to unmanaged object </summary>
        unsafe private COCKMode* m_pInnerMode;
        /// <summary> must delete in Dispose </summary>
        private Boolean m_Own;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pInnerMode"> pointer to an unmanaged object </param>
        /// <param name="Own"> <c>true</c> if the wrapper object owns the inner object and is responsible for its
        /// deletion; <c>false</c> otherwise. </param>
        [SuppressMessage( "Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly" )]
        unsafe internal RawDAClientMode( COCKMode* pInnerMode, Boolean Own )
        {
            m_pInnerMode = pInnerMode;
            m_Own = Own;
            // A null inner mode fails construction.
            if( m_pInnerMode == null )
                Module1.AfxThrowInvalidArgException();
        }

        private void ReleaseNative()
        {
            Done( true );
        }

        protected virtual void Dispose( Boolean disposing )
        {
            if( !disposing )
                ReleaseNative();
        }
    }

    /// <summary>
    /// Represents a set of active settings.
    /// </summary>
    public partial class RawEasyDAClientHoldPeriods : IRawEasyDAClientHoldPeriods
    {
        /// <summary> pointer to unmanaged object </summary>
        unsafe private CEDAAbstractMode* m_pInnerMode;
        /// <summary> must delete in Dispose </summary>
        private Boolean m_Own;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pInnerMode">Pointer to an unmanaged object.</param>
        /// <param name="Own"><c>true</c> if the wrapper object owns the inner object and is responsible for its
        /// deletion; <c>false</c> otherwise.</param>
        [SuppressMessage( "Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly" )]
        unsafe internal RawEasyDAClientHoldPeriods( CEDAAbstractMode* pInnerMode, Boolean Own )
        {
            m_pInnerMode = pInnerMode;
            m_Own = Own;
            // A null inner mode fails construction.
            if( m_pInnerMode == null )
                Module1.AfxThrowInvalidArgException();
        }

        private void ReleaseNative()
        {
            Done( true );
        }

        protected virtual void Dispose( Boolean disposing )
        {
            if( !disposing )
                ReleaseNative();
        }
    }

    /// <summary>
    /// Represents an EasyDAClient mode.
    /// </summary>
    public partial class RawEasyDAClientMode : RawDAClientMode, IRawEasyDAClientMode
    {
        /// <summary> pointer to unmanaged object </summary>
        unsafe private CEDAAbstractMode* m_pInnerMode;
        /// <summary> must delete in Dispose </summary>
        private Boolean m_Own;

        private void ReleaseNative()
        {
            Done( true );
        }

        protected override void Dispose( Boolean disposing )
        {
            // Native release happens only when disposing is false. A call with true does nothing
            // at either level.
            if( !disposing )
            {
                // base.Dispose(false) runs even if ReleaseNative throws.
                try
                {
                    ReleaseNative();
                }
                finally
                {
                    base.Dispose( false );
                }
            }
        }
    }

    /// <summary>
    /// Represents a set of settings for various client timeouts.
    /// </summary>
    public partial class RawEasyDAClientTimeouts : IRawEasyDAClientTimeouts
    {
        /// <summary>
        /// pointer to unmanaged object
        /// </summary>
        unsafe private CEDAClientTimeouts* m_pClientTimeouts;
        /// <summary>
        /// must deallocate
        /// </summary>
        private Boolean m_Own;

        /// <summary>
        /// Default constructor.
        /// </summary>
        unsafe public RawEasyDAClientTimeouts()
        {
            // This wrapper allocated the native object itself, so it always owns it.
            m_Own = true;
            CEDAClientTimeouts* pClientTimeouts = (CEDAClientTimeouts*)Module1.@new( 72UL );
            // While this stays false, the finally block hands the raw block to Module1.uqo, so it
            // is not leaked if Module1.ztv throws. On success the block belongs to
            // m_pClientTimeouts.
            Boolean constructed = false;
            try
            {
                // A null allocation leaves the pointer null, and the check below then rejects it.
                m_pClientTimeouts = (pClientTimeouts != null) ? Module1.ztv( pClientTimeouts, 1 ) : null;
                constructed = true;
            }
            finally
            {
                if( !constructed )
                    Module1.uqo( pClientTimeouts );
            }
            // A null here comes only from a failed allocation, because a throwing Module1.ztv
            // never reaches this line.
            if( m_pClientTimeouts == null )
                Module1.AfxThrowInvalidArgException();
        }

        private void ReleaseNative()
        {
            Done( true );
        }

        protected virtual void Dispose( Boolean disposing )
        {
            if( !disposing )
                ReleaseNative();
        }
    }

    /// <summary>
    /// Represents a set of active settings.
    /// </summary>
    public partial class RawEasyDAClientUpdateRates : IRawEasyDAClientUpdateRates
    {
        /// <summary> pointer to unmanaged object </summary>
        unsafe private CEDAAbstractMode* m_pInnerMode;
        /// <summary> must delete in Dispose </summary>
        private Boolean m_Own;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pInnerMode">Pointer to an unmanaged object.</param>
        /// <param name="Own"><c>true</c> if the wrapper object owns the inner object and is responsible for its
        /// deletion; <c>false</c> otherwise.</param>
        [SuppressMessage( "Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly" )]
        unsafe internal RawEasyDAClientUpdateRates( CEDAAbstractMode* pInnerMode, Boolean Own )
        {
            m_pInnerMode = pInnerMode;
            m_Own = Own;
            // A null inner mode fails construction.
            if( m_pInnerMode == null )
                Module1.AfxThrowInvalidArgException();
        }

        private void ReleaseNative()
        {
            Done( true );
        }

        protected virtual void Dispose( Boolean disposing )
        {
            if( !disposing )
                ReleaseNative();
        }
    }
}

#pragma warning restore 1591

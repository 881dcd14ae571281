using System;
using JetBrains.Annotations;

namespace BriviNex.EasyOpcRaw.AlarmsAndEvents
{
    /// <summary>
    /// Per-client facets of a raw alarms and events client (the AE counterpart of the "clones" of
    /// <see cref="DataAccess.IRawEasyDAClient"/>); its operations are those of IEasyAEClient.
    /// </summary>
    public interface IRawEasyAEClient : IDisposable
    {
        [NotNull]
        IRawEasyAEClientHoldPeriods HoldPeriods
        {
            get;
        }

        [NotNull]
        IRawEasyAEClientMode ClientMode
        {
            get;
        }

        bool Isolated
        {
            get;
            set;
        }

        /// <summary>
        /// May be null; notifications are then raised on the thread of the engine.
        /// </summary>
        [CanBeNull]
        System.Threading.SynchronizationContext SynchronizationContext
        {
            get;
            set;
        }
    }
}

#region Using directives

using System.Diagnostics;
using JetBrains.Annotations;

#endregion

namespace BriviNex.EasyOpc.Design
{
    /// <summary>
    /// Server data last entered in the editors, shared by the Data Access and Alarms and Events editors of this
    /// assembly (those keep their own node data in their namespace's RecentValues). A null value means none.
    /// </summary>
    public static class RecentValues
    {
        #region Public Static Properties _______________________________________

        /// <summary>
        /// Most recent server descriptor chosen by the user.
        /// </summary>
        [CanBeNull]
        public static ServerDescriptor ServerDescriptor
        {
            get { return _serverDescriptor; }
            // A copy is stored, as the other RecentValues classes do; null clears it.
            set { _serverDescriptor = value == null ? null : new ServerDescriptor(value); }
        }

        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ServerDescriptor _serverDescriptor;

        /// <summary>
        /// Most recent server location (machine name) entered by the user.
        /// </summary>
        [CanBeNull]
        public static string Location { get; set; }

        /// <summary>
        /// Most recent server class (ProgID or CLSID string) entered by the user.
        /// </summary>
        [CanBeNull]
        public static string ServerClass { get; set; }

        /// <summary>
        /// Most recent object ID entered by the user.
        /// </summary>
        [CanBeNull]
        public static string ObjectId { get; set; }

        #endregion
    } // RecentValues
} // BriviNex.EasyOpc.Design

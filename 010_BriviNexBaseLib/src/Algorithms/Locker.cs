using System;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Algorithms
{
    /// <summary>
    /// Provides a locking mechanism that invokes virtual methods as instances are locked or unlocked.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComVisible(false)]
    // ReSharper disable once ClassWithVirtualMembersNeverInherited.Global
    public partial class Locker
    {
        /// <summary>
        /// Number of times this instance has been locked.
        /// </summary>
        private int _lockCount;

        /// <summary>
        /// Determines, whether this instance is currently locked.
        /// </summary>
        protected bool IsLocked
        {
            // Any nonzero count, including a negative one from more unlocks than locks, reads as
            // locked; only an exact zero means unlocked. With a count of 2, one unlock leaves the
            // instance locked, and only the second unlock reaches zero.
            get { return (_lockCount != 0); }
        }

        /// <summary>
        /// Called when the instance is about to be locked for the first time since it has last unlocked.
        /// </summary>
        protected virtual void OnFirstLock()
        {
        }

        /// <summary>
        /// Called when the instance is about to be unlocked for the last time, which does happen if each lock call was
        /// properly paired with unlocking call.
        /// </summary>
        protected virtual void OnLastUnlock()
        {
        }
    }
}

using System;
using System.Globalization;

using JetBrains.Annotations;

using BriviNex.BaseLib.ComInterop;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Validity checks of OPC DA argument values.
    /// </summary>
    public static class DAUtilities
    {
        /// <summary>The earliest timestamp OPC (a FILETIME) can carry.</summary>
        private static readonly DateTime MinTime = new DateTime(1601, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>Determines whether a data type is valid (not null and a known VARTYPE).</summary>
        public static bool IsValidDataType([CanBeNull] VarType dataType)
        {
            return (dataType != null) && VarType.IsValidTypeValue(dataType.NumericalValue);
        }

        /// <summary>Determines whether a locale ID is valid (a 32-bit unsigned value; 0 for the default).</summary>
        public static bool IsValidLocale(long locale)
        {
            return (locale >= 0) && (locale <= uint.MaxValue);
        }

        /// <summary>Determines whether a percent deadband is valid (0 to 100).</summary>
        public static bool IsValidPercentDeadband(float percentDeadband)
        {
            return (percentDeadband >= 0) && (percentDeadband <= 100);
        }

        /// <summary>Determines whether an update rate (milliseconds) is valid (not negative, or Timeout.Infinite).</summary>
        public static bool IsValidUpdateRate(int updateRate)
        {
            return updateRate >= System.Threading.Timeout.Infinite;
        }

        /// <summary>Determines whether a value age (milliseconds) is valid (not negative, or Timeout.Infinite).</summary>
        public static bool IsValidValueAge(int valueAge)
        {
            return valueAge >= System.Threading.Timeout.Infinite;
        }

        /// <summary>Determines whether a UTC timestamp can be carried by OPC.</summary>
        public static bool IsValidTime(DateTime time)
        {
            return time.ToUniversalTime() >= MinTime;
        }

        /// <summary>Determines whether a local timestamp can be carried by OPC.</summary>
        public static bool IsValidTimeLocal(DateTime time)
        {
            return IsValidTime(time.ToUniversalTime());
        }
    } // DAUtilities
}

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    /// <summary>
    /// The standard instances of <see cref="DAItemPointReadParameters"/>; each read gives a new object, as the parameters
    /// are mutable.
    /// </summary>
    internal static class DAItemPointReadParametersInstances
    {
        /// <summary>Reads from the server's cache.</summary>
        [NotNull]
        public static DAItemPointReadParameters Cache
        {
            get { return new DAItemPointReadParameters(DAReadParameters.CacheSource); }
        }

        /// <summary>Default settings.</summary>
        [NotNull]
        public static DAItemPointReadParameters Default
        {
            get { return new DAItemPointReadParameters(); }
        }

        /// <summary>Reads from the device.</summary>
        [NotNull]
        public static DAItemPointReadParameters Device
        {
            get { return new DAItemPointReadParameters(DAReadParameters.DeviceSource); }
        }
    } // DAItemPointReadParametersInstances

    /// <summary>
    /// The standard instances of <see cref="DAItemPointSubscribeParameters"/>; each read gives a new object.
    /// </summary>
    internal static class DAItemPointSubscribeParametersInstances
    {
        /// <summary>Default settings.</summary>
        [NotNull]
        public static DAItemPointSubscribeParameters Default
        {
            get { return new DAItemPointSubscribeParameters(); }
        }
    } // DAItemPointSubscribeParametersInstances
}

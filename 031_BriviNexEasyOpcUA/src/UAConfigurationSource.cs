namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// From where the configuration value was obtained.
    /// </summary>
    public enum UAConfigurationSource
    {
        /// <summary>
        /// Internal configuration objects were used; the value did not come from application configuration file.
        /// </summary>
        None = 0,

        /// <summary>
        /// The value came from the internal application configuration file.
        /// </summary>
        Internal,

        /// <summary>
        /// The value came from the application's own .NET application configuration file.
        /// </summary>
        AppConfig,
    }
}

/*
 * Three-valued configuration source setting; None is the default value 0.
 */
namespace BriviNex.EasyOpc.UA
{
    public enum UAConfigurationSource
    {
        None,
        Internal,
        AppConfig,
    }
}

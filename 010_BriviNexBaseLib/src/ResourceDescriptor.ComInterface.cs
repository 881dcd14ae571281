/*
 * Forwards COM display and URL members to ToString and UrlString, storing null as empty.
 */
namespace BriviNex.BaseLib
{
    partial class ResourceDescriptor
    {
        string _ResourceDescriptor.DisplayString => this.ToString();

        string _ResourceDescriptor.UrlString { get => this.UrlString; set => this.UrlString = value ?? ""; }
    }
}

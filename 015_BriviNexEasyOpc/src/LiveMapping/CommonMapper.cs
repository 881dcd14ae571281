using JetBrains.Annotations;
using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.LiveMapping
{
    /// <summary>
    /// The common base of the mappers of the OPC Classic specifications.
    /// </summary>
    public abstract class CommonMapper : AbstractMapper
    {
        protected CommonMapper([NotNull] AbstractMappingProvider mappingProvider, [CanBeNull] AbstractMappingContext mappingContextTemplate)
            : base(mappingProvider, mappingContextTemplate)
        {
        }
    } // CommonMapper
}

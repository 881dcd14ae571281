namespace BriviNex.BaseLib.Design
{
    using System;

    /// <summary>
    /// Editor for Guid collections (of type HashSet&lt;Guid&gt;).
    /// </summary>
    public class GuidSetEditor : HashSetEditor<Guid>
    {
    }
}

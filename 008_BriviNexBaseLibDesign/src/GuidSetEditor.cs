#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

using BriviNex.BaseLib.Extensions;

#endregion

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Type editor for a <see cref="HashSet{Guid}"/> value.
    /// </summary>
    public class GuidSetEditor : HashSetEditor<Guid>
    {
    }
}

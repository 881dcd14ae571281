using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reactive.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.EasyOpc.DataAccess.Generic;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
    /// <summary>
    /// Note: This namespace is currently in <i>experimental</i> state. Future changes may include major changes to existing
    /// types, moving or renaming of types or entire namespace. You may use the types in this namespace in your project
    /// even in this state. However, such use makes you <u>highly dependent</u> on future versions of EasyOPC.
    /// </summary>
    class NamespaceDoc
    {
    }
}

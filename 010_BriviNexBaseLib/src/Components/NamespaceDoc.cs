using System.CodeDom;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Imaging;
using System.Resources;
using Microsoft.Win32;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Components
{
    // REFACTORING WARNING!!!
    // The name of the following class cannot be changed without changing the DoxygenMainPage.dxd file!
    // Do not remove the class as well, as it causes a compiler error CS1591. It has to be present in all the namespaces
    // which are used for source code documentation.
    internal class NamespaceDoc
    {
    }
}

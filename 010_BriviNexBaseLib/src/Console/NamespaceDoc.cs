using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Console
{
    // REFACTORING WARNING!!!
    // The name of the following class cannot be changed without changing the DoxygenMainPage.dxd file!
    // Do not remove the class as well, as it causes a compiler error CS1591. It has to be present in all the namespaces
    // which are used for source code documentation.
    internal class NamespaceDoc
    {
    }
}

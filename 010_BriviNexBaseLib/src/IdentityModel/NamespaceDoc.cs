using System.CodeDom;
using System.CodeDom.Compiler;
using System.Resources;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;

namespace BriviNex.BaseLib.IdentityModel
{
    // REFACTORING WARNING!!!
    // The name of the following class cannot be changed without changing the DoxygenMainPage.dxd file!
    // Do not remove the class as well, as it causes a compiler error CS1591. It has to be present in all the namespaces
    // which are used for source code documentation.
    internal class NamespaceDoc
    {
    }
}

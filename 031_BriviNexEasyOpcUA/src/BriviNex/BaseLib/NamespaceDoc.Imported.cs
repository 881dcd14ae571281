// Namespaces that files of this assembly import but whose members they do not use, and that BaseLib (or BaseLibForms)
// does not declare: each gets an empty documentation class here, so that the imports resolve.

namespace BriviNex.BaseLib.ShimLib
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.BaseLib.ObjectModel
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.BaseLib.Resources
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.BaseLib.Collections.ObjectModel.Extensions
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.BaseLib.Registry
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.BaseLib.Comparison
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.BaseLib.Uuid
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.BaseLib.ExtensionMethods
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.BaseLibForms
{
    internal class NamespaceDoc
    {
    }
}

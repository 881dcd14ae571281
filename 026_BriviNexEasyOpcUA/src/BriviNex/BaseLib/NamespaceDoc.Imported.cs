// Namespaces that files of this assembly import but whose members they do not use, and that no referenced assembly
// declares: each gets an empty documentation class here, so that the imports resolve.

namespace BriviNex.BaseLib.Factory
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.BaseLib.Serialization
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.BaseLib.ServiceModel
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.BaseLib.TypeConversions
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.BaseLib.TextSerialization
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.EasyOpc.Bindings
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.EasyOpc.Integration
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.EasyOpc.ExtensionsRepository
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.EasyOpc.UA.Annotation
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.EasyOpc.UA.Bindings
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.EasyOpc.UA.Integration
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.EasyOpc.UA.Integration.MarkupExtensions.Internal
{
    internal class NamespaceDoc
    {
    }
}

namespace BriviNex.EasyOpc.UA.Specification
{
    internal class NamespaceDoc
    {
    }
}

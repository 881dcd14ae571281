namespace BriviNex.BaseLib.Design {
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Reflection;
using JetBrains.Annotations;
/// <summary>Describes the dependencies for the components.</summary>
public static class Dependencies {
/// <summary>Obtains dependencies of fundamental components.</summary>
/// <value>
/// The dependencies.
/// </value>
[NotNull]
public static IEnumerable<AssemblyName> Common {
// A new one-element array is returned on each read, so callers can't alter what later reads see.
get {
Contract.Ensures(Contract.Result<IEnumerable<AssemblyName>>() != null);
// The strong name must match the deployed assembly exactly, since the designer resolves
// dependencies by full name.
return new[] {
new AssemblyName("BriviNex.BaseLib, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")
};
}
}
/// <summary>Obtains dependencies of extensions.</summary>
/// <value>
/// The dependencies.
/// </value>
[NotNull]
public static IEnumerable<AssemblyName> Extensions {
// Same rule as Common: a fresh array per read.
get {
Contract.Ensures(Contract.Result<IEnumerable<AssemblyName>>() != null);
return new[] {
new AssemblyName("BriviNex.BaseLibExtensions, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")
};
}
}
/// <summary>Obtains dependencies of components using Windows Forms.</summary>
/// <value>
/// The dependencies.
/// </value>
[NotNull]
public static IEnumerable<AssemblyName> Forms {
// Same rule as Common: a fresh array per read.
get {
Contract.Ensures(Contract.Result<IEnumerable<AssemblyName>>() != null);
return new[] {
new AssemblyName("BriviNex.BaseLibForms, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")
};
}
}
}
} // namespace BriviNex.BaseLib.Design

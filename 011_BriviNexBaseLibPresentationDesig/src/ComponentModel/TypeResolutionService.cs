using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using JetBrains.Annotations;
using BriviNex.BaseLib.Presentation.Design.Utilities;


namespace BriviNex.BaseLib.Presentation.Design.ComponentModel
{

/// <summary>
/// Provides a type resolution service that locates <see cref="Type"/>s
/// and <see cref="Type"/> information at both design time and run time.
/// </summary>
class TypeResolutionService : ITypeResolutionService
{

    /// <summary>
    /// Stored as names and loaded again on every GetType call; the order of addition is the search
    /// order.
    /// </summary>
    [NotNull]
    private readonly List<System.Reflection.AssemblyName> _referenceAssemblies = new List<System.Reflection.AssemblyName>();

    [NotNull]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly List<string> _forbiddenTypeNames = new List<string>();


    /// <summary>
    /// Returns the live list, so names added to it are refused by GetType from then on.
    /// </summary>
    [NotNull]
    public List<string> ForbiddenTypes => _forbiddenTypeNames;


    #region ITypeResolutionService Members

    /// <summary>
    /// Gets an <see cref="T:System.Reflection.Assembly" /> from a specified <see cref="T:System.Reflection.AssemblyName" />.
    /// </summary>
    /// <param name="name">An <see cref="T:System.Reflection.AssemblyName" /> that holds the name of the
    /// assembly to get.</param>
    /// <returns>An <see cref="T:System.Reflection.Assembly" />.</returns>
    [CanBeNull]
    public System.Reflection.Assembly GetAssembly(System.Reflection.AssemblyName name)
    {
        // This overload throws when the assembly cannot be loaded.
        return GetAssembly(name, true);
    }

    /// <summary>
    /// Gets an <see cref="T:System.Reflection.Assembly" /> from a specified <see cref="T:System.Reflection.AssemblyName" />.
    /// </summary>
    /// <param name="name">An <see cref="T:System.Reflection.AssemblyName" /> that holds the name of the
    /// assembly to get.</param>
    /// <param name="throwOnError">If true, an exception should be thrown if an assembly cannot be found.</param>
    /// <returns>An <see cref="T:System.Reflection.Assembly" />.</returns>
    [CanBeNull]
    public System.Reflection.Assembly GetAssembly(System.Reflection.AssemblyName name, bool throwOnError)
    {
        try
        {
            // CodeBase is a file URL and is converted to a local path before loading.
            return AssemblyUtilitiesR.GetAssemblyLoadedFrom(FileUrlUtilities.ConvertFileUrlToFileName(name.CodeBase), name.FullName);
        }
        catch
        {
            // Any failure is caught. With throwOnError the original exception is rethrown with its
            // stack; otherwise the result is null.
            if (throwOnError)
                throw;
            return null;
        }
    }


    /// <summary>
    /// Indicates the path or url of an assembly that's loaded.
    /// </summary>
    /// <param name="name">An <see cref="T:System.Reflection.AssemblyName" /> that holds the name of the
    /// assembly for which to get the resolved path.</param>
    /// <returns>A <see cref="string" /> specifying the path or Url where the assembly was loaded.</returns>
    [CanBeNull]
    public string GetPathOfAssembly(System.Reflection.AssemblyName name)
    {
        return FileUrlUtilities.ConvertFileUrlToFileName(name.CodeBase);
    }

    /// <summary>
    /// Gets the system <see cref="Type"/> instance of a <see cref="string"/>.
    /// </summary>
    /// <param name="name">A <see cref="string"/> specifying the name of the
    /// <see cref="Type"/> to resolve.</param>
    /// <returns>
    /// The <see cref="Type"/> instance that matches the specified name or null if there is no match.
    /// </returns>
    public Type GetType(string name)
    {
        // Defaults: no throw on error, case-sensitive match.
        return GetType(name, false);
    }

    /// <summary>
    /// Gets the <see cref="Type"/> instance of a <see cref="string"/>.
    /// </summary>
    /// <param name="name">A <see cref="string"/> specifying the name of the
    /// <see cref="Type"/> to resolve.</param>
    /// <param name="throwOnError">Indicates whether an exception should be thrown if an
    /// assembly cannot be found.</param>
    /// <returns>
    /// The <see cref="Type"/> instance that matches the specified name or null if there is no match.
    /// </returns>
    public Type GetType(string name, bool throwOnError)
    {
        return GetType(name, throwOnError, false);
    }

    /// <summary>
    /// Gets the <see cref="Type"/> instance of a <see cref="string"/>.
    /// </summary>
    /// <param name="name">A <see cref="string"/> specifying the name of the
    /// <see cref="Type"/> to resolve.</param>
    /// <param name="throwOnError">Indicates whether an exception should be thrown if an
    /// assembly cannot be found.</param>
    /// <param name="ignoreCase">Indicates whether the search is case-sensitive.</param>
    /// <returns>
    /// The <see cref="Type"/> instance that matches the specified name or null if there is no match.
    /// </returns>
    public Type GetType(string name, bool throwOnError, bool ignoreCase)
    {
        // Forbidden names are matched exactly and case-sensitively, even when ignoreCase is true,
        // and are checked before any assembly is searched.
        if (_forbiddenTypeNames.Contains(name))
            return null;

        foreach (var referenceAssemblyName in _referenceAssemblies)
        {
            // Reference assemblies that fail to load are skipped rather than failing the lookup.
            var referenceAssembly = this.GetAssembly(referenceAssemblyName, false);
            if (referenceAssembly != null)
            {
                foreach (var referenceType in referenceAssembly.GetExportedTypes())
                {
                    // Only exported types are matched, by ordinal FullName regardless of
                    // ignoreCase. The first match in assembly order wins.
                    if (string.Equals(referenceType?.FullName, name))
                        return referenceType;
                }
            }
        }

        // Falls back to the runtime's own lookup, which does honor throwOnError and ignoreCase.
        return Type.GetType(name, throwOnError, ignoreCase);
    }

    /// <summary>
    /// Adds a reference to a given assembly.
    /// </summary>
    /// <param name="name">An <see cref="T:System.Reflection.AssemblyName" /> that specifies an
    /// assembly to add to the list of assemblies referenced.</param>
    public void ReferenceAssembly([NotNull] System.Reflection.AssemblyName name)
    {
        // Add only if there's not a compatible assembly in the collection already.
        var existingReferenceAssemblyName = _referenceAssemblies.Find(referenceAssembly =>
            AssemblyUtilitiesR.IsSuitableAssembly(referenceAssembly, name));
        // Added only when no stored name passes IsSuitableAssembly, so the first compatible
        // reference is kept.
        if (existingReferenceAssemblyName == null)
            _referenceAssemblies.Add(name);
    }

    #endregion


    [UsedImplicitly]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Code contracts.")]
    private void ObjectInvariant()
    {
    }

}

}

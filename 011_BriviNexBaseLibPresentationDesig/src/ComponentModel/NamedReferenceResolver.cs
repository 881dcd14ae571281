using System;
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal;


namespace BriviNex.BaseLib.Presentation.Design.ComponentModel
{

/// <summary>
/// Provides mechanism to resolve named references.
/// </summary>
class NamedReferenceResolver : System.Xaml.IXamlNameResolver, INamedReferenceProvider
{

    [NotNull]
    private readonly INamedReferenceProvider _namedReferenceProvider;

    /// <summary>
    /// Every lookup enumerates the provider's NamedReferences again, so results follow the
    /// provider's current state.
    /// </summary>
    public NamedReferenceResolver([NotNull] INamedReferenceProvider namedReferenceProvider)
    {
        _namedReferenceProvider = namedReferenceProvider;
    }



    /// <summary>
    /// Gets a value that indicates whether the XAML processor has enough information to create all named
    /// XAML objects in scope at this time.
    /// </summary>
    /// <value>true if the XAML processor has enough information to create all named XAML objects in
    /// scope at this time; otherwise, false.</value>
    public bool IsFixupTokenAvailable => false;

    /// <summary>
    /// Retrieves a collection of <see cref="KeyValuePair{TKey,TValue}"/> objects that represent all objects
    /// in scope and their corresponding keys, but only in the scope of the NameScope instance associated with
    /// the resolver.
    /// </summary>
    /// <returns>A collection of <see cref="KeyValuePair{TKey,TValue}"/> objects.</returns>
    public IEnumerable<KeyValuePair<string, object>> GetAllNamesAndValuesInScope()
    {
        // Entries whose ProxiedObject is null are left out, so the result can hold fewer pairs
        // than the provider has references.
        List<KeyValuePair<string, object>> result = new List<KeyValuePair<string, object>>();

        foreach (NamedReference i in _namedReferenceProvider.NamedReferences)
        {
            var proxiedObject = i.ProxiedObject;
            if (proxiedObject != null)
                result.Add(new KeyValuePair<string, object>(i.Name, proxiedObject));
        }

        return result;
    }

    /// <summary>
    /// Retrieves a fixup token from the names defined in this implementation.
    /// </summary>
    /// <param name="names">Enumeration of names.</param>
    /// <returns>Always null.</returns>
    public object GetFixupToken(IEnumerable<string> names)
    {
        // No fixup tokens are ever issued, so forward references are not deferred.
        // IsFixupTokenAvailable reports false to match.
        return null;
    }

    /// <summary>
    /// Retrieves a fixup token from the names defined in this implementation.
    /// </summary>
    /// <param name="names">An enumeration of names.</param>
    /// <param name="canAssignDirectly">true if value assignment can happen in arbitrary order; otherwise, false.</param>
    /// <returns>Always null.</returns>
    public object GetFixupToken(IEnumerable<string> names, bool canAssignDirectly)
    {
        return null;
    }

    /// <summary>
    /// Retrieves an object that is mapped to the specified name.
    /// </summary>
    /// <param name="name">The name that identifies the object to retrieve.</param>
    /// <returns>An object that maps to name.</returns>
    public object Resolve(string name)
    {
        bool isFullyInitialized;
        return Resolve(name, out isFullyInitialized);
    }

    /// <summary>
    /// Retrieves an object that is mapped to the specified name and returns a value that indicates whether
    /// that object is completely initialized.
    /// </summary>
    /// <param name="name">The name that identifies the object to retrieve.</param>
    /// <param name="isFullyInitialized">Receives whether the object is fully initialized.</param>
    /// <returns>An object that maps to name.</returns>
    public object Resolve(string name, out bool isFullyInitialized)
    {
        // The first reference whose name is ordinally equal wins. A match reports fully
        // initialized even when its ProxiedObject is null. No match gives null and false.
        foreach (NamedReference i in _namedReferenceProvider.NamedReferences)
        {
            if (string.Equals(i.Name, name))
            {
                isFullyInitialized = true;
                return i.ProxiedObject;
            }
        }

        isFullyInitialized = false;
        return null;
    }

    /// <summary>
    /// Event that's raised when the System.Windows.Markup.XamlNameResolver.CompleteNameScope method is called. 
    /// </summary>
    [field:NonSerialized]
    public event EventHandler OnNameScopeInitializationComplete;


    public ICollection NamedReferences
    {
        get
        {
            // Only items whose IComponent site has a name are kept. Items that are already
            // NamedReference are reused; others are wrapped under that site name.
            var namedReferences = new List<System.ComponentModel.IComponent>();
            foreach (object i in _namedReferenceProvider.NamedReferences)
            {
                string name = (i as System.ComponentModel.IComponent)?.Site?.Name;
                if (name != null)
                    namedReferences.Add((i as NamedReference) ?? new NamedReference(name, i));
            }

            return namedReferences;
        }
    }


    [UsedImplicitly]
    private void ObjectInvariant()
    {
    }


}
}

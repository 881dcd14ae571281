using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security.Policy;
using JetBrains.Annotations;
using BriviNex.BaseLib.Presentation.Design.Utilities;

namespace BriviNex.BaseLib.Presentation.Design
{
    #region // Isolated components to run in isolated domain.

    /// <summary>
    /// Performs development environment operations in an isolated application domain.
    /// </summary>
    /// <remarks>
    /// Each operation creates the isolated domain, instantiates <see cref="DevEnvIsolatedFacade"/> in it,
    /// calls the facade, and unloads the domain afterwards.
    /// </remarks>
    internal class IsolatedDevEnv : IsolatedDomain
    {
        #region Public methods

        /// <summary>
        /// Runs the reference addition inside a fresh domain, so every assembly loaded while
        /// resolving the project references is unloaded together with that domain.
        /// </summary>
        public void AddReferences([NotNull] string projectName, [NotNull] IEnumerable<AssemblyName> assembliesToAdd,
            [CanBeNull] string searchDirectory, bool prioritizeReferenceToProjectInSolution)
        {
            // The try/finally makes sure that End runs even when Begin or the facade call throws.
            // Without it, a failed call would leave the domain loaded and the resolver hooked.
            try
            {
                // Passing no search directories means the resolver in the isolated domain relies
                // only on the master assemblies and the default load context.
                Begin<DevEnvIsolatedFacade>().
                    AddReferences(projectName, assembliesToAdd, searchDirectory, prioritizeReferenceToProjectInSolution);
            }
            finally
            {
                End();
            }
        }

        #endregion
    }

    /// <summary>
    /// Represents the class that manages the isolated domain - creation, creation of isolated class (generic) and unloading.
    /// Generic type name must be derived from <see cref="IsolatedFacadeWithResolver"/>
    /// </summary>
    internal class IsolatedDomain
    {
        // ReSharper disable once ClassNeverInstantiated.Global
        #region Attributes

        [CanBeNull]
        private IsolatedFacadeWithResolver _facade;

        /// <summary>
        /// Holds at most one domain at a time. A second Begin without an End would overwrite this
        /// reference, and the earlier domain would then never be unloaded.
        /// </summary>
        [CanBeNull]
        private AppDomain _isolatedDomain;

        #endregion

        #region Nonpublic methods

        /// <summary>
        /// Creates a new application domain and instantiate the specified class within the isolated domain.
        /// </summary>
        [NotNull]
        protected T Begin<T>() where T : IsolatedFacadeWithResolver
        {
            // A null directory list is allowed. The resolver skips the directory probe when
            // SearchDirectories is null.
            return Begin<T>(null);
        }

        /// <summary>
        /// Creates a new application domain and instantiate the specified class within the isolated domain.
        /// </summary>
        [NotNull]
        protected T Begin<T>([CanBeNull] IEnumerable<string> searchDirectories) where T : IsolatedFacadeWithResolver
        {
            // The new domain copies the current domain's evidence and setup, so it starts with the
            // same base directory and probing configuration as the designer process.
            var evidence = new Evidence(AppDomain.CurrentDomain.Evidence);
            var setup = AppDomain.CurrentDomain.SetupInformation;

            // Create a new application domain
            _isolatedDomain = AppDomain.CreateDomain(GetType().Name + Guid.NewGuid(), evidence, setup);
            // The GUID suffix gives every domain a unique friendly name, for example
            // "IsolatedDevEnv3f2a...", so repeated operations never collide by name.
            if(_isolatedDomain == null)
                throw new InvalidOperationException(Resource1.IsolatedDomain_CannotCreateNewApplicationDomainText);

            // The facade type is created by full name from its own assembly file. Its assembly
            // must therefore have a file location, and the type must derive from
            // MarshalByRefObject so the returned object is a proxy.
            var type = typeof(T);
            var fullName = type.FullName;
            if(fullName == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                    Resource1.IsolatedDomain_CannotRetrieveIsolatedFacadeFullNameTextFormat, type.Name));
            }

            // ReSharper disable once AssignNullToNotNullAttribute
            if(type.Assembly.Location == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                    Resource1.IsolatedDomain_CannotCreateIsolatedFacadeInstanceTextFormat, fullName));
            }
            // Create and prepare real isolated component in isolated domain.
            var isolatedComponent = (T) _isolatedDomain.CreateInstanceFrom(type.Assembly.Location, fullName).Unwrap();
            // The facade is stored before the null check, so End can still call the facade's End
            // when the checks below throw.
            _facade = isolatedComponent;
            if(isolatedComponent is null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                    Resource1.IsolatedDomain_CannotCreateIsolatedFacadeInstanceTextFormat, fullName));
            }

            // The names of all assemblies loaded here are handed over. The isolated resolver can
            // then load the same files by their code base instead of relying on probing.
            var masterAssemblies = AppDomain.CurrentDomain.GetAssemblies().
                Where(assembly => assembly != null).Select(assembly => assembly.GetName()).ToList();
            // The facade's resolver is hooked before the method returns, so later calls through
            // the proxy already resolve assemblies inside the isolated domain.
            isolatedComponent.Begin(masterAssemblies, searchDirectories);
            return isolatedComponent;
        }

        /// <summary>
        /// Ends the isolated facade and unloads the isolated application domain.
        /// </summary>
        protected void End()
        {
            // The facade's resolver is unhooked before the domain is unloaded, while the proxy
            // still points to a live domain.
            _facade?.End();
            _facade = null;

            if(_isolatedDomain is null)
                return;
            // Unload failures are swallowed. When that happens, the domain field is not cleared,
            // and a later End tries the unload again.
            try
            {
                AppDomain.Unload(_isolatedDomain);
                _isolatedDomain = null;
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {
            }
            _facade = null;
        }

        #endregion
    }

    /// <summary>
    /// Represents the facade in the isolated domain that installs an assembly resolver.
    /// </summary>
    internal class IsolatedFacadeWithResolver : MarshalByRefObject
    {
        #region Attributes

        /// <summary>
        /// Holds a single resolver. Calling Begin again replaces it without disposing the earlier
        /// one, which stays hooked.
        /// </summary>
        [CanBeNull]
        private AppDomainAssemblyResolver _appdomainassemblyResolver;

        #endregion

        #region Public methods

        /// <summary>
        /// Runs inside the isolated domain, so AppDomain.CurrentDomain in the resolver is the
        /// isolated domain and not the caller's.
        /// </summary>
        public void Begin([NotNull] IEnumerable<AssemblyName> masterAssemblies,
            [CanBeNull] IEnumerable<string> searchDirectories)
        {
            _appdomainassemblyResolver = new AppDomainAssemblyResolver(masterAssemblies)
            {
                SearchDirectories = searchDirectories,
            };
        }

        /// <summary>
        /// Unhooks the resolve events of this domain. Calling it more than once does no harm,
        /// because Dispose returns early the second time.
        /// </summary>
        public void End()
        {
            _appdomainassemblyResolver?.Dispose();
        }

        #endregion
    }

    /// <summary>
    /// Isolated facade for <see cref="DevEnvUtilities"/> class.
    /// </summary>
    internal class DevEnvIsolatedFacade : IsolatedFacadeWithResolver
    {
        #region Public methods

        /// <summary>
        /// Runs in the isolated domain, so assemblies loaded by DevEnvUtilities while it works stay
        /// there and are dropped when the domain unloads.
        /// </summary>
        public void AddReferences([NotNull] string projectName, [NotNull] IEnumerable<AssemblyName> assembliesToAdd,
            [CanBeNull] string searchDirectory, bool prioritizeReferenceToProjectInSolution)
        {
            DevEnvUtilities.AddReferences(projectName, assembliesToAdd, searchDirectory,
                prioritizeReferenceToProjectInSolution);
        }

        #endregion
    }

    #endregion

}

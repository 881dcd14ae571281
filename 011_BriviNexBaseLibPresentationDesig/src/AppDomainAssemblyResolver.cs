/*
 * Installs handlers on the current application domain's AssemblyResolve and
 * ReflectionOnlyAssemblyResolve events to find assemblies the runtime could not locate, and
 * removes them on Dispose. Each handler first returns a matching assembly already loaded in the
 * domain. It then takes a static lock shared by all instances and checks the loaded assemblies
 * again. After that it tries the master assembly list (normal loads only), probes each search
 * directory and its Design subfolder, and finally loads by name. Keys made of the thread id and
 * the requested name stop a handler from re-entering itself for the same request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using JetBrains.Annotations;
using BriviNex.BaseLib.Presentation.Design.Utilities;

namespace BriviNex.BaseLib.Presentation.Design
{
    /// <summary>
    /// Resolves assemblies in the current application domain, using the master assemblies and the search directories.
    /// </summary>
    internal class AppDomainAssemblyResolver: IDisposable
    {
        #region Constructors

        /// <summary>
        /// Hooks both events as soon as the object exists, so resolves can arrive before
        /// SearchDirectories is set; the flags let Dispose unhook each handler once.
        /// </summary>
        public AppDomainAssemblyResolver()
        {
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            _asseblyResolveHooked = true;

            AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += CurrentDomain_ReflectionOnlyAssemblyResolve;
            _reflectionOnlyAssemblyResolveHooked = true;
        }

        /// <summary>
        /// Copies the names into an array, so the sequence is enumerated only here and later
        /// lookups see a fixed snapshot; with the parameterless constructor _masterAssemblies stays
        /// null and the master step is skipped.
        /// </summary>
        public AppDomainAssemblyResolver([NotNull] IEnumerable<AssemblyName> masterAssemblies)
            : this()
        {
            // ReSharper disable once PossibleMultipleEnumeration
            _masterAssemblies = masterAssemblies.ToArray();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read afresh on every resolve, so a lazily evaluated sequence is enumerated again each
        /// time; null entries are skipped, and a null sequence skips directory probing entirely.
        /// </summary>
        [CanBeNull]
        public IEnumerable<string> SearchDirectories { get; set; }

        #endregion

        #region Private methods

        /// <summary>
        /// Returning null lets the runtime report the load failure; any assembly returned is used
        /// to satisfy the reflection-only request.
        /// </summary>
        [CanBeNull]
        private Assembly CurrentDomain_ReflectionOnlyAssemblyResolve([NotNull] object sender,
            [NotNull] ResolveEventArgs args)
        {
            var reflectionOnlyKey = System.Threading.Thread.CurrentThread.ManagedThreadId + "|" + args.Name;
            lock(_namesInReflectionOnlyResolveProcess)
                if(_namesInReflectionOnlyResolveProcess.Contains(reflectionOnlyKey))
                    return null;

            // The key is added inside the try so that the finally removes it on every exit path,
            // including early returns and caught exceptions.
            try
            {
                lock(_namesInReflectionOnlyResolveProcess)
                    _namesInReflectionOnlyResolveProcess.Add(reflectionOnlyKey);

                var appDomain = sender as AppDomain;
                if(appDomain is null)
                    return null;

                if(string.IsNullOrEmpty(args.Name))
                    return null;

                // Check in the currentdomain (may already be loaded)
                // ReSharper disable once PossibleNullReferenceException
                var test = appDomain.ReflectionOnlyGetAssemblies()?.
                    FirstOrDefault(asm => AssemblyUtilitiesR.IsSuitableAssembly(asm?.FullName, args.Name));
                // Found without taking DomainLock, which keeps the already-loaded case from
                // waiting on other resolves.
                if(!(test is null))
                    return test;

                // DomainLock is static, so searches and loads from every resolver instance run one
                // at a time.
                lock(DomainLock)
                {
                    // Check in the currentdomain again, in a lock (since the resolve may have been done by something else in the meanwhile)
                    // ReSharper disable once PossibleNullReferenceException
                    test = appDomain.ReflectionOnlyGetAssemblies()?.
                        FirstOrDefault(asm => AssemblyUtilitiesR.IsSuitableAssembly(asm?.FullName, args.Name));
                    if(!(test is null))
                        return test;

                    // Look for a file in the search directories.
                    if(SearchDirectories != null)
                    {
                        foreach(var directory in SearchDirectories)
                        {
                            // ReSharper disable once InvertIf
                            if(directory != null)
                            {
                                // Only the simple name picks the file; the version and other parts
                                // of the requested name play no part in the probe.
                                var name = new AssemblyName(args.Name);
                                var possibleFileName = Path.Combine(directory, name.Name + ".dll");
                                // ReSharper disable once AssignNullToNotNullAttribute
                                if(File.Exists(possibleFileName))
                                {
                                    return Assembly.ReflectionOnlyLoadFrom(possibleFileName);
                                }
                                // ReSharper disable once AssignNullToNotNullAttribute
                                possibleFileName = Path.Combine(Path.Combine(directory, "Design"), name.Name + ".dll");
                                // ReSharper disable once AssignNullToNotNullAttribute
                                if(File.Exists(possibleFileName))
                                {
                                    return Assembly.ReflectionOnlyLoadFrom(possibleFileName);
                                }
                            }
                        }
                    }

                    // Last resort by full name. This can raise the event again for the same name
                    // on this thread, and the key check answers that call with null.
                    return Assembly.ReflectionOnlyLoad(args.Name);
                }
            }
            catch(FileNotFoundException)
            {
                // A missing or unloadable file becomes a null result, so the runtime reports its
                // own failure; other exception types are not caught here.
                return null;
            }
            catch(FileLoadException)
            {
                return null;
            }
            finally
            {
                // Removes this thread's key so a later, separate request for the same name is
                // handled normally.
                lock(_namesInReflectionOnlyResolveProcess)
                    if(_namesInReflectionOnlyResolveProcess.Contains(reflectionOnlyKey))
                        _namesInReflectionOnlyResolveProcess.Remove(reflectionOnlyKey);
            }
        }


        /// <summary>
        /// Order for normal loads: assemblies already loaded, then master assembly files, then
        /// search directories, then load by name.
        /// </summary>
        [CanBeNull]
        private Assembly CurrentDomain_AssemblyResolve([NotNull] object sender, [NotNull] ResolveEventArgs args)
        {
            // Same per-thread recursion guard as the reflection-only handler, kept in its own list
            // so the two events do not block each other.
            var resolveKey = System.Threading.Thread.CurrentThread.ManagedThreadId + "|" + args.Name;
            lock(_namesInResolveProcess)
                if(_namesInResolveProcess.Contains(resolveKey))
                    return null;

            try
            {
                lock(_namesInResolveProcess)
                    _namesInResolveProcess.Add(resolveKey);

                if(string.IsNullOrEmpty(args.Name))
                    return null;

                var appDomain = sender as AppDomain;
                // Unlike the reflection-only handler, a sender that is not an AppDomain does not
                // end the search; only the loaded-assembly checks are skipped, and file probing
                // still runs.
                if(!(appDomain is null))
                {
                    // Check in the currentdomain (may already be loaded)
                    // ReSharper disable once PossibleNullReferenceException
                    var test = appDomain.GetAssemblies().
                        FirstOrDefault(assembly => AssemblyUtilitiesR.IsSuitableAssembly(assembly?.FullName, args.Name));
                    if(!(test is null))
                        return test;
                }

                lock(DomainLock)
                {
                    // Check in the currentdomain again, in a lock (since the resolve may have been done by something else in the meanwhile)
                    // ReSharper disable once PossibleNullReferenceException
                    var test = appDomain?.GetAssemblies().
                        FirstOrDefault(assembly => AssemblyUtilitiesR.IsSuitableAssembly(assembly?.FullName, args.Name));
                    if(!(test is null))
                        return test;

                    if (_masterAssemblies != null)
                    {
                        // Takes the first master name that matches the request and turns its
                        // CodeBase file URL into a path; the result is checked for null before
                        // use.
                        var fileName = FileUrlUtilities.ConvertFileUrlToFileName(_masterAssemblies.
                            FirstOrDefault(masterAssemblyName => AssemblyUtilitiesR.IsSuitableAssembly(masterAssemblyName?.FullName, args.Name))?.CodeBase);
                        // ReSharper disable once ConditionIsAlwaysTrueOrFalse
                        if(fileName != null)
                        {
                            if (File.Exists(fileName))
                            {
                                try
                                {
                                    // Loads the master's own file with LoadFrom; any failure is
                                    // swallowed so that the search directories are still tried.
                                    test = Assembly.LoadFrom(fileName);
                                    if(!(test is null))
                                        return test;
                                }
                                // ReSharper disable once EmptyGeneralCatchClause
                                catch
                                {
                                }
                            }
                        }
                    }

                    if(SearchDirectories != null)
                    {
                        foreach(var directory in SearchDirectories)
                        {
                            // ReSharper disable once InvertIf
                            if(directory != null)
                            {
                                var name = new AssemblyName(args.Name);
                                var possibleFileName = Path.Combine(directory, name.Name + ".dll");
                                // ReSharper disable once AssignNullToNotNullAttribute
                                if(File.Exists(possibleFileName))
                                {
                                    try
                                    {
                                        // A directory hit uses LoadFile on exactly that path; a
                                        // failure falls through to the Design subfolder and then
                                        // the next directory.
                                        test = Assembly.LoadFile(possibleFileName);
                                        if(!(test is null))
                                            return test;
                                    }
                                    // ReSharper disable once EmptyGeneralCatchClause
                                    catch
                                    {
                                    }
                                }

                                possibleFileName = Path.Combine(Path.Combine(directory, "Design"), name.Name + ".dll");
                                // ReSharper disable once AssignNullToNotNullAttribute
                                if(File.Exists(possibleFileName))
                                {
                                    try
                                    {
                                        test = Assembly.LoadFile(possibleFileName);
                                        if(!(test is null))
                                            return test;
                                    }
                                    // ReSharper disable once EmptyGeneralCatchClause
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }

                    // Final load by full name. Re-entry for the same name on this thread gets null
                    // from the guard, and a missing file ends as null through the catches below.
                    return Assembly.Load(args.Name);
                }
            }
            catch(FileNotFoundException)
            {
                return null;
            }
            catch(FileLoadException)
            {
                return null;
            }
            finally
            {
                // The key must go, or every later resolve of that name on this thread would return
                // null at once.
                lock(_namesInResolveProcess)
                    if (_namesInResolveProcess.Contains(resolveKey))
                        _namesInResolveProcess.Remove(resolveKey);
            }
        }

        #endregion

        #region Implementation of IDisposable

        private bool _disposed;

        /// <summary>
        /// Repeated calls do nothing because of _disposed and the per-event flags; the disposing
        /// argument does not change what is unhooked.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if(_disposed)
                return;

            if(_asseblyResolveHooked)
            {
                AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
                _asseblyResolveHooked = false;
            }

            if(_reflectionOnlyAssemblyResolveHooked)
            {
                AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve -= CurrentDomain_ReflectionOnlyAssemblyResolve;
                _reflectionOnlyAssemblyResolveHooked = false;
            }

            _disposed = true;
        }

        /// <summary>
        /// Unhooks both handlers from the current domain; after this the resolver no longer takes
        /// part in assembly resolution.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Plain lists, locked on themselves for each access, holding the thread id and name. They
        /// are read and written before and after the DomainLock section.
        /// </summary>
        [NotNull]
        private readonly List<string> _namesInResolveProcess = new List<string>();

        /// <summary>
        /// Guard keys for the reflection-only handler, separate from the normal-load keys so one
        /// event never blocks the other.
        /// </summary>
        [NotNull]
        private readonly List<string> _namesInReflectionOnlyResolveProcess = new List<string>();

        /// <summary>
        /// Null when the parameterless constructor was used; otherwise a snapshot taken at
        /// construction.
        /// </summary>
        [CanBeNull]
        private readonly AssemblyName[] _masterAssemblies;

        /// <summary>
        /// True while CurrentDomain_AssemblyResolve is subscribed; Dispose clears it after
        /// unhooking.
        /// </summary>
        private bool _asseblyResolveHooked;

        /// <summary>
        /// True while CurrentDomain_ReflectionOnlyAssemblyResolve is subscribed; Dispose clears it
        /// after unhooking.
        /// </summary>
        private bool _reflectionOnlyAssemblyResolveHooked;

        /// <summary>
        /// The lock that guards the critical region in resolver code.
        /// </summary>
        [NotNull]
        private static readonly object DomainLock = new object();

        #endregion

        [UsedImplicitly]
        private static void ClassInvariant()
        {
        }
    }
}

/*
 * Builds the engine's SDK client configuration from an XML resource embedded in this assembly,
 * then overwrites the application name, the URIs and the certificate store settings. Each value
 * comes from UAClientEngineParameters when that is non-empty. Otherwise it comes from facts about
 * the host application: its assembly, else the main module's version info, else the module name.
 * Those three facts are static and computed lazily, once per process, so every provider instance
 * shares them. GetConfiguration is the entry point; it deserializes the resource through
 * LoadSdkApplicationConfiguration and then applies the Make* helpers.
 */
namespace BriviNex.EasyOpc.UA.Toolkit
{
	using JetBrains.Annotations;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Diagnostics.Contracts;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Reflection;
	using System.Runtime.Serialization;
	using System.Security;
	using System.Xml;
	using Opc.Ua;
	using Opc.Ua.Configuration;
	using BriviNex.BaseLib.Diagnostics;
	using BriviNex.BaseLib.Extensions;
	using BriviNex.BaseLib.Reflection.Extensions;
	using BriviNex.EasyOpc.UA.Engine;
	using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;
	[SecuritySafeCritical]
	internal class InternalSdkConfigurationProvider : ISdkConfigurationProvider
	{
		/// <summary>
		/// The first read runs FindApplicationAssembly. Lazy&lt;T&gt; in its default mode runs the
		/// factory once even under concurrent first access, and the result, null included, is kept
		/// for the life of the process.
		/// </summary>
		[NotNull]
        private static readonly Lazy<Assembly> LazyApplicationAssembly = new Lazy<Assembly>(FindApplicationAssembly);
		[CanBeNull]
		protected static Assembly ApplicationAssembly
		{
			get
			{
				return LazyApplicationAssembly.Value;
			}
		}
		/// <summary>
		/// The main module's file name without its extension; for example, a process started from
		/// Demo.exe gives Demo.
		/// </summary>
		[NotNull]
        private static readonly Lazy<string> LazyApplicationModuleName = new Lazy<string>(FindApplicationModuleName);
		[NotNull]
		protected static string ApplicationModuleName
		{
			get
			{
				string result = LazyApplicationModuleName.Value;
				Contract.Assume(result != null);
				return result;
			}
		}
        /// <summary>
        /// A null value makes the Make* helpers fall through to the module name when no application
        /// assembly was found either.
        /// </summary>
        [NotNull]
        private static readonly Lazy<FileVersionInfo> LazyApplicationVersionInfo = new Lazy<FileVersionInfo>(FindApplicationVersionInfo);
		[CanBeNull]
		protected static FileVersionInfo ApplicationVersionInfo
		{
			get
			{
				return LazyApplicationVersionInfo.Value;
			}
		}
		/// <summary>
		/// Keeps the parameters: the Make* helpers prefer their non-empty values, and
		/// GetConfiguration applies their store paths as they are.
		/// </summary>
		public InternalSdkConfigurationProvider([NotNull] UAClientEngineParameters clientEngineParameters)
		{
			this.ClientEngineParameters = clientEngineParameters;
		}
		[NotNull]
		public UAClientEngineParameters ClientEngineParameters
		{
			get;
			private set;
		}
		/// <summary>
		/// Picks the assembly that stands for the host application: the entry assembly, else the
		/// first stack frame whose method belongs to another assembly, else this assembly.
		/// </summary>
		[CanBeNull]
		[SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase")]
		private static Assembly FindApplicationAssembly()
		{
			Assembly applicationAssembly = Assembly.GetEntryAssembly();
			// If the entry assembly is C++/CLI DLL, then `GetEntryAssembly()` returns `null`. Find the first assembly on the
			// stack before this one.
			if (applicationAssembly == null)
			{
				// Passing false skips file and line info, because only each frame's method is
				// needed.
				StackTrace stackTrace = new StackTrace(false);
				StackFrame[] frames = stackTrace.GetFrames();
				if (frames != null)
				{
					Assembly thisAssembly = Assembly.GetExecutingAssembly();
					for (int i = 0; i < frames.Length; i++)
					{
						var frameMethod = frames[i].GetMethod();
						if (frameMethod == null)
							continue;
						Type declaringType = frameMethod.DeclaringType;
						if (declaringType == null)
							continue;
						Assembly frameAssembly = declaringType.Assembly;
						// Frames run from the innermost outward, so skipping this assembly's
						// frames makes the loop stop at the nearest caller outside it.
						if (frameAssembly == thisAssembly)
							continue;
						applicationAssembly = frameAssembly;
						break;
					}
				}
			}
			// `GetCallingAssembly` would help in the C++/CLI situation (i.e. when called in ctor of the engine, we would get
			// the assembly of the caller), but it would not work if we call this from a library.
			if (applicationAssembly == null)
				applicationAssembly = Assembly.GetExecutingAssembly();
			Contract.Assume(applicationAssembly != null);
			string applicationAssemblyName = applicationAssembly.GetName().Name;
			// An assembly named mscorlib (compared case-insensitively) is reported as null, so
			// name and URI building falls back to version info or the module name.
			if ((applicationAssemblyName != null) && (applicationAssemblyName.ToLower(CultureInfo.InvariantCulture) == "mscorlib"))
				return null;
			return applicationAssembly;
		}
		[NotNull]
		private static string FindApplicationModuleName()
		{
			Contract.Assume(Process.GetCurrentProcess().MainModule != null);
			Contract.Assume(Process.GetCurrentProcess().MainModule.FileName != null);
			string applicationFileName = Process.GetCurrentProcess().MainModule.FileName;
			return Path.GetFileNameWithoutExtension(applicationFileName);
		}
		[CanBeNull]
		private static FileVersionInfo FindApplicationVersionInfo()
		{
			Contract.Assume(Process.GetCurrentProcess().MainModule != null);
			Contract.Assume(Process.GetCurrentProcess().MainModule.FileName != null);
			string applicationFileName = Process.GetCurrentProcess().MainModule.FileName;
			// Only FileNotFoundException becomes null. Other failures propagate, and because this
			// runs inside Lazy<T> the exception is cached and rethrown on later reads.
			try
			{
				return FileVersionInfo.GetVersionInfo(applicationFileName);
			}
			catch (FileNotFoundException)
			{
				return null;
			}
		}
		/// <summary>
		/// Returns null on success, with the finished configuration in the out value, or returns an
		/// exception and leaves the out value null. Resource lookup failures of the three caught
		/// kinds are returned rather than thrown.
		/// </summary>
		[SecuritySafeCritical]
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", MessageId = "cfg.SecurityConfiguration.ApplicationCertificate")]
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", MessageId = "cfg.SecurityConfiguration.TrustedPeerCertificates")]
		public Exception GetConfiguration(
			ApplicationInstance sdkApplicationInstance,
			out ApplicationConfiguration sdkApplicationConfiguration
		)
		{
			Contract.Requires<ArgumentNullException>(sdkApplicationInstance != null, "sdkApplicationInstance");
			sdkApplicationConfiguration = null;
			// Load from the resource in our assembly
			Assembly thisAssembly = Assembly.GetExecutingAssembly();
			// A name that matches no embedded resource yields a null stream, which is reported
			// below as CouldNotRetrieveInternalApplicationConfigurationStream.
			const string ResourceFileName = "BriviNex.EasyOpc.UA.UAClientEngine.Config.xml";
			Stream stream;
			try
			{
				stream = thisAssembly.GetManifestResourceStream(ResourceFileName);
			}
			catch (FileLoadException exception)
			{
				return exception;
			}
			catch (FileNotFoundException exception)
			{
				return exception;
			}
			catch (BadImageFormatException exception)
			{
				return exception;
			}
			if (stream == null)
				return UAClientEngineException.Create(UAEngineErrorCode.CouldNotRetrieveInternalApplicationConfigurationStream);
			StreamReader streamReader = new StreamReader(stream);
			ApplicationConfiguration tempSdkApplicationConfiguration;
			// Any fault here returns early, so the out value stays null.
			var fault = LoadSdkApplicationConfiguration(streamReader, out tempSdkApplicationConfiguration);
			if (fault != null)
				return fault;
			// The overrides are applied after loading, so the resource's own values for these
			// fields never reach the caller.
			tempSdkApplicationConfiguration.ApplicationUri = this.MakeApplicationUriString();
			string applicationName = this.MakeApplicationName();
			tempSdkApplicationConfiguration.ApplicationName = applicationName;
			tempSdkApplicationConfiguration.ProductUri = this.MakeProductUriString();
			SecurityConfiguration securityConfiguration = tempSdkApplicationConfiguration.SecurityConfiguration;
			Contract.Assume(securityConfiguration != null);
			CertificateIdentifier applicationCertificate = securityConfiguration.ApplicationCertificate;
			if (applicationCertificate == null)
			{
				return UAClientEngineException.Create(UAEngineErrorCode.MakeInternalSdkApplicationConfiguration_ApplicationCertificate_Null);
			}
			// The certificate's store type is cleared; its path comes from the parameters, and its
			// subject comes from the parameter or from a derived name.
			applicationCertificate.StoreType = null;
			applicationCertificate.StorePath = this.ClientEngineParameters.ApplicationCertificateStore;
			applicationCertificate.SubjectName = this.MakeApplicationCertificateSubject();
			// The trusted peer list gets the same treatment: the store type is cleared and the
			// path is taken from TrustedPeersCertificateStore.
			CertificateTrustList trustedPeerCertificates = securityConfiguration.TrustedPeerCertificates;
			Contract.Assume(trustedPeerCertificates != null);
			trustedPeerCertificates.StoreType = null;
			trustedPeerCertificates.StorePath = this.ClientEngineParameters.TrustedPeersCertificateStore;

			// Published only after every override has been applied; a missing
			// ApplicationCertificate returns before this point.
			sdkApplicationConfiguration = tempSdkApplicationConfiguration;
			return null;
		}
		/// <summary>
		/// Deserializes an ApplicationConfiguration from XML text with DataContractSerializer.
		/// Exceptions thrown by ReadObject pass through the using block and reach
		/// GetConfiguration's caller.
		/// </summary>
		[CanBeNull]
		private static Exception LoadSdkApplicationConfiguration(
			[NotNull] TextReader streamReader,
			[CanBeNull] out ApplicationConfiguration sdkApplicationConfiguration)
		{
			sdkApplicationConfiguration = null;
			XmlTextReader xmlReader = new XmlTextReader(streamReader);
			// A null resolver means no external entities or DTDs are fetched while the resource is
			// read.
			xmlReader.XmlResolver = null;
			Type type = null;
			var fault = UAEngineBase.PerformSdkAction(UASdkCallType.Object,
				"typeof(ApplicationConfiguration)",
				() => type = typeof(ApplicationConfiguration)
			);
			DataContractSerializer serializer = new DataContractSerializer(type);
			object readObject = null;
			// The second callback captures readObject, so what it reports is the variable's value
			// at the time it runs.
			using (Call.Diagnostics(CallAreas.Configuration,
				String.Format(CultureInfo.InvariantCulture, "DataContractSerializer({0}).ReadObject", type),
				diagnostics => { },
				diagnostics => diagnostics.Details = String.Format(CultureInfo.InvariantCulture,
					"@ = {0}", readObject)))
			{
				readObject = serializer.ReadObject(xmlReader, false);
			}
			// With verifyObjectName set to false, the root element name is not checked. A result
			// of another type, or null, is rejected here as a type mismatch.
			var result = readObject as ApplicationConfiguration;
			if (result == null)
				return UAClientEngineException.Create(UAEngineErrorCode.SdkApplicationConfigurationTypeMismatch);
			sdkApplicationConfiguration = result;
			return null;
		}
		/// <summary>
		/// Chooses, in order: a non-empty ApplicationName parameter, the assembly title, the main
		/// module's FileDescription, then the module name. A source that exists but gives an empty
		/// string yields a placeholder such as ?AssemblyTitle? instead of falling through to the
		/// next source.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private string MakeApplicationName()
		{
			if (!this.ClientEngineParameters.ApplicationName.IsEmpty())
				return this.ClientEngineParameters.ApplicationName;

			if (ApplicationAssembly != null)
			{
				string assemblyTitle = ApplicationAssembly.GetAssemblyTitle();
				return !String.IsNullOrEmpty(assemblyTitle) ? assemblyTitle : "?AssemblyTitle?";
			}
			if (ApplicationVersionInfo != null)
			{
				string fileDescription = ApplicationVersionInfo.FileDescription;
				return !String.IsNullOrEmpty(fileDescription) ? fileDescription : "?FileDescription?";
			}
			string moduleName = ApplicationModuleName;
			return !String.IsNullOrEmpty(moduleName) ? moduleName : "?ModuleName?";
		}
		/// <summary>
		/// Builds urn:&lt;host&gt;:... from the machine's host name plus one of three sets: every
		/// part of the assembly's full name, or the version info's InternalName and FileVersion, or
		/// the module name. A non-empty ApplicationUriString parameter is returned unchanged.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private string MakeApplicationUriString()
		{
			if (!this.ClientEngineParameters.ApplicationUriString.IsEmpty())
				return this.ClientEngineParameters.ApplicationUriString;

			var parts = new List<string>();
			string hostName = Dns.GetHostName();
			parts.Add(hostName);
			if (ApplicationAssembly != null)
			{
				// GetName().Name, which is called by FullName, throws TargetInvocationException when called from native process
				// and throws SecurityException if the code access security check fails for read of FileName;
				string applicationAssemblyFullName = ApplicationAssembly.FullName;
				// Splitting on ", " gives the simple name followed by key=value parts such as
				// Version=1.0.0.0. For parts that contain '=', the index just past it is passed to
				// Mid; parts without '=' (the simple name) are added whole.
				string[] assemblyFullNameParts = applicationAssemblyFullName.Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries);
				foreach (string assemblyFullNamePart in assemblyFullNameParts)
				{
					int equalIndex = assemblyFullNamePart.IndexOf('=');
					string value = equalIndex >= 0 ? assemblyFullNamePart.Mid(equalIndex + 1) : assemblyFullNamePart;
					parts.Add(value);
				}
			}
			else if (ApplicationVersionInfo != null)
			{
				string internalName = ApplicationVersionInfo.InternalName;
				// Null fields are skipped, so the URN can end up holding only the host name.
				if (internalName != null) parts.Add(internalName);
				string fileVersion = ApplicationVersionInfo.FileVersion;
				if (fileVersion != null) parts.Add(fileVersion);
			}
			else
			{
				parts.Add(ApplicationModuleName);
			}
			// Each part is percent-escaped before joining, so a ':' or a space inside a part
			// cannot be read as a separator; for example, host pc1 and module name My App give
			// urn:pc1:My%20App.
			var concatenatedParts = String.Join(":", parts.Select(Uri.EscapeDataString));
			return String.Format(CultureInfo.InvariantCulture, "urn:{0}", concatenatedParts);
		}
		/// <summary>
		/// Same order and placeholders as MakeApplicationName, but it starts from the
		/// ApplicationCertificateSubject parameter; the result becomes the application
		/// certificate's subject name.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private string MakeApplicationCertificateSubject()
		{
			if (!this.ClientEngineParameters.ApplicationCertificateSubject.IsEmpty())
				return this.ClientEngineParameters.ApplicationCertificateSubject;

			if (ApplicationAssembly != null)
			{
				string assemblyTitle = ApplicationAssembly.GetAssemblyTitle();
				return !String.IsNullOrEmpty(assemblyTitle) ? assemblyTitle : "?AssemblyTitle?";
			}
			if (ApplicationVersionInfo != null)
			{
				string fileDescription = ApplicationVersionInfo.FileDescription;
				return !String.IsNullOrEmpty(fileDescription) ? fileDescription : "?FileDescription?";
			}
			string moduleName = ApplicationModuleName;
			return !String.IsNullOrEmpty(moduleName) ? moduleName : "?ModuleName?";
		}
		/// <summary>
		/// Produces urn:literal:string:&lt;escaped product&gt;; for example, a product My Product
		/// gives urn:literal:string:My%20Product. The product comes from the assembly product, else
		/// the version info's ProductName, else the module name, with a placeholder for an empty
		/// value. A non-empty ProductUriString parameter is returned unchanged.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private string MakeProductUriString()
		{
			if (!this.ClientEngineParameters.ProductUriString.IsEmpty())
				return this.ClientEngineParameters.ProductUriString;

			string productString;
			if (ApplicationAssembly != null)
			{
				string assemblyProduct = ApplicationAssembly.GetAssemblyProduct();
				productString = !String.IsNullOrEmpty(assemblyProduct) ? assemblyProduct : "?AssemblyProduct?";
			}
			else if (ApplicationVersionInfo != null)
			{
				string productName = ApplicationVersionInfo.ProductName;
				productString = !String.IsNullOrEmpty(productName) ? productName : "?ProductName?";
			}
			else
			{
				string moduleName = ApplicationModuleName;
				productString = !String.IsNullOrEmpty(moduleName) ? moduleName : "?ModuleName?";
			}
			var subTag = String.Format(CultureInfo.InvariantCulture, "{0}:{1}", "literal:string", Uri.EscapeDataString(productString));
			return String.Format(CultureInfo.InvariantCulture, "urn:{0}", subTag);
		}
	}
}

using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Permissions;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Boxing
{
	/// <summary>
	/// Options for BxDoOptionControl.
	/// </summary>
	/// <seealso href="http://help.boxedapp.com/appvprogramref/APP-V_BXDOOPTION.htm">Boxed Application SDK - BxDoOption</seealso>
	[ComVisible(false)]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
	public static class BoxedAppSdkOption
	{
		/// <summary>
		/// The <see cref="AllChangesAreVirtual" /> option sets a global flag for the Boxed Application that affects the file and registry virtualization behavior. When this option is enabled, all changes on the system are isolated in the virtual environment of the application. For more information, see Virtualization Strategies.
		/// </summary>
		public const uint AllChangesAreVirtual = 1;

		/// <summary>
		/// The <see cref="EmbedBoxedAppInChildProcesses" /> option sets a global flag that affects the virtualization process launch behavior. When this option is enabled, all subprocesses launched by the Boxed Application also run under the control of the Boxed Application, even if the child process was not developed using the Boxed Application SDK. For more information, see Process Launch and Process Injection Modes.
		/// </summary>
		public const uint EmbedBoxedAppInChildProcesses = 2;

		/// <summary>
		/// The <see cref=" EnableVirtualFileSystem" /> option sets a global flag that affects the virtualization file system behavior. With this option enabled, all file system operations are virtualized. Applications under the control of the Boxed Application are not aware of directories and files that are physically installed on the local host file system.
		/// </summary>
		public const uint EnableVirtualFileSystem = 3;

		/// <summary>
		/// The <see cref=" RecreateVirtualFileAsVirtual" /> option sets a global flag to control hooked function behavior that recreates virtual files that do not really exist. With this option enabled, when recreating a file that does not actually exist, it is treated like a virtual file. Set this flag if Microsoft Office Word is crashed while virtualized.
		/// </summary>
		public const uint RecreateVirtualFileAsVirtual = 4;

		/// <summary>
		/// The <see cref="EnableVirtualRegistry" /> option sets a global flag that affects the virtualization registry behavior. With this option enabled, all registry operations are virtualized. Applications under the control of Boxed Application are not aware of registry keys and values that are physically installed on the local host registry.
		/// </summary>
		public const uint EnableVirtualRegistry = 5;

		/// <summary>
		/// The <see cref="HideVirtualFilesFromFileDialog" /> option sets a global flag that affects the Win32 File Dialog. With this option enabled, the system file dialog (such as, for example, the GetSaveFilename Win32® function or OpenFileDialog in Microsoft .NET) will not display virtual files.
		/// </summary>
		public const uint HideVirtualFilesFromFileDialog = 6;
	}

	/// <summary>
	/// Internal interface for accessing Boxed application.
	/// </summary>
	[SecurityCritical]
	[ContractClass(typeof (IBoxedAppContract))]
	internal interface IBoxedApp
	{
		/// <summary>
		/// The rest of the interface is a set of thin native entry points; the members that take
		/// strings or delegates silence the nullness rules rather than declaring a contract.
		/// </summary>
		bool MultiCapable { get; }

		/// <summary>
		/// The suppressions mark that nullness of the arguments is not declared here and is left to
		/// the native layer.
		/// </summary>
		[SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
		bool CreateCustomVirtualDirectory(
			string pathName, BoxedAppSDK.NativeMethods.IBxFile bxFile, IntPtr securityAttributes);

		/// <summary>
		/// Returns a raw native file handle; the caller owns it and must close it.
		/// </summary>
		[SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
		IntPtr CreateVirtualFile(string lpFileName, BoxedAppSDK.NativeMethods.EFileAccess dwDesiredAccess,
		                         BoxedAppSDK.NativeMethods.EFileShare dwShareMode, IntPtr lpSecurityAttributes,
		                         BoxedAppSDK.NativeMethods.ECreationDisposition dwCreationDisposition,
		                         BoxedAppSDK.NativeMethods.EFileAttributes dwFlagsAndAttributes, IntPtr hTemplateFile);

		/// <summary>
		/// The virtual file content is served from the given stream, so the stream has to stay
		/// usable for as long as the file is in use.
		/// </summary>
		[SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
		IntPtr CreateVirtualFileBasedOnIStream(
			string lpFileName, BoxedAppSDK.NativeMethods.EFileAccess dwDesiredAccess,
			BoxedAppSDK.NativeMethods.EFileShare dwShareMode, IntPtr lpSecurityAttributes,
			BoxedAppSDK.NativeMethods.ECreationDisposition dwCreationDisposition,
			BoxedAppSDK.NativeMethods.EFileAttributes dwFlagsAndAttributes, IntPtr hTemplateFile,
			System.Runtime.InteropServices.ComTypes.IStream stream);

		/// <summary>
		/// The results come back through the out parameters; phkResult is a native key handle owned
		/// by the caller.
		/// </summary>
		[SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
		bool CreateVirtualRegKey(
			IntPtr hKey, string lpSubKey, int reserved, string lpClass,
			BoxedAppSDK.NativeMethods.RegOption dwOptions, BoxedAppSDK.NativeMethods.RegSAM samDesired,
			BoxedAppSDK.NativeMethods.SECURITY_ATTRIBUTES lpSecurityAttributes, out IntPtr phkResult,
			out BoxedAppSDK.NativeMethods.RegResult lpdwDisposition);

		void EnableDebugLog(bool bEnable);
		bool EnableHook(IntPtr hHook, bool bEnable);
		/// <summary>
		/// Pass one of the BoxedAppSdkOption values as dwOptionIndex, for example
		/// EnableVirtualRegistry = 5.
		/// </summary>
		void EnableOption(uint dwOptionIndex, bool bEnable);
		bool Exit();

		/// <summary>
		/// Type t is the delegate type used to wrap the original native function behind the hook
		/// handle.
		/// </summary>
		[SuppressMessage("BriviNex.Annotations", "CX5000:MemberNullness")]
		[SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
		Delegate GetOriginalFunction(IntPtr hHook, Type t);

		/// <summary>
		/// The returned handle is what EnableHook, GetOriginalFunction and UnhookFunction expect.
		/// </summary>
		[SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
		IntPtr HookFunction(Delegate pFunction, Delegate pHook, bool bEnable);

		/// <summary>
		/// Preinit, Init and Exit form the lifecycle, and the other calls assume Init has already
		/// succeeded.
		/// </summary>
		bool Init();
		bool IsOptionEnabled(uint dwOptionIndex);

		[SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
		int RegisterComLibraryInVirtualRegistry(string lpFileName);

		[SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
		void SetContext(string code);

		[SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
		void SetLogFile(string szLogFilePath);

		/// <summary>
		/// The bitness parameter selects the target architecture being asked about, such as 32 or
		/// 64.
		/// </summary>
		bool SupportsFileVirtualizationForExecution(int bitness);
		bool UnhookFunction(IntPtr hHook);
		void Preinit();
	}
}

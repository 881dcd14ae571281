/*
 * Turns a file URL that names a DLL into a Windows path or its folder; both conversions pass
 * through the same check, so any other string gives null.
 */
using System;
using System.IO;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Presentation.Design.Utilities
{
    internal static class FileUrlUtilities
    {
        public const string UrlFilePrefix = "file:///";

        public static bool IsFileUrlDll([CanBeNull] string fileUrl)
        {
            return (fileUrl != null)
                   && fileUrl.StartsWith(UrlFilePrefix, StringComparison.Ordinal)
                   && fileUrl.EndsWith(".dll", StringComparison.Ordinal);
        }

        [CanBeNull]
        public static string ConvertFileUrlToFileName([CanBeNull] string fileUrl)
        {
            if (!IsFileUrlDll(fileUrl))
                return null;

            return fileUrl?.Substring(UrlFilePrefix.Length).Replace('/', '\\');
        }

        [CanBeNull]
        public static string ConvertFileUrlToDirectory([CanBeNull] string fileUrl)
        {
            string fileName = ConvertFileUrlToFileName(fileUrl);
            if (fileName is null)
                return null;

            return new FileInfo(fileName).DirectoryName;
        }
    }
}

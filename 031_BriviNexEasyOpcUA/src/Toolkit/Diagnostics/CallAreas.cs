/*
 * Supplies six fixed diagnostic area names under one common prefix and registers each of them with
 * Call.DefineArea once, from the static constructor, so reading any name implies its area is
 * already defined.
 */
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics;

namespace BriviNex.EasyOpc.UA.Toolkit.Diagnostics
{
    internal static class CallAreas
    {
        /// <summary>
        /// The static constructor runs before the first read of any of these properties, so every
        /// area is registered before a caller can obtain its name.
        /// </summary>
        static CallAreas()
        {
            Call.DefineArea(Configuration, true);
            // Sdk is the only area registered with false; the other five pass true.
            Call.DefineArea(Sdk, false);
            Call.DefineArea(SdkCallback, true);
            Call.DefineArea(SdkMethod, true);
            Call.DefineArea(SdkEnvironment, true);
            Call.DefineArea(SdkTarget, true);
        }

        [NotNull]
        public static string Configuration
        {
            get { return "BriviNex.EasyOpc.UA.Toolkit.Configuration"; }
        }
        [NotNull]
        public static string Sdk
        {
            get { return "BriviNex.EasyOpc.UA.Toolkit.Sdk"; }
        }
        [NotNull]
        public static string SdkCallback
        {
            get { return "BriviNex.EasyOpc.UA.Toolkit.SdkCallback"; }
        }
        [NotNull]
        public static string SdkEnvironment
        {
            get { return "BriviNex.EasyOpc.UA.Toolkit.SdkEnvironment"; }
        }
        [NotNull]
        public static string SdkMethod
        {
            get { return "BriviNex.EasyOpc.UA.Toolkit.SdkMethod"; }
        }
        [NotNull]
        public static string SdkTarget
        {
            get { return "BriviNex.EasyOpc.UA.Toolkit.SdkTarget"; }
        }
    }

}

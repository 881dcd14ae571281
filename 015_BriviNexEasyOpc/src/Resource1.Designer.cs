namespace BriviNex.EasyOpc
{
    /// <summary>
    /// The messages of this assembly that the classes of namespace BriviNex.EasyOpc and below (outside the namespaces with their
    /// own Resource1) read.
    /// </summary>
    internal class Resource1
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("BriviNex.EasyOpc.Resource1", typeof(Resource1).Assembly);
                return resourceMan;
            }
        }

        internal static string ProblemQueryingOpcAEAttributes
        {
            get { return ResourceManager.GetString("ProblemQueryingOpcAEAttributes", resourceCulture); }
        }

        internal static string ProblemQueryingOpcAECategories
        {
            get { return ResourceManager.GetString("ProblemQueryingOpcAECategories", resourceCulture); }
        }

        internal static string ProblemBrowsingOpcAECategoryConditions
        {
            get { return ResourceManager.GetString("ProblemBrowsingOpcAECategoryConditions", resourceCulture); }
        }

        internal static string ProblemBrowsingOpcAEAreas
        {
            get { return ResourceManager.GetString("ProblemBrowsingOpcAEAreas", resourceCulture); }
        }

        internal static string ProblemBrowsingOpcAESources
        {
            get { return ResourceManager.GetString("ProblemBrowsingOpcAESources", resourceCulture); }
        }

        internal static string ProblemBrowsingOpcAESourceConditions
        {
            get { return ResourceManager.GetString("ProblemBrowsingOpcAESourceConditions", resourceCulture); }
        }

        internal static string ProblemBrowsingOpcDABranches
        {
            get { return ResourceManager.GetString("ProblemBrowsingOpcDABranches", resourceCulture); }
        }

        internal static string ProblemBrowsingOpcDALeaves
        {
            get { return ResourceManager.GetString("ProblemBrowsingOpcDALeaves", resourceCulture); }
        }

        internal static string ProblemBrowsingOpcDAProperties
        {
            get { return ResourceManager.GetString("ProblemBrowsingOpcDAProperties", resourceCulture); }
        }

        internal static string DAItemValueArguments_CheckValue_IncompatibleType
        {
            get { return ResourceManager.GetString("DAItemValueArguments_CheckValue_IncompatibleType", resourceCulture); }
        }

        internal static string DAItemVtqArguments_CheckVtq_IncompatibleType
        {
            get { return ResourceManager.GetString("DAItemVtqArguments_CheckVtq_IncompatibleType", resourceCulture); }
        }

        internal static string EasyDAItemChangedEventArgs_CheckVtq_IncompatibleType
        {
            get { return ResourceManager.GetString("EasyDAItemChangedEventArgs_CheckVtq_IncompatibleType", resourceCulture); }
        }

        internal static string EasyDAMultipleItemsChangedEventArgs_CheckArgsArray_IncompatibleType
        {
            get { return ResourceManager.GetString("EasyDAMultipleItemsChangedEventArgs_CheckArgsArray_IncompatibleType", resourceCulture); }
        }

        internal static string Utilities_ConvertToNonNull_NullResult
        {
            get { return ResourceManager.GetString("Utilities_ConvertToNonNull_NullResult", resourceCulture); }
        }

        internal static string Utilities_ConvertToNonNull_CannotConvert
        {
            get { return ResourceManager.GetString("Utilities_ConvertToNonNull_CannotConvert", resourceCulture); }
        }
    } // Resource1
}

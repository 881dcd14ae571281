namespace System.Diagnostics.Contracts
{
    /// <summary>
    /// Marks a parameter that the method checks for null (for code analysis), as ContractUtils' parameters are.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
    internal sealed class ValidatedNotNullAttribute : Attribute
    {
    } // ValidatedNotNullAttribute
} // System.Diagnostics.Contracts

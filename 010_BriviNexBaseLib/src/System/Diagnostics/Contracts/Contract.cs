using JetBrains.Annotations;


namespace System.Diagnostics.Contracts {

    /// <summary>
    /// Indicates that the specified assembly includes declarative contracts.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Code Contract tools (ccrewrite, cccheck) use this attribute to check if an assembly contains contract.
    /// Apply this attribute only to assemblies that need to be processed by the Code Contract tools.
    /// </para>
    /// </remarks>
    [AttributeUsage(AttributeTargets.Assembly)]
    internal sealed class ContractDeclarativeAssemblyAttribute : Attribute
    {
        /// <summary>
        /// The attribute carries no data. Tools that process contracts only check whether it is
        /// applied to the assembly, so the constructor takes no arguments and stores nothing.
        /// Adding required arguments would break every existing use of the attribute on an
        /// assembly. Its usage is restricted to assemblies, so applying it to a type or member
        /// fails to compile. The class is internal, so each assembly that wants the marker compiles
        /// its own copy of this declaration.
        /// </summary>
        public ContractDeclarativeAssemblyAttribute()
        {
        } // ContractDeclarativeAssemblyAttribute
    } // ContractDeclarativeAssemblyAttribute


    /// <summary>
    /// Contains static methods for representing program contracts such as preconditions, postconditions, and object
    /// invariants.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Use of <see cref="Contract"/> can help document and check important conditions in a component design.
    /// <br/> <br/>
    /// For more information and design rationale, see the Code Contracts page on 
    /// <a href="http://www.microsoft.com/downloads/details.aspx?FamilyID=8f4371f1-84ee-4eb5-83c5-f12d4c77ee51&amp;displaylang=en">
    /// the DevLabs site</a>.
    /// </para>
    /// </remarks>
    internal sealed class Contract
    {

        #region Assertions

        /// <summary>
        /// Specifies a precondition contract for the enclosing method or property.
        /// </summary>
        /// <typeparam name="TException">
        /// The type of exception to throw if <paramref name="condition"/> is <c>false</c>.
        /// </typeparam>
        /// <param name="condition">Boolean expression representing the precondition contract.</param>
        /// <param name="userSuppliedString">The message to show if the condition is not met.</param>
        /// <param name="sourceText">The source text of the condition.</param>
        public static void Requires<TException>(bool condition, string userSuppliedString, string sourceText)
            where TException : Exception
        {
            // As in an assembly rewritten for released preconditions: only Requires<TException> is checked.
            if (!condition)
                throw CreateException<TException>(userSuppliedString, sourceText);
        } // Requires


        public static void Requires<TException>(bool condition, string userSuppliedString)
            where TException : Exception
        {
            Requires<TException>(condition, userSuppliedString, null);
        } // Requires


        public static void Requires<TException>(bool condition)
            where TException : Exception
        {
            Requires<TException>(condition, null, null);
        } // Requires


        private static TException CreateException<TException>(string userSuppliedString, string sourceText)
            where TException : Exception
        {
            string message = "Precondition failed: " + (sourceText ?? "") + 
                (string.IsNullOrEmpty(userSuppliedString) ? "" : "  " + userSuppliedString);
            Type type = typeof(TException);
            if (typeof(ArgumentException).IsAssignableFrom(type) && type.GetConstructor(new[] {typeof(string), typeof(string)}) != null)
                return (TException)Activator.CreateInstance(type, 
                    type == typeof(ArgumentException) ? new object[] {message, userSuppliedString} : new object[] {userSuppliedString, message});
            if (type.GetConstructor(new[] {typeof(string)}) != null)
                return (TException)Activator.CreateInstance(type, message);
            return (TException)Activator.CreateInstance(type);
        } // CreateException


        /// <summary>
        /// Specifies a post condition contract for the enclosing method or property.
        /// </summary>
        /// <param name="condition">Boolean expression representing the post-condition contract.</param>
        /// <param name="userSuppliedString">The message to show if the condition is not met.</param>
        /// <param name="sourceText">The source text of the condition.</param>
        public static void Ensures(bool condition, string userSuppliedString, string sourceText)
        {
            // This definition is only used at runtime.
        } // Ensures


        /// <summary>
        /// Specifies an object invariant contract for the enclosing method or property.
        /// </summary>
        /// <param name="condition">Boolean expression representing the invariant.</param>
        /// <param name="userSuppliedString">The message to show if the condition is not met.</param>
        /// <param name="sourceText">The source text of the condition.</param>
        public static void Invariant(bool condition, string userSuppliedString, string sourceText)
        {
            // This definition is only used at runtime.
        } // Invariant


        /// <summary>
        /// Specifies a precondition contract for the enclosing method or property.
        /// </summary>
        /// <param name="condition">Boolean expression representing the precondition contract.</param>
        /// <param name="userSuppliedString">The message to show if the condition is not met.</param>
        /// <param name="sourceText">The source text of the condition.</param>
        public static void Requires(bool condition, string userSuppliedString, string sourceText)
        {
            // This definition is only used at runtime.
        } // Requires


        public static void Requires(bool condition, string userSuppliedString) { }

        public static void Requires(bool condition) { }

        public static void Ensures(bool condition, string userSuppliedString) { }

        public static void Ensures(bool condition) { }

        public static void EnsuresOnThrow<TException>(bool condition) where TException : Exception { }

        public static void Invariant(bool condition, string userSuppliedString) { }

        public static void Invariant(bool condition) { }

        public static void Assert(bool condition) { }

        public static void Assert(bool condition, string userSuppliedString) { }

        public static void Assume(bool condition) { }

        public static void Assume(bool condition, string userSuppliedString) { }

        public static void EndContractBlock() { }

        public static T Result<T>() { return default(T); }

        public static T OldValue<T>(T value) { return value; }

        public static T ValueAtReturn<T>(out T value) { value = default(T); return value; }

        public static bool ForAll<T>(Collections.Generic.IEnumerable<T> collection, Predicate<T> predicate)
        {
            foreach (T item in collection)
                if (!predicate(item))
                    return false;
            return true;
        } // ForAll

        public static bool ForAll(int fromInclusive, int toExclusive, Predicate<int> predicate)
        {
            for (int i = fromInclusive; i < toExclusive; i++)
                if (!predicate(i))
                    return false;
            return true;
        } // ForAll

        public static bool Exists<T>(Collections.Generic.IEnumerable<T> collection, Predicate<T> predicate)
        {
            return !ForAll(collection, item => !predicate(item));
        } // Exists


        /// <summary>
        /// Specifies a post condition contract for the enclosing method or property in the event of an exceptional
        /// termination.
        /// </summary>
        /// <param name="condition">Boolean expression representing the post-condition contract.</param>
        /// <param name="userSuppliedString">The message to show if the condition is not met.</param>
        /// <param name="sourceText">The source text of the condition.</param>
        public static void EnsuresOnThrow<TException>(bool condition, string userSuppliedString, string sourceText)
            where TException : Exception
        {
            // This definition is only used at runtime.
        } // EnsuresOnThrow

        #endregion

    } // Contract

} // System.Diagnostics.Contracts

/*
 * Declares the Code Contracts conditions for the _BrowsePath interface. The contracts rewriter
 * copies the preconditions and postconditions in these bodies into every implementing class. The
 * default return values are there only so the class compiles. Members left abstract carry no
 * conditions. Path arguments typed as object must be non-null, and parent-depth limits must be
 * zero or more.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Browsing
{
    [ContractClassFor(typeof(_BrowsePath))]
    internal abstract class _BrowsePathContract : _BrowsePath
    {
        public abstract string DisplayString { get; }

        public StringCollection BrowseNames
        {
            get
            {
                // Implementations must return a non-null collection of names, even for an empty
                // path.
                ContractUtils.EnsuresNotNullResult<IEnumerable<string>>();
                return default(StringCollection);
            }
        }

        public abstract bool IsEmpty { get; }

        public abstract int Length { get; }

        public abstract string PathString { get; set; }

        public abstract void AppendBrowseName(string browseName);

        public void AppendRelative(string more, int maximumParentDepth)
        {
            // A negative maximumParentDepth, such as -1, fails with ArgumentOutOfRangeException; 0
            // is accepted.
            Contract.Requires<ArgumentOutOfRangeException>(maximumParentDepth >= 0, "maximumParentDepth");
        }

        public BrowsePath Clone()
        {
            // Clone must never yield null.
            ContractUtils.EnsuresNotNullResult<BrowsePath>();
            return default(BrowsePath);
        }

        public abstract void Combine(string more);

        public StringCollection CommonPrefix(object path2)
        {
            // Both the other path and the returned prefix collection must be non-null.
            ContractUtils.RequiresNotNull(path2, "path2");
            ContractUtils.EnsuresNotNullResult<IEnumerable<string>>();
            return default(StringCollection);
        }

        public int CommonPrefixLength(object path2)
        {
            // Only the argument is constrained; the returned length has no range condition.
            ContractUtils.RequiresNotNull(path2, "path2");
            return default(int);
        }

        public bool IsPrefix(object prefix)
        {
            ContractUtils.RequiresNotNull(prefix, "prefix");
            return default(bool);
        }

        public string RelativeTo(object toPath, int maximumParentDepth)
        {
            // RelativeTo combines three conditions: the target must be non-null, the depth must
            // not be negative, and the result must not be null.
            ContractUtils.RequiresNotNull(toPath, "toPath");
            Contract.Requires<ArgumentOutOfRangeException>(maximumParentDepth >= 0, "maximumParentDepth");
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        public StringParsingError TryAppendRelative(string more, int maximumParentDepth)
        {
            // Only the depth is checked here; unlike RelativeTo, no nullness condition is placed
            // on the input string or the result.
            Contract.Requires<ArgumentOutOfRangeException>(maximumParentDepth >= 0, "maximumParentDepth");
            return default(StringParsingError);
        }

        public abstract StringParsingError TryAssign(string absolute);

        public abstract StringParsingError TryCombine(string more);

        public abstract bool TryRelativeTo(object toPath, int maximumParentDepth, out string relativeResult);

        Type _BrowsePath.GetType()
        {
            // Inside the class, the simple name GetType binds to object.GetType and not to this
            // explicit member, so it returns the runtime type without recursing.
            return GetType();
        }
    }

}

/*
 * Declares a two-way lookup between values and standard names; each method returns whether a match
 * was found and hands the match back through an out parameter.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    public interface IStandardProvider
    {
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
        bool FindStandardName([CanBeNull]object value, [CanBeNull]out string standardName);

        /// <summary>
        /// Inverse of FindStandardName; the name must not be null.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        bool FindStandardValue([NotNull]string name, [CanBeNull]out object standardValue);
    }
}

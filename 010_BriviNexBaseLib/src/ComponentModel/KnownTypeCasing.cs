/*
 * Maps a control type, and optionally a live instance of it, to the name or dotted path of the
 * member that holds its default value, or to null when no mapping is known. The public entry asks
 * four nested resolvers in a fixed order and returns the first non-null answer. Type tests compare
 * against type names given as strings. Resolvers that read the instance do so by reflection inside
 * IgnoringReflectionExceptions, which turns a failed getter call or an ambiguous member lookup
 * into null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;

namespace BriviNex.BaseLib.ComponentModel
{
    static class KnownTypeCasing
    {
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public static string GetDefaultMemberPath([NotNull] Type type, [CanBeNull] object target)
        {
            ContractUtils.RequiresNotNull(type, "type");

            // The ?? chain evaluates left to right and stops at the first non-null path. For
            // example, a type answered by IndustrialGadgetsNet never reaches
            // InstrumentationControls, SymbolFactoryNet or WindowsForms. When all four return
            // null, the result is null.
            return IndustrialGadgetsNet.GetDefaultMemberPath(type, target) ??
                   InstrumentationControls.GetDefaultMemberPath(type, target) ??
                   SymbolFactoryNet.GetDefaultMemberPath(type, target) ??
                   WindowsForms.GetDefaultMemberPath(type, target);
        }

        /// <summary>
        /// Runs func and returns its result. A TargetInvocationException or AmbiguousMatchException
        /// becomes default(TResult), which is null for the string results used here. Reflection
        /// raises the first when a property getter throws and the second when a lookup matches
        /// several members. Any other exception, such as an invalid cast inside func, propagates to
        /// the caller.
        /// </summary>
        [CanBeNull]
        private static TResult IgnoringReflectionExceptions<TResult>([NotNull] Func<TResult> func)
        {
            ContractUtils.RequiresNotNull(func, "func");

            try
            {
                return func();
            }
            catch (TargetInvocationException)
            {
                return default(TResult);
            }
            catch (AmbiguousMatchException)
            {
                return default(TResult);
            }
        }

        #region IndustrialGadgetsNet
        /// <summary>
        /// Handles the label, progress bar and spin box controls. Once one of the listed types
        /// matches, it answers "Value" or "IntegerValue", or null only when reflection fails.
        /// </summary>
        private static class IndustrialGadgetsNet
        {
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            [CanBeNull]
            [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
            public static string GetDefaultMemberPath([NotNull] Type type, [CanBeNull] object target)
            {
                ContractUtils.RequiresNotNull(type, "type");

                // PointerSensitiveLabel, ProgressBar, SpinBox, TransparentLabel controls
                // SlimLabel, StyledLabel, ProgressBar, SpinBox controls
                if (type.IsAssignableTo("IndustrialGadgets.ProgressBar") ||                   
                    type.IsAssignableTo("IndustrialGadgets.PointerSensitiveLabel") ||
                    type.IsAssignableTo("IndustrialGadgets.SpinBox") ||
                    type.IsAssignableTo("IndustrialGadgets.TransparentLabel") ||
                    type.IsAssignableTo("IndustrialGadgets.StyledLabel") ||
                    type.IsAssignableTo("IndustrialGadgets.SpinBox") ||
                    type.IsAssignableTo("IndustrialGadgets.SlimLabel"))
                {
                    // Example: a ProgressBar instance whose IntegerMode reads true yields
                    // "IntegerValue". The same type with a null target, or with no public
                    // IntegerMode property, yields "Value". The bool cast requires IntegerMode to
                    // be a bool; any other type throws InvalidCastException, which is not caught.
                    return IgnoringReflectionExceptions(() =>
                    {
                        // The as cast sends both a missing member and a member that is not a
                        // property to the final "Value" branch.
                        PropertyInfo integerModePropertyInfo =
                            type.GetLowestSingleMember("IntegerMode", MemberTypes.Property, BindingFlags.Instance | BindingFlags.Public) as PropertyInfo;
                        if (integerModePropertyInfo != null)
                        {
                            if (target != null)
                            {
                                // It's a property that exists in the actual instance, let's look at it
                                bool integerMode = (bool) integerModePropertyInfo.GetValue(target, null);
                                if (integerMode)
                                    return "IntegerValue";
                                return "Value";
                            }

                            // We don't have an instance, so we do the best effort: Value, which is more common.
                            return "Value";
                        }

                        // There's no IntegerMode property at all (but targeted type is one of the above-mentioned).
                        return "Value";
                    });
                }

                return null; // Meaning: Not applicable to this type.
            }
        }

        #endregion

        #region InstrumentationControls

        /// <summary>
        /// Matches types by namespace pattern, then selects by exact full type name. The target
        /// instance is never read.
        /// </summary>
        private static class InstrumentationControls
        {
            [CanBeNull]
            [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "target")]
            [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            public static string GetDefaultMemberPath([NotNull] Type type, [CanBeNull] object target)
            {
                ContractUtils.RequiresNotNull(type, "type");

                // Case: Instrumentation
                //       Plotting, Professional, or Standard controls

                if (type.IsAssignableTo("IndustrialGadgets.Instrumentation.Plotting.*"))
                    return PlottingDefaultMemberPath(type.FullName);

                // Reached only when the Plotting pattern did not match. Whatever a matched helper
                // returns, including null, is this resolver's final answer, so later patterns are
                // not tried.
                if (type.IsAssignableTo("IndustrialGadgets.Instrumentation.Professional.*"))
                    return ProfessionalDefaultMemberPath(type.FullName);

                if (type.IsAssignableTo("IndustrialGadgets.Instrumentation.Standard.*"))
                    return StandardDefaultMemberPath(type.FullName);

                return null; // Meaning: Not applicable to this type.
            }

            // ReSharper disable UnusedParameter.Local
            // ReSharper disable UnusedMember.Local

            [CanBeNull]
            [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
            private static string PlottingDefaultMemberPath([NotNull] string typeName)
            {
                ContractUtils.RequiresNotNull(typeName, "typeName");

                return null; // Does not have a default member
            }

            [CanBeNull]
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
            private static string ProfessionalDefaultMemberPath([NotNull] string typeName)
            {
                ContractUtils.RequiresNotNull(typeName, "typeName");

                // Comparisons use exact, ordinal string equality on FullName. A type that passed
                // the namespace test under another name, such as a subclass, falls through to
                // null.
                if (typeName == "IndustrialGadgets.Instrumentation.Professional.Bar")
                    return "Level";

                // Dotted results like "Levels.Level1" name a path through an intermediate member
                // instead of a single property.
                if (typeName == "IndustrialGadgets.Instrumentation.Professional.Cutaway.Tank")
                    return "Levels.Level1";

                if (typeName == "IndustrialGadgets.Instrumentation.Professional.Cutaway.Valve.Pinch")
                    return "Position";

                if (typeName == "IndustrialGadgets.Instrumentation.Professional.GaugeX")
                    return "Percentage";

                if (typeName == "IndustrialGadgets.Instrumentation.Professional.Motor")
                    return "Phase2ShunterRotorDynamicInterlockedRelay";

                if (typeName == "IndustrialGadgets.Instrumentation.Professional.Pump")
                    return "Commands.OffOutlet";

                if (typeName == "IndustrialGadgets.Instrumentation.Professional.Valve")
                    return "Commands.ClosedOutlet";

                return null; // Does not have a default member
            }

            /// <summary>
            /// Only CircleDisplay has a mapping in the Standard namespace; every other Standard
            /// type yields null.
            /// </summary>
            [CanBeNull]
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
            private static string StandardDefaultMemberPath([NotNull] string typeName)
            {
                ContractUtils.RequiresNotNull(typeName, "typeName");

                // Circle Display
                if (typeName == "IndustrialGadgets.Instrumentation.Standard.CircleDisplay")
                    return "Operate";

                return null; // Does not have a default member
            }

            // ReSharper restore UnusedMember.Local
            // ReSharper restore UnusedParameter.Local
        }

        #endregion

        #region SymbolFactoryNet

        /// <summary>
        /// Serves the Standard and Cutaway families. It chooses an integer-valued member when the
        /// instance's animation mode equals PercentAnimationMode, and the plain member otherwise.
        /// </summary>
        private static class SymbolFactoryNet
        {
            /// <summary>
            /// Compared with the numeric value of the instance's AnimationMode enum, not with its
            /// name.
            /// </summary>
            private const int PercentAnimationMode = 3;

            [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            [CanBeNull]
            public static string GetDefaultMemberPath([NotNull] Type type, [CanBeNull] object target)
            {
                ContractUtils.RequiresNotNull(type, "type");

                // Both flags are computed up front because the lambda below uses them to choose
                // between the Standard and Cutaway member names.
                bool isStandardControl = type.IsAssignableTo("SymbolFactoryNet.Standard.*");
                bool isCutawayControl = type.IsAssignableTo("SymbolFactoryNet.Cutaway.*");

                if (!isStandardControl && !isCutawayControl)
                    return null; // Meaning: Not applicable to this type.

                return IgnoringReflectionExceptions(() =>
                {
                    PropertyInfo animationModePropertyInfo =
                        type.GetLowestSingleMember("AnimationMode", MemberTypes.Property, BindingFlags.Instance | BindingFlags.Public) as PropertyInfo;

                    // Without an instance, or without a public AnimationMode property, the mode
                    // cannot be read and control drops to the non-integer defaults at the end.
                    if (animationModePropertyInfo != null && target != null)
                    {
                        // The as Enum cast yields null for a null or non-enum value, which also
                        // leads to the defaults.
                        Enum name = animationModePropertyInfo.GetValue(target, null) as Enum;
                        if (name != null)
                        {
                            // Enum implements IConvertible, so ToInt32 returns the underlying
                            // numeric value. An underlying value outside the Int32 range throws
                            // OverflowException, which is not caught.
                            int e = ((IConvertible) name).ToInt32(null);

                            // Example: a Standard control whose AnimationMode has value 3 yields
                            // "AnalogIntValue1", and a Cutaway control in that mode yields
                            // "LevelInt". Any other mode gives "AnalogValue1" or "Level". Standard
                            // is tested first, so a type matching both patterns gets the Standard
                            // names.
                            if (e == PercentAnimationMode)
                            {
                                if (isStandardControl)
                                    return "AnalogIntValue1";
                                if (isCutawayControl)
                                    return "LevelInt";
                                return null;
                            }
                        }
                    }

                    if (isStandardControl)
                        return "AnalogValue1";
                    if (isCutawayControl)
                        return "Level";
                    return null;
                });
            }
        }
        #endregion

        #region WindowsForms
        /// <summary>
        /// Resolves a default only for the two label types and only from a live instance.
        /// ThreeState false gives "Checked"; every other case gives null.
        /// </summary>
        private static class WindowsForms
        {
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            [CanBeNull]
            [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
            public static string GetDefaultMemberPath([NotNull] Type type, [CanBeNull] object target)
            {
                ContractUtils.RequiresNotNull(type, "type");

                // PointerSensitiveLabel, TransparentLabel controls
                if (type.IsAssignableTo("IndustrialGadgets.PointerSensitiveLabel") ||
                    type.IsAssignableTo("IndustrialGadgets.TransparentLabel"))
                {
                    return IgnoringReflectionExceptions(() =>
                    {
                        PropertyInfo threeStatePropertyInfo =
                            type.GetLowestSingleMember("ThreeState", MemberTypes.Property, BindingFlags.Instance | BindingFlags.Public) as PropertyInfo;
                        // A null here covers both a missing ThreeState member and one that is not
                        // a property; either way the result is null.
                        if (threeStatePropertyInfo != null)
                        {
                            if (target != null)
                            {
                                // It's a property that exists in the actual instance, let's look at it
                                bool threeState = (bool) threeStatePropertyInfo.GetValue(target, null);
                                // Example: ThreeState false yields "Checked" and ThreeState true
                                // yields null. The bool cast throws InvalidCastException if
                                // ThreeState is not a bool, and that exception is not caught.
                                if (!threeState)
                                    return "Checked";

                                return null;
                            }
                        
                            // There's ThreeState, but we don't have an instance, so we do not know.
                            return null;
                        }

                        // There's no ThreeState here, so we do not know.
                        return null;
                    });
                }

                return null; // Meaning: Not applicable to this type.
            }
        }
        #endregion
    }
}

/*
 * Reflection helpers with which toolbox items find or create components in a designer container
 * and read or write members by name. The creation and lookup helpers work on component types, and
 * the property helpers work on public instance members looked up by string. Most methods treat a
 * null object, name or missing member as "do nothing" or return null instead of throwing. Only the
 * required type and array arguments throw on null.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Toolbox.Utilities
{
    /// <summary>
    /// Defines essential services for Toolbox Items - for use especially in a Toolbox Item Factory.
    /// </summary>
    public static class ToolboxUtilities
    {
        /// <summary>
        /// Builds a new array and leaves the input unchanged. For example, an array of 2 becomes a
        /// new array of 3, with the component last.
        /// </summary>
        [NotNull]
        public static IComponent[] AppendComponent([NotNull] IComponent[] components, [NotNull] IComponent component)
        {
            if (components == null) throw new ArgumentNullException("components");
            if (component == null) throw new ArgumentNullException("component");

            return components.Concat(new[] { component }).ToArray();
        }

        /// <summary>
        /// Follows the extender provider pattern: for a name such as "Binding" it calls the
        /// extender's "SetBinding" method with the target object and the value. If no such public
        /// method exists, nothing happens.
        /// </summary>
        public static void ConfigureExtenderProperty([CanBeNull] object obj, [CanBeNull] object extender, [CanBeNull] string name,
            [CanBeNull] object value)
        {
            if (obj == null)
                return;

            if (extender == null)
                return;

            if (name == null)
                return;

            MethodInfo methodInfo = extender.GetType().GetMethod("Set" + name);
            if (methodInfo != null)
            {
                // It makes sense, because the method's name has the "Set" prefix
                methodInfo.Invoke(extender, new[] { obj, value });
            }
        }

        public static void ConfigureProperty([CanBeNull] object obj, [CanBeNull] string name, [CanBeNull] object value)
        {
            if (obj == null)
                return;

            if (name == null)
                return;

            // A missing public property is skipped silently. Null is passed as the index argument
            // because only non-indexed properties are expected.
            PropertyInfo propertyInfo = obj.GetType().GetProperty(name);
            if (propertyInfo != null)
            {
                propertyInfo.SetValue(obj, value, null);
            }
        }

        /// <summary>
        /// With no container, only a parameterless constructor is tried; with a container, only a
        /// constructor taking an IContainer is tried. There is no fallback between the two. An
        /// instance that is not an IComponent is discarded, and null is returned.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
            MessageId = "1")]
        public static IComponent CreateComponent([CanBeNull] IContainer container, [NotNull] Type componentType)

        {
            if (componentType == null) throw new ArgumentNullException("componentType");

            if (container == null)
            {
                // Try a parameterless constructor
                ConstructorInfo constructorInfoWithoutParameters = componentType.GetConstructor(Type.EmptyTypes);
                if (constructorInfoWithoutParameters != null)
                {
                    return constructorInfoWithoutParameters.Invoke(null) as IComponent;
                }
            }
            else
            {
                // Try a constructor having a single parameter of type IContainer
                ConstructorInfo constructorInfoWithContainer = componentType.GetConstructor(new[] { typeof(IContainer) });
                if (constructorInfoWithContainer != null)
                {
                    return constructorInfoWithContainer.Invoke(new object[] { container }) as IComponent;
                }
            }

            // None of the constructors could be matched
            return null;
        }

        /// <summary>
        /// Returns the first component, in the container's enumeration order, whose class equals
        /// componentType or derives from it.
        /// </summary>
        [CanBeNull]
        public static IComponent FindComponent([CanBeNull] IContainer container, [NotNull] Type componentType)
        {
            if (componentType == null) throw new ArgumentNullException("componentType");

            if (container != null && container.Components != null)
            {
                foreach (IComponent comp in container.Components)
                {
                    if (comp != null)
                    {
                        Type compType = comp.GetType();
                        // IsSubclassOf follows class inheritance only, so passing an interface
                        // type finds nothing.
                        if ((compType == componentType) || (compType.IsSubclassOf(componentType)))
                            return comp;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Null means a null argument, a missing property or a property whose value is null.
        /// Callers treat all of these cases as "unset".
        /// </summary>
        [CanBeNull]
        public static object ObtainProperty([CanBeNull] object obj, [CanBeNull] string name)
        {
            if (obj == null)
                return null;

            if (name == null)
                return null;

            PropertyInfo propertyInfo = obj.GetType().GetProperty(name);
            return propertyInfo != null ? propertyInfo.GetValue(obj, null) : null;
        }
    }
}

/*
 * Base design-time support for binder components. The static AddBinding helper appends one binding
 * to the bag that a BindingExtender keeps for an extended component. It does this by building a
 * replacement bag and then notifying the designers of both components. GetExtendeeVerbs returns an
 * empty verb collection, so overrides such as PointBinderDesigner can call it and add their own
 * verbs.
 */
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Design.Extensions;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Serves as an abstract design-time support class for indicating that a component (a binder) can provide configuration of binding source objects.
    /// </summary>
    /// <threadsafety static="true" instance="false" />
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class AbstractBinderDesigner : System.ComponentModel.Design.ComponentDesigner
    {
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected static void AddBinding([NotNull] BindingExtender bindingExtender, [NotNull] System.ComponentModel.IComponent extendee, [NotNull] AbstractBinding binding)
        {
            Contract.Requires<System.ArgumentNullException>(bindingExtender != null, "bindingExtender");
            Contract.Requires<System.ArgumentNullException>(extendee != null, "extendee");
            Contract.Requires<System.ArgumentNullException>(binding != null, "binding");

            // The current bag is read first because the replacement must keep its BindingProvider
            // and every binding it already holds.
            var oldBag = bindingExtender.GetBindingBag(extendee);
            // Bindings are copied into a list so the new binding can be added without touching the
            // old bag. Duplicates are not checked, so a binding already present is appended a
            // second time.
            var bindingList = oldBag.Bindings.ToList();
            bindingList.Add(binding);
            // A new bag is built instead of changing the old one; for example, a bag holding two
            // bindings becomes a new bag holding three, with the same provider.
            var newBag = new BindingBag(oldBag.BindingProvider, bindingList.ToArray());
            // The bag is stored before the notifications below, so any designer that reacts to
            // them reads the updated bindings.
            bindingExtender.SetBindingBag(extendee, newBag);
            bindingExtender.NotifyDesignerOfChange();
            extendee.NotifyDesignerOfChange();
        }

        [NotNull]
        public virtual DesignerVerbCollection GetExtendeeVerbs([NotNull] BindingExtender bindingExtender, [NotNull] System.ComponentModel.IComponent extendee)
        {
            Contract.Requires<System.ArgumentNullException>(bindingExtender != null, "bindingExtender");
            Contract.Requires<System.ArgumentNullException>(extendee != null, "extendee");

            // A fresh collection is returned on each call, so callers can add verbs to it.
            return new DesignerVerbCollection();
        }
    }
}

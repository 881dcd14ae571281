#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;

#endregion

namespace BriviNex.BaseLib.ComponentModel.Extensions
{
	/// <summary>
	/// Contains extension methods for the <see cref="IComponent"/> interface.
	/// </summary>
	///
	[ComVisible(false)]
	public static class IComponentExtension
	{
		/// <summary>
		/// Gets the name of the component (if it's sited).
		/// </summary>
		/// <returns>
		/// Name of the object (<see cref="ISite.Name"/>) or null if the object is not sited.
		/// </returns>
		///
		[CanBeNull]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static string GetSiteName([NotNull] this IComponent component)
		{
			ContractUtils.RequiresNotNull(component, nameof(component));
			// The result is null when the component has no site, because of the null-conditional
			// access.
			return component.Site?.Name;
		}

		/// <summary>
		/// Gets an instance of an object of the given service type, if the object is sited.
		/// </summary>
		/// <returns>
		/// A service instance (<see cref="IServiceProvider.GetService"/> for <see cref="ISite.Container"/>)
		/// or null if the there is no site, or the site has no container, or the container does not provide
		/// the service.
		/// </returns>
		///
		[CanBeNull]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static object GetSiteService([NotNull] this IComponent component, [NotNull] Type serviceType)
		{
			ContractUtils.RequiresNotNull(component, nameof(component));
			ContractUtils.RequiresNotNull(serviceType, nameof(serviceType));

			// The container is asked for the service only if it also implements IServiceProvider;
			// if there is no site, no container, or a container without that interface, the result
			// is null rather than an exception.
			return (component.Site?.Container as IServiceProvider)?.GetService(serviceType);
		}

		/// <summary>
		/// Gets an instance of an object of the given service type, if the object is sited.
		/// </summary>
		/// <returns>
		/// A service instance (<see cref="IServiceProvider.GetService"/> for <see cref="ISite.Container"/>)
		/// or null if the there is no site, or the site has no container, or the container does not provide
		/// the service.
		/// </returns>
		///
		[CanBeNull]
		public static T GetSiteService<T>([NotNull] this IComponent component)
			where T : class
		{
			ContractUtils.RequiresNotNull(component, nameof(component));

			// The direct cast works because GetSiteService returns either null or an object for
			// typeof(T), and the class constraint lets null pass through; a provider that returns
			// an unrelated type makes this cast throw.
			return (T)GetSiteService(component, typeof(T));
		}
	}
}

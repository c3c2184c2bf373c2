/*
 * Fluent builder that creates one generic AppServiceInfo up front and sets its name,
 * single-instance flag and priority in place. Each setter returns the builder so calls can be
 * chained before Build.
 */
using System;

namespace BelneTo.DEM.Core
{
	public class AppServiceInfoBuilder<TType,TService>
        where TType : class
        where TService : IApplicationService
	{
		protected readonly AppServiceInfo _appServiceInfo;
		public AppServiceInfoBuilder()
		{
			_appServiceInfo = new AppServiceInfo<TType,TService>();
		}

		public AppServiceInfoBuilder<TType, TService> RegisterByName(string name = null)
		{
			// A null or blank name falls back to the service type's simple name, so calling
			// RegisterByName always leads to a named registration, never an unnamed one.
			_appServiceInfo.RegistrationName = string.IsNullOrWhiteSpace(name) ? _appServiceInfo.Type.Name : name;
			return this;
		}

        public AppServiceInfoBuilder<TType, TService> RegisterAsSingle()
        {
			_appServiceInfo.IsSingleInstance = true;
			return this;
		}

		public AppServiceInfoBuilder<TType, TService> RegisterWithPriority(int priority)
		{
			_appServiceInfo.Priority = priority;
			return this;
		}

		/// <summary>
		/// Returns the same object on every call, so builder calls made after Build still change
		/// what was returned.
		/// </summary>
		public AppServiceInfo Build()
		{
			return _appServiceInfo;
		}


	}

}

using System;

internal static class ServiceBootstrapper
{
	internal static IServiceProvider Services { get; private set; }

	internal static void dx(IServiceProvider services)
	{
		Services = services;
	}
}

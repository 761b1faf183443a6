using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

internal static partial class Launcher
{
	private sealed partial class StartupArguments
	{
		internal void eg(HostBuilderContext context, IServiceCollection services)
		{
			services.AddSingleton(Arguments);
		}
	}
}

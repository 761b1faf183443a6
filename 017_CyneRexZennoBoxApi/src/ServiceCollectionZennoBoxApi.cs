/*
 * Registers the API's two service implementations and its three controllers in one extension call,
 * returning the same collection so calls can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using CyneRex.ZennoBox.Api.Abstractions;
using CyneRex.ZennoBox.Api.Controllers;

namespace CyneRex.ZennoBox.Api;

public static class ServiceCollectionZennoBoxApi
{
    public static IServiceCollection AddZennoBoxApi<TApi, TManage>(this IServiceCollection services)
        where TApi : class, IZennoBoxApiTasksService, new()
        where TManage : class, IZennoBoxManagementService, new()
    {
        // As singletons, one instance of each service is shared by every controller the container
        // creates, while each controller is built anew per resolution.
        services.AddSingleton<IZennoBoxApiTasksService, TApi>();
        services.AddSingleton<IZennoBoxManagementService, TManage>();
        services.AddTransient<ZennoBoxTaskController>();
        services.AddTransient<ZennoBoxManagementController>();
        services.AddTransient<ZennoBoxHealthCheckController>();

        return services;
    }
}

/*
 * Adapts a Microsoft.Extensions.DependencyInjection provider to the Web API resolver interface.
 * Each instance creates its own service scope, resolves services from it and disposes it on
 * Dispose. BeginScope nests a new resolver with a fresh scope created from this scope's provider.
 */
using System;
using System.Collections.Generic;
using System.Web.Http.Dependencies;
using Microsoft.Extensions.DependencyInjection;

namespace CyneRex.ZennoBox.Api;

public class DefaultDependencyResolver : IDependencyResolver
{
    private readonly IServiceScope _scope;

    public DefaultDependencyResolver(IServiceProvider provider)
    {
        // A null provider throws before any scope exists, so _scope is never null after
        // construction.
        _scope = provider?.CreateScope() ?? throw new ArgumentNullException(nameof(provider));
    }

    public IDependencyScope BeginScope()
        => new DefaultDependencyResolver(_scope.ServiceProvider);

    public object? GetService(Type serviceType)
        => _scope.ServiceProvider.GetService(serviceType);

    public IEnumerable<object?> GetServices(Type serviceType)
        => _scope.ServiceProvider.GetServices(serviceType);

    public void Dispose() => _scope?.Dispose();
}

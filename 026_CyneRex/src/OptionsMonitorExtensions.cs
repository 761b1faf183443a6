/*
 * Derives an options monitor for a sub-value of another monitor: the wrapper keeps the source
 * monitor and a mapping function and applies the map on every read and every change notification,
 * caching nothing, so the map runs once per access.
 */
using Microsoft.Extensions.Options;
using System;

internal static class OptionsMonitorExtensions
{
    public static IOptionsMonitor<TInner> SelectMonitor<T, TInner>(this IOptionsMonitor<T> opts, Func<T, TInner> map)
    {
        return new MappedMonitor<T, TInner>(opts, map);
    }

    private sealed class MappedMonitor<T, TInner> : IOptionsMonitor<TInner>
    {
        private readonly IOptionsMonitor<T> impl;
        private readonly Func<T, TInner> map;

        public MappedMonitor(IOptionsMonitor<T> impl, Func<T, TInner> map)
        {
            this.impl = impl;
            this.map = map;
        }

        public TInner CurrentValue => this.map(this.impl.CurrentValue);

        public TInner Get(string name)
        {
            return this.map(this.impl.Get(name));
        }

        public IDisposable OnChange(Action<TInner, string> listener)
        {
            // Wraps the listener so it receives mapped values; the returned handle is the source
            // monitor's, so disposing it unregisters the listener there.
            return this.impl.OnChange((value, name) => listener(this.map(value), name));
        }
    }
}

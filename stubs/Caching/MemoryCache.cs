// Stand-in for the maker's caching package: hands entries on to IMemoryCache.
using Microsoft.Extensions.Caching.Memory;

namespace RenneVik.Caching;

/// <summary>基于内存缓存的实现。</summary>
public class MemoryCache(IMemoryCache cache) : ICache
{
    /// <inheritdoc />
    public Task<T?> RetrieveAsync<T>(string key, CancellationToken cancellationToken = default)
    {
        return Task.FromResult(cache.TryGetValue(key, out T? value) ? value : default);
    }

    /// <inheritdoc />
    public Task StoreAsync<T>(string key, T value, ExpirationMode mode, TimeSpan expiration, CancellationToken cancellationToken = default)
    {
        cache.Set(key, value, expiration);
        return Task.CompletedTask;
    }
}

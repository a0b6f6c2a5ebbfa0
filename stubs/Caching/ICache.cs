// Stand-in for the maker's caching package: the cache the token providers use.
namespace RenneVik.Caching;

/// <summary>缓存接口。</summary>
public interface ICache
{
    /// <summary>读取缓存项，不存在时返回默认值。</summary>
    Task<T?> RetrieveAsync<T>(string key, CancellationToken cancellationToken = default);

    /// <summary>写入缓存项。</summary>
    Task StoreAsync<T>(string key, T value, ExpirationMode mode, TimeSpan expiration, CancellationToken cancellationToken = default);
}

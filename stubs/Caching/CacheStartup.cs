// Stand-in for the maker's caching package: registers ICache when the Furion stand-in loads it.
using Furion;
using Microsoft.Extensions.DependencyInjection;

namespace RenneVik.Caching;

/// <summary>缓存服务注册。</summary>
public class CacheStartup : AppStartup
{
    /// <summary>注册缓存服务。</summary>
    public void ConfigureServices(IServiceCollection services)
    {
        services.AddMemoryCache();
        services.AddSingleton<ICache, MemoryCache>();
    }
}

/*
 * Tests how the client obtains access tokens from the shared local server, counting issued tokens
 * through server.State.Issued to show that each mode fetches once and then reuses. Internal mode
 * is checked through the corp token, and third-party mode through the suite token and the
 * permanent-code exchange. A rejected secret comes back as an error code in the reply, and
 * InternalAppTokenProvider's cache lifetime is read through a recording ICache.
 */
using RenneVik.Caching;
using RenneVik.Wechat.Client.Api;
using RenneVik.Wechat.Configuration;

namespace RenneVik.Wechat.Client.Tests;

[Collection("server")]
public class TokenTests(ServerFixture server)
{
    [Fact]
    public async Task Internal_mode_fetches_the_token_once_then_serves_it_from_the_cache()
    {
        // A provider of its own rather than Shared, so the count below reflects only the fetches
        // made through this provider.
        using var provider = server.Build("Internal");
        var client = provider.GetRequiredService<IWechatWorkClient>();
        var before = server.State.Issued("access");

        var permissions = await client.QueryAppPermissionsAsync();
        var admins = await client.GetApplicationAdminsAsync();

        Assert.Contains("wedrive:file", permissions.AppPermissions);
        Assert.Equal(["zhangsan", "lisi"], admins.Admin.Select(admin => admin.UserId));
        // Two API calls but only one more issued token, so the second call reused the cached one.
        Assert.Equal(before + 1, server.State.Issued("access"));
    }

    [Fact]
    public async Task Third_party_mode_attaches_the_corp_token_of_the_permanent_code_exchange()
    {
        using var provider = server.Build("ThirdParty");
        var client = provider.GetRequiredService<IWechatWorkClient>();
        var suites = server.State.Issued("suite");
        var codes = server.State.Issued("permanent");

        var permissions = await client.QueryAppPermissionsAsync();
        await client.GetApplicationAdminsAsync();

        Assert.Equal(0, permissions.ErrCode);
        // Across two calls, the suite token and the permanent-code exchange are each issued
        // exactly once.
        Assert.Equal((suites + 1, codes + 1), (server.State.Issued("suite"), server.State.Issued("permanent")));
    }

    [Fact]
    public async Task A_wrong_corp_secret_reaches_the_caller_as_an_errcode()
    {
        // Calls the auth API directly with a wrong secret. The failure arrives as ErrCode with an
        // empty token instead of an exception.
        var response = await server.Shared.GetRequiredService<IAuthApi>().GetCorpTokenAsync(server.App.Configuration["CorpId"]!, "wrong");

        Assert.Equal(40001, response.ErrCode);
        Assert.Empty(response.AccessToken);
    }

    [Theory]
    [InlineData(7200, 6900)]
    [InlineData(300, 300)]
    public async Task A_token_is_cached_for_expires_in_less_300_seconds_and_unshortened_at_300_or_less(int expiresIn, int cachedFor)
    {
        var provider = server.Shared;
        var cache = new RecordingCache();
        var options = provider.GetRequiredService<IConfiguration>().GetSection("WechatWork").Get<WechatWorkOptions>()!;
        // The server issues tokens with this ExpiresIn. The finally block restores 7200 so other
        // tests in the shared collection see the default.
        server.App.Configuration["ExpiresIn"] = expiresIn.ToString();
        try
        {
            // Built by hand so that the RecordingCache, which never returns a hit, receives the
            // StoreAsync call and its expiration.
            await new InternalAppTokenProvider(provider.GetRequiredService<IAuthApi>(), cache, options).GetAccessTokenAsync();
        }
        finally
        {
            server.App.Configuration["ExpiresIn"] = "7200";
        }

        Assert.Equal(TimeSpan.FromSeconds(cachedFor), cache.Expiration);
    }

    /// <summary>
    /// RetrieveAsync always misses, so each call fetches and stores a token. Only the expiration
    /// from the latest store is kept.
    /// </summary>
    private sealed class RecordingCache : ICache
    {
        public TimeSpan Expiration { get; private set; }

        public Task<T?> RetrieveAsync<T>(string key, CancellationToken cancellationToken = default) => Task.FromResult(default(T));

        public Task StoreAsync<T>(string key, T value, ExpirationMode mode, TimeSpan expiration, CancellationToken cancellationToken = default)
        {
            Expiration = expiration;
            return Task.CompletedTask;
        }
    }
}

using Microsoft.AspNetCore.Builder;
using WechatServer;

namespace RenneVik.Wechat.Client.Tests;

// The server stand-in on a free 127.0.0.1 port, shared by the tests of the "server" collection.
[CollectionDefinition("server")]
public sealed class ServerFixture : IAsyncLifetime, ICollectionFixture<ServerFixture>
{
    public WebApplication App { get; } = WechatServerApp.Create(["--urls", "http://127.0.0.1:0"]);

    public ServerState State => App.Services.GetRequiredService<ServerState>();

    public Task InitializeAsync() => App.StartAsync();

    public async Task DisposeAsync()
    {
        _shared?.Dispose();
        await App.DisposeAsync();
    }

    private ServiceProvider? _shared;

    // The library in internal mode, for the tests that need no cache of their own.
    public ServiceProvider Shared => _shared ??= Build("Internal");

    // The library loaded by the Furion stand-in, pointed at the server, with its corp and suite.
    public ServiceProvider Build(string mode)
    {
        var settings = new[] { "CorpId", "CorpSecret", "SuiteId", "SuiteSecret", "SuiteTicket" }
            .ToDictionary(key => $"WechatWork:{key}", key => App.Configuration[key]);
        settings["HttpRemote:BaseAddress"] = App.Urls.First();
        settings["WechatWork:Mode"] = mode;
        settings["WechatWork:PermanentCode"] = "permanent-code";
        settings["WechatWork:CacheKeyPrefix"] = "Test";
        return LoadTests.Build(settings);
    }
}

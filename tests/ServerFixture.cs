using Microsoft.AspNetCore.Builder;
using WechatServer;

namespace RenneVik.Wechat.Client.Tests;

/// <summary>The server stand-in on a free 127.0.0.1 port, shared by the tests of the "server" collection.</summary>
[CollectionDefinition("server")]
public sealed class ServerFixture : IAsyncLifetime, ICollectionFixture<ServerFixture>
{
    public WebApplication App { get; } = WechatServerApp.Create(["--urls", "http://127.0.0.1:0"]);

    public ServerState State => App.Services.GetRequiredService<ServerState>();

    public Task InitializeAsync() => App.StartAsync();

    public async Task DisposeAsync() => await App.DisposeAsync();

    /// <summary>The library loaded by the Furion stand-in, pointed at the server, in the given mode.</summary>
    public ServiceProvider Build(string mode)
    {
        return LoadTests.Build(new()
        {
            ["HttpRemote:BaseAddress"] = App.Urls.First(),
            ["WechatWork:Mode"] = mode,
            ["WechatWork:CorpId"] = App.Configuration["CorpId"],
            ["WechatWork:CorpSecret"] = App.Configuration["CorpSecret"],
            ["WechatWork:SuiteId"] = App.Configuration["SuiteId"],
            ["WechatWork:SuiteSecret"] = App.Configuration["SuiteSecret"],
            ["WechatWork:SuiteTicket"] = App.Configuration["SuiteTicket"],
            ["WechatWork:PermanentCode"] = "permanent-code",
            ["WechatWork:CacheKeyPrefix"] = "Test",
        });
    }
}

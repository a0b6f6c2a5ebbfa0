/*
 * Checks that the library's registration, driven only by in-memory configuration, resolves the
 * client, both APIs and the token provider. It also checks that resolving the token provider fails
 * when the WechatWork section is absent or its mode is unrecognized.
 */
using RenneVik.Wechat.Client.Api;

namespace RenneVik.Wechat.Client.Tests;

public class LoadTests
{
    /// <summary>
    /// Builds a container from the given settings alone through AddFurion. ServerFixture also calls
    /// this method, so both paths load the library the same way. The caller owns the returned
    /// provider and must dispose it.
    /// </summary>
    internal static ServiceProvider Build(Dictionary<string, string?> settings)
    {
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(settings).Build();
        return new ServiceCollection().AddFurion(configuration).BuildServiceProvider();
    }

    [Fact]
    public void Startup_registers_the_client_the_apis_and_the_token_provider()
    {
        using var provider = Build(new() { ["WechatWork:Mode"] = "Internal", ["WechatWork:CorpId"] = "corp" });

        Assert.IsType<WechatWorkClient>(provider.GetRequiredService<IWechatWorkClient>());
        Assert.NotNull(provider.GetRequiredService<IAuthApi>());
        Assert.NotNull(provider.GetRequiredService<IWeDriveApi>());
        Assert.NotNull(provider.GetRequiredService<AccessTokenProvider>());
    }

    [Theory]
    [InlineData("Other", "x", typeof(ArgumentNullException))]
    [InlineData("WechatWork:Mode", "9", typeof(NotSupportedException))]
    public void Token_provider_rejects_a_missing_section_and_an_unknown_mode(string key, string value, Type expected)
    {
        // With key "Other" there is no WechatWork section, so ArgumentNullException is expected.
        // Mode "9" is present but unrecognized, so NotSupportedException is expected.
        using var provider = Build(new() { [key] = value });

        Assert.Throws(expected, () => provider.GetRequiredService<AccessTokenProvider>());
    }
}

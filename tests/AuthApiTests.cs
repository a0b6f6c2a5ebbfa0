using RenneVik.Wechat.Client.Api;

namespace RenneVik.Wechat.Client.Tests;

[Collection("server")]
public class AuthApiTests(ServerFixture server)
{
    /// <summary>
    /// Resolved again on each access, from the provider the server fixture shares.
    /// </summary>
    private IAuthApi Api => server.Shared.GetRequiredService<IAuthApi>();

    private IConfiguration Settings => server.App.Configuration;

    [Fact]
    public async Task Provider_calls_give_a_stable_open_corpid_and_a_customized_auth_url()
    {
        var token = await Api.GetProviderTokenAsync(new() { CorpId = Settings["CorpId"]!, ProviderSecret = Settings["ProviderSecret"]! });

        var first = await Api.ConvertToOpenCorpIdAsync(token.ProviderAccessToken, new() { CorpId = "corp-a" });
        var again = await Api.ConvertToOpenCorpIdAsync(token.ProviderAccessToken, new() { CorpId = "corp-a" });
        var url = await Api.GenerateCustomAuthUrlAsync(token.ProviderAccessToken, new() { State = "s1", TemplateId = ["tpl1", "tpl2"] });

        Assert.NotEmpty(first.OpenCorpId);
        Assert.Equal(first.OpenCorpId, again.OpenCorpId);
        Assert.EndsWith("?templateid=tpl1,tpl2&state=s1", url.QrCodeUrl);
    }

    [Fact]
    public async Task Suite_calls_set_session_info_on_a_pre_auth_code_and_read_auth_info_by_permanent_code()
    {
        var suite = (await Api.GetSuiteTokenAsync(new()
        {
            SuiteId = Settings["SuiteId"]!, SuiteSecret = Settings["SuiteSecret"]!, SuiteTicket = Settings["SuiteTicket"]!
        })).SuiteAccessToken;

        var preAuth = await Api.GeneratePreAuthCodeAsync(suite);
        var session = await Api.ConfigureAuthSessionAsync(suite, new() { PreAuthCode = preAuth.PreAuthCode, SessionInfo = new() { AuthType = 1 } });
        var permanent = await Api.ObtainPermanentCodeAsync(suite, new() { AuthCode = "auth-code" });
        var info = await Api.GetEnterpriseAuthInfoAsync(suite, new() { AuthCorpId = Settings["CorpId"]!, PermanentCode = permanent.PermanentCode });

        Assert.Equal(0, session.ErrCode);
        Assert.Equal(Settings["CorpName"], info.AuthCorpInfo.CorpName);
    }

    [Fact]
    public async Task A_wrong_token_reaches_the_caller_as_an_errcode()
    {
        // "wrong" was never issued, so the guard filter answers 40014 before the handler runs. An
        // empty token would give 41001 instead.
        Assert.Equal(40014, (await Api.GeneratePreAuthCodeAsync("wrong")).ErrCode);
    }
}

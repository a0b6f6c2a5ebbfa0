// Stand-in for the WeChat Work server, which can't be reached here: answers the token,
// authorization, agent and WeDrive calls from what its settings hold of one corp and one suite,
// keeping its state in memory, with a non-zero errcode and an errmsg when what it is given is wrong.
using System.Collections.Concurrent;
using RenneVik.Wechat.Auth.Request;
using RenneVik.Wechat.Auth.Response;
using RenneVik.Wechat.Response;

namespace WechatServer;

/// <summary>企业微信服务端替身。</summary>
public static class WechatServerApp
{
    /// <summary>创建服务端应用。</summary>
    public static WebApplication Create(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        var config = builder.Configuration;
        var state = new ServerState(config);
        builder.Services.AddSingleton(state);
        var app = builder.Build();
        var corp = () => new AuthCorpInfo { CorpId = config["CorpId"]!, CorpName = config["CorpName"]! };

        // Routes under a guarded group need a token of the given kind in the named query parameter.
        RouteGroupBuilder Guarded(string prefix, string kind, string name) =>
            app.MapGroup(prefix).AddEndpointFilter(async (context, next) =>
                state.Check(kind, name, context.HttpContext.Request.Query[name]) ?? await next(context));

        app.MapGet("/cgi-bin/gettoken", (string? corpid, string? corpsecret) =>
            corpid != config["CorpId"] ? ServerState.Error(40013, "invalid corpid")
            : corpsecret != config["CorpSecret"] ? ServerState.Error(40001, "invalid credential")
            : new TokenResponse { AccessToken = state.Issue("access"), ExpiresIn = state.ExpiresIn });

        app.MapPost("/cgi-bin/service/get_suite_token", (SuiteTokenRequest request) =>
            request.SuiteId != config["SuiteId"] || request.SuiteSecret != config["SuiteSecret"]
                || request.SuiteTicket != config["SuiteTicket"]
                ? ServerState.Error(40082, "invalid suite_id, suite_secret or suite_ticket")
                : new SuiteTokenResponse { SuiteAccessToken = state.Issue("suite"), ExpiresIn = state.ExpiresIn });

        var suite = Guarded("/cgi-bin/service", "suite", "suite_access_token");
        // Any non-empty auth_code is accepted here, unlike the WeChat Work server, which only
        // takes the temporary code it issued when a corp authorized the suite.
        suite.MapPost("/v2/get_permanent_code", (PermanentCodeRequest request) =>
            string.IsNullOrEmpty(request.AuthCode) ? ServerState.Error(40029, "invalid auth_code")
            : new PermanentCodeResponse
            {
                AccessToken = state.Issue("access"),
                ExpiresIn = state.ExpiresIn,
                PermanentCode = state.Issue("permanent", true),
                AuthCorpInfo = corp()
            });

        var sessions = new Dictionary<string, SessionInfo>();
        suite.MapGet("/get_pre_auth_code", () => new PreAuthCodeResponse { PreAuthCode = state.Issue("pre_auth"), ExpiresIn = state.ExpiresIn });
        suite.MapPost("/set_session_info", (SetSessionInfoRequest request) =>
        {
            if (!state.IsValid("pre_auth", request.PreAuthCode))
            {
                return ServerState.Error(40084, "invalid pre_auth_code");
            }

            sessions[request.PreAuthCode] = request.SessionInfo;
            return new DefaultResponse();
        });
        suite.MapPost("/v2/get_auth_info", (CorpTokenRequest request) =>
            request.AuthCorpId != config["CorpId"] || !state.IsValid("permanent", request.PermanentCode)
                ? ServerState.Error(40084, "invalid auth_corpid or permanent_code")
                : new AuthInfoResponse { AuthCorpInfo = corp() });

        app.MapPost("/cgi-bin/service/get_provider_token", (ProviderTokenRequest request) =>
            request.CorpId != config["CorpId"] || request.ProviderSecret != config["ProviderSecret"]
                ? ServerState.Error(40089, "invalid corpid or provider_secret")
                : new ProviderTokenResponse { ProviderAccessToken = state.Issue("provider"), ExpiresIn = state.ExpiresIn });

        var provider = Guarded("/cgi-bin/service", "provider", "provider_access_token");
        var openCorpIds = new ConcurrentDictionary<string, string>();
        provider.MapPost("/corpid_to_opencorpid", (CorpIdToOpenCorpIdRequest request) =>
            string.IsNullOrEmpty(request.CorpId) ? ServerState.Error(40058, "corpid required")
            : new CorpIdToOpenCorpIdResponse { OpenCorpId = openCorpIds.GetOrAdd(request.CorpId, _ => "wo" + Guid.NewGuid().ToString("N")) });
        provider.MapPost("/get_customized_auth_url", (CustomizedAuthUrlRequest request, HttpRequest http) =>
            request.TemplateId.Count == 0 || request.TemplateId.Any(string.IsNullOrEmpty) ? ServerState.Error(40058, "templateid required")
            : new CustomizedAuthUrlResponse
            {
                QrCodeUrl = $"{http.Scheme}://{http.Host}/customized_auth" + QueryString.Create(new Dictionary<string, string?>
                {
                    ["templateid"] = string.Join(",", request.TemplateId),
                    ["state"] = request.State
                }),
                ExpiresIn = 600
            });

        var agent = Guarded("/cgi-bin/agent", "access", "access_token");
        agent.MapGet("/get_permissions", () =>
            new PermissionsResponse { AppPermissions = config.GetSection("Permissions").Get<List<string>>() ?? [] });
        agent.MapGet("/get_admin_list", () =>
            new AdminListResponse { Admin = config.GetSection("Admins").Get<List<AdminInfo>>() ?? [] });
        WeDriveEndpoints.Map(Guarded("/cgi-bin/wedrive", "access", "access_token"), app);

        return app;
    }
}

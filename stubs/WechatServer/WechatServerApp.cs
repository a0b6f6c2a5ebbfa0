/*
 * Stand-in for the WeChat Work server, which can't be reached here: a minimal-API program that
 * answers the token, agent and WeDrive calls from what its settings hold of one corp and one suite,
 * keeping its state in memory. Each call checks what it is given and answers a non-zero
 * errcode with an errmsg when something is wrong.
 */
using System.Text.Json.Serialization;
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
        builder.Services.ConfigureHttpJsonOptions(options =>
            options.SerializerOptions.DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull);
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
        suite.MapPost("/v2/get_permanent_code", (PermanentCodeRequest request) =>
            string.IsNullOrEmpty(request.AuthCode) ? ServerState.Error(40029, "invalid auth_code")
            : new PermanentCodeResponse
            {
                AccessToken = state.Issue("access"),
                ExpiresIn = state.ExpiresIn,
                PermanentCode = state.Issue("permanent", true),
                AuthCorpInfo = corp()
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

/*
 * Constants for the API layer; the client name must equal the one Startup registers with
 * AuthHandler.
 */
namespace RenneVik.Wechat.Client;

internal static class Constant
{
    internal const string BASE_ADDRESS = "https://qyapi.weixin.qq.com";

    /// <summary>
    /// 访问令牌缓存键格式。
    /// </summary>
    internal const string ACCESS_TOKEN_CACHE_KEY_FORMAT = "WechatWorkAccessToken:{0}";

    internal const string HTTP_CLIENT_NAME_WECHAT_WORK = "WechatWorkApi";
}

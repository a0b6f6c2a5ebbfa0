using RenneVik.Wechat.Auth.Request;
using RenneVik.Wechat.Auth.Response;
using RenneVik.Wechat.Response;

namespace RenneVik.Wechat.Client.Api;

/// <summary>
/// 企业微信认证API接口。
/// </summary>
[BaseAddress(Constant.BASE_ADDRESS)]
public interface IAuthApi : IHttpDeclarative
{
    #region 内建

    /// <summary>
    /// 获取访问令牌。
    /// </summary>
    /// <param name="corpid">企业ID。</param>
    /// <param name="corpsecret">应用的凭证密钥。</param>
    /// <param name="cancellationToken"></param>
    /// <returns>访问令牌。</returns>
    [Get("/cgi-bin/gettoken")]
    Task<TokenResponse> GetCorpTokenAsync(string corpid, string corpsecret, CancellationToken cancellationToken = default);

    #endregion 内建

    #region 第三方应用开发模式

    /// <summary>
    /// 获取服务商令牌。
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns>服务商令牌。</returns>
    [Post("/cgi-bin/service/get_provider_token")]
    Task<ProviderTokenResponse> GetProviderTokenAsync(ProviderTokenRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取第三方应用凭证。
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns>第三方应用凭证。</returns>
    [Post("/cgi-bin/service/get_suite_token")]
    Task<SuiteTokenResponse> GetSuiteTokenAsync(SuiteTokenRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取预授权码。
    /// </summary>
    /// <param name="suiteAccessToken">第三方应用的 SuiteAccessToken。</param>
    /// <param name="cancellationToken"></param>
    /// <returns>预授权码。</returns>
    [Get("/cgi-bin/service/get_pre_auth_code")]
    Task<PreAuthCodeResponse> GeneratePreAuthCodeAsync([Query("suite_access_token")] string suiteAccessToken,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置授权配置。
    /// </summary>
    /// <param name="suiteAccessToken">第三方应用的 SuiteAccessToken。</param>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns>设置结果。</returns>
    [Post("/cgi-bin/service/set_session_info")]
    Task<DefaultResponse> ConfigureAuthSessionAsync([Query("suite_access_token")] string suiteAccessToken,
        SetSessionInfoRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取授权方永久授权码。
    /// </summary>
    /// <param name="suiteAccessToken">第三方应用的 SuiteAccessToken。</param>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns>授权方永久授权码。</returns>
    [Post("/cgi-bin/service/v2/get_permanent_code")]
    Task<PermanentCodeResponse> ObtainPermanentCodeAsync([Query("suite_access_token")] string suiteAccessToken,
        PermanentCodeRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取企业授权信息。
    /// </summary>
    /// <param name="suiteAccessToken">第三方应用的 SuiteAccessToken。</param>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns>企业授权信息。</returns>
    [Post("/cgi-bin/service/v2/get_auth_info")]
    Task<AuthInfoResponse> GetEnterpriseAuthInfoAsync([Query("suite_access_token")] string suiteAccessToken,
        CorpTokenRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 企业CorpId转换OpenCorpId。
    /// </summary>
    /// <param name="providerAccessToken">服务商AccessToken。</param>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns>OpenCorpId信息。</returns>
    [Post("/cgi-bin/service/corpid_to_opencorpid")]
    Task<CorpIdToOpenCorpIdResponse> ConvertToOpenCorpIdAsync(
        [Query("provider_access_token")] string providerAccessToken,
        CorpIdToOpenCorpIdRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 查询应用权限。
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns>应用权限。</returns>
    [HttpClientName(Constant.HTTP_CLIENT_NAME_WECHAT_WORK)]
    [Get("/cgi-bin/agent/get_permissions")]
    Task<PermissionsResponse> QueryAppPermissionsAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取应用管理员列表。
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns>应用管理员列表。</returns>
    [HttpClientName(Constant.HTTP_CLIENT_NAME_WECHAT_WORK)]
    [Get("/cgi-bin/agent/get_admin_list")]
    Task<AdminListResponse> GetApplicationAdminsAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// 生成定制化授权链接（新版API）。
    /// 适用于安装自定义应用（非市场应用），使企业管理员授权应用。
    /// </summary>
    /// <param name="providerAccessToken">
    /// [HTTP] Query 参数 - 服务提供商的 access_token。
    /// 通过 GetProviderTokenAsync 方法获取，有效期 2 小时。
    /// 注意：这是服务提供商级别的 token，不是普通应用的 access_token。
    /// </param>
    /// <param name="request">
    /// [HTTP] Body 参数 - 授权请求内容，包含应用信息和权限配置。
    /// 注意：应用的 context 属于核心数据，无法修改，修改后会导致安装失败。
    /// </param>
    /// <param name="cancellationToken">
    /// 取消令牌，用于取消异步操作。
    /// </param>
    /// <returns>
    /// 返回 CustomizedAuthUrlResponse，包含带码链接和扫码链接。
    /// </returns>
    /// <exception cref="ResponseStatusException">
    /// API 调用失败时抛出异常。常见错误码：
    /// - 0: 处理成功
    /// - -1: 系统繁忙
    /// - 40078: 缺乏权限
    /// - 40106: 父子应用过员工授权数量过多
    /// - 41004: 套件未被服务商托管
    /// - 41040: 应用未被标记为第三方应用
    /// - 41042: 应用与套件关系不一致
    /// - 41070: 错误的地区
    /// - 41071: 应用尚未安装
    /// - 41074: 服务商尚未被加入授权应用的白名单中
    /// - 43002: 需要使用 POST 请求方法
    /// - 44002: 优先级请求过多
    /// - 45009: 接口调用过于频繁
    /// - 50020: 跨 CorpID 操作受限
    /// - 50025: 应用已超出可见范围
    /// - 60001: 部分可见范围不允许编辑，因为该应用已分配给父/子应用
    /// - 60021: 定制化授权应该使用非托管应用（托管应用请使用市场应用授权流程）
    /// - 60008: 指定时间不合法
    /// - 600027: 用户展示名不合法
    /// - 600028: 展示用户串过长
    /// - 600029: add_agent_info 开启时，'app_info.app_description' 必填
    /// - 600040: 参数对应的 name 存在非法字符
    /// - 600041: 专版套件内应用不允许修改非定制化授权配置
    /// - 600042: 专版套件下暂仅支持微工作台inapp权限修改
    /// - 601003: 可见范围出错，超过指定 hold 的成员数量限制
    /// - 620007: BIZSCRIPT、H5 和 MINIAPP 类型时，'index_path' 必填
    /// - 620011: inapp_type 类型和 name 类型不匹配
    /// - 630001: 获取授权信息失败
    /// </exception>
    /// <remarks>
    /// - 这是新版推荐的方式，用于自定义应用安装。
    /// - 本接口必须通过企业微信管理后台或归属地对应域名下进行跳转。
    /// - 需要使用生成工具对 tobizid 进行加密。
    /// - 管理后台的应用的 context 属于核心数据（如 agentid 等），不能修改，修改后会导致安装失败。
    /// - 生成的链接有有效期（扫码链接 30 秒，带码链接 10 分钟）。
    /// - 不支持删除对企业微信中默认开启授权的配置。
    /// - 该 URL 不是标准 OAuth2 回调，而是「ISV 引导的安装授权回调」，因此额外携带 admin_userid、tobizid 等自定义参数。
    /// 基础参数(appId、redirectUri、state)使用 SDK 配置
    /// 业务参数(安装场景等)手动传递
    /// 更多参数参见：https://developer.work.weixin.qq.com/document/path/98366#%E5%8F%82%E6%95%B0%E5%88%97%E8%A1%A8
    /// </remarks>
    [Post("/cgi-bin/service/get_customized_auth_url")]
    Task<CustomizedAuthUrlResponse> GenerateCustomAuthUrlAsync(
        [Query("provider_access_token")]
        string providerAccessToken,
        CustomizedAuthUrlRequest request,
        CancellationToken cancellationToken = default);

    #endregion 第三方应用开发模式
}

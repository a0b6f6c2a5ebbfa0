namespace RenneVik.Wechat.Configuration;

/// <summary>企业微信配置。</summary>
public class WechatWorkOptions
{
    /// <summary>应用模式。</summary>
    public WechatWorkMode Mode { get; set; }

    /// <summary>企业ID。</summary>
    public string CorpId { get; set; } = "";

    /// <summary>自建应用密钥。</summary>
    public string CorpSecret { get; set; } = "";

    /// <summary>第三方应用ID。</summary>
    public string SuiteId { get; set; } = "";

    /// <summary>第三方应用密钥。</summary>
    public string SuiteSecret { get; set; } = "";

    /// <summary>第三方应用票据。</summary>
    public string SuiteTicket { get; set; } = "";

    /// <summary>永久授权码。</summary>
    public string? PermanentCode { get; set; }

    /// <summary>缓存键前缀。</summary>
    public string CacheKeyPrefix { get; set; } = "";
}

namespace RenneVik.Wechat.WeDrive;

/// <summary>分享范围。</summary>
public class ShareRange
{
    /// <summary>企业内可分享。</summary>
    [JsonPropertyName("enable_corp_internal")]
    public bool EnableCorpInternal { get; set; }

    /// <summary>企业内分享权限。</summary>
    [JsonPropertyName("corp_internal_auth")]
    public int CorpInternalAuth { get; set; }

    /// <summary>企业外可分享。</summary>
    [JsonPropertyName("enable_corp_external")]
    public bool EnableCorpExternal { get; set; }

    /// <summary>企业外分享权限。</summary>
    [JsonPropertyName("corp_external_auth")]
    public int CorpExternalAuth { get; set; }
}

namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>空间安全设置请求。</summary>
public class SettingSpaceRequest
{
    /// <summary>空间ID。</summary>
    [JsonPropertyName("spaceid")]
    public string SpaceId { get; set; } = "";

    /// <summary>开启水印。</summary>
    [JsonPropertyName("enable_watermark")]
    public bool? EnableWatermark { get; set; }

    /// <summary>仅管理员可加成员。</summary>
    [JsonPropertyName("add_member_only_admin")]
    public bool? AddMemberOnlyAdmin { get; set; }

    /// <summary>允许分享链接。</summary>
    [JsonPropertyName("enable_share_url")]
    public bool? EnableShareUrl { get; set; }
}

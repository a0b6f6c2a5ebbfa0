namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>文件分享设置请求。</summary>
public class SettingFileRequest
{
    /// <summary>文件ID。</summary>
    [JsonPropertyName("fileid")]
    public string FileId { get; set; } = "";

    /// <summary>范围：1 成员，2 企业内，3 企业外。</summary>
    [JsonPropertyName("auth_scope")]
    public int AuthScope { get; set; }

    /// <summary>权限。</summary>
    [JsonPropertyName("auth")]
    public int? Auth { get; set; }
}

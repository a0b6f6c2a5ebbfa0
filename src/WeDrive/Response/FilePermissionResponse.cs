namespace RenneVik.Wechat.WeDrive.Response;

/// <summary>文件权限响应。</summary>
public class FilePermissionResponse : DefaultResponse
{
    /// <summary>分享范围。</summary>
    [JsonPropertyName("share_range")]
    public ShareRange ShareRange { get; set; } = new();

    /// <summary>文件成员列表。</summary>
    [JsonPropertyName("file_member_list")]
    public List<AuthInfo> FileMemberList { get; set; } = [];
}

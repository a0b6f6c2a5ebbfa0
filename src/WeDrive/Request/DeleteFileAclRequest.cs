namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>移除文件成员请求。</summary>
public class DeleteFileAclRequest
{
    /// <summary>文件ID。</summary>
    [JsonPropertyName("fileid")]
    public string FileId { get; set; } = "";

    /// <summary>成员权限。</summary>
    [JsonPropertyName("auth_info")]
    public List<AuthInfo> AuthInfo { get; set; } = [];
}

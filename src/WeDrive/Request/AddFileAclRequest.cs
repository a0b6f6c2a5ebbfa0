namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>添加文件成员请求。</summary>
public class AddFileAclRequest
{
    /// <summary>文件ID。</summary>
    [JsonPropertyName("fileid")]
    public string FileId { get; set; } = "";

    /// <summary>成员权限。</summary>
    [JsonPropertyName("auth_info")]
    public List<AuthInfo> AuthInfo { get; set; } = [];
}

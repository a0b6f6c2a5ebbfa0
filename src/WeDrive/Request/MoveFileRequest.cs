namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>移动文件请求。</summary>
public class MoveFileRequest
{
    /// <summary>父目录ID。</summary>
    [JsonPropertyName("fatherid")]
    public string FatherId { get; set; } = "";

    /// <summary>覆盖同名文件。</summary>
    [JsonPropertyName("replace")]
    public bool Replace { get; set; }

    /// <summary>文件ID。</summary>
    [JsonPropertyName("fileid")]
    public List<string> FileId { get; set; } = [];
}

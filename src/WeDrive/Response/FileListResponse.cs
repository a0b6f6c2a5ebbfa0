namespace RenneVik.Wechat.WeDrive.Response;

/// <summary>文件列表响应。</summary>
public class FileListResponse : DefaultResponse
{
    /// <summary>还有更多。</summary>
    [JsonPropertyName("has_more")]
    public bool HasMore { get; set; }

    /// <summary>下次拉取起始位置。</summary>
    [JsonPropertyName("next_start")]
    public int NextStart { get; set; }

    /// <summary>文件列表。</summary>
    [JsonPropertyName("file_list")]
    public FileList FileList { get; set; } = new();
}

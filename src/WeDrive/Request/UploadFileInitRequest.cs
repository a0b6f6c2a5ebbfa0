namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>分块上传初始化请求。</summary>
public class UploadFileInitRequest
{
    /// <summary>空间ID。</summary>
    [JsonPropertyName("spaceid")]
    public string SpaceId { get; set; } = "";

    /// <summary>父目录ID。</summary>
    [JsonPropertyName("fatherid")]
    public string FatherId { get; set; } = "";

    /// <summary>文件名。</summary>
    [JsonPropertyName("file_name")]
    public string FileName { get; set; } = "";

    /// <summary>文件大小（字节）。</summary>
    [JsonPropertyName("size")]
    public long Size { get; set; }

    /// <summary>分块 SHA 列表。</summary>
    [JsonPropertyName("block_sha")]
    public List<string> BlockSha { get; set; } = [];
}

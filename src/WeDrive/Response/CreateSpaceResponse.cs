namespace RenneVik.Wechat.WeDrive.Response;

/// <summary>创建空间响应。</summary>
public class CreateSpaceResponse : DefaultResponse
{
    /// <summary>空间ID。</summary>
    [JsonPropertyName("spaceid")]
    public string SpaceId { get; set; } = "";
}

namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>获取空间信息请求。</summary>
public class SpaceInfoRequest
{
    /// <summary>空间ID。</summary>
    [JsonPropertyName("spaceid")]
    public string SpaceId { get; set; } = "";
}

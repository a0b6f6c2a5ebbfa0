namespace RenneVik.Wechat.Auth.Response;

/// <summary>应用管理员。</summary>
public class AdminInfo
{
    /// <summary>成员ID。</summary>
    [JsonPropertyName("userid")]
    public string UserId { get; set; } = "";

    /// <summary>授权类型。</summary>
    [JsonPropertyName("auth_type")]
    public int AuthType { get; set; }
}

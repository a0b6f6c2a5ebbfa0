namespace RenneVik.Wechat.WeDrive;

/// <summary>成员权限。</summary>
public class AuthInfo
{
    /// <summary>类型：1 成员，2 部门。</summary>
    [JsonPropertyName("type")]
    public int Type { get; set; }

    /// <summary>成员ID。</summary>
    [JsonPropertyName("userid")]
    public string? UserId { get; set; }

    /// <summary>部门ID。</summary>
    [JsonPropertyName("departmentid")]
    public long? DepartmentId { get; set; }

    /// <summary>权限。</summary>
    [JsonPropertyName("auth")]
    public int? Auth { get; set; }
}

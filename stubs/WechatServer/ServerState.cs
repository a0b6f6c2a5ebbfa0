// Stand-in for the WeChat Work server: the tokens and codes it issued, kept in memory.
using System.Collections.Concurrent;
using RenneVik.Wechat.Response;

namespace WechatServer;

/// <summary>服务端替身的内存状态。</summary>
public class ServerState(IConfiguration config)
{
    private readonly ConcurrentDictionary<string, (string Kind, DateTime Expiry)> _issued = new();

    /// <summary>令牌有效期（秒），取自配置 ExpiresIn。</summary>
    public int ExpiresIn => config.GetValue("ExpiresIn", 7200);

    /// <summary>签发一个新令牌或授权码；lasting 为真时不过期。</summary>
    public string Issue(string kind, bool lasting = false)
    {
        var value = Guid.NewGuid().ToString("N");
        // An expired token gets 40014 from Check in this stub, unlike the WeChat Work server,
        // which answers 42001.
        _issued[value] = (kind, lasting ? DateTime.MaxValue : DateTime.UtcNow.AddSeconds(ExpiresIn));
        return value;
    }

    /// <summary>已签发的某类令牌数。</summary>
    public int Issued(string kind) => _issued.Values.Count(entry => entry.Kind == kind);

    /// <summary>是否签发过且未过期。</summary>
    public bool IsValid(string kind, string? value) =>
        value != null && _issued.TryGetValue(value, out var entry) && entry.Kind == kind && entry.Expiry > DateTime.UtcNow;

    /// <summary>校验请求携带的令牌：缺失为 41001，未签发或已过期为 40014。</summary>
    public DefaultResponse? Check(string kind, string name, string? value) =>
        string.IsNullOrEmpty(value) ? Error(41001, $"missing {name}")
        : IsValid(kind, value) ? null : Error(40014, $"invalid {name}");

    /// <summary>错误响应。</summary>
    public static DefaultResponse Error(int code, string message) => new() { ErrCode = code, ErrMsg = message };
}

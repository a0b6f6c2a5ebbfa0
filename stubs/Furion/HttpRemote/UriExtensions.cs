// Furion stand-in: appends query-string entries to an absolute URI, leaving nulls out.
using System.Globalization;

namespace Furion.HttpRemote;

/// <summary>URI 扩展方法。</summary>
public static class UriExtensions
{
    /// <summary>追加查询参数，空值不追加。</summary>
    public static Uri AddQueryString(this Uri uri, IDictionary<string, object?> parameters)
    {
        var query = string.Join("&", parameters.Where(p => p.Value != null)
            .Select(p => $"{Uri.EscapeDataString(p.Key)}={Uri.EscapeDataString(Convert.ToString(p.Value, CultureInfo.InvariantCulture)!)}"));
        if (query.Length == 0)
        {
            return uri;
        }

        return new Uri(uri.AbsoluteUri + (uri.Query.Length > 0 ? "&" : "?") + query);
    }
}

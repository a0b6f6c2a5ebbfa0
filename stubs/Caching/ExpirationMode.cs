// Stand-in for the maker's caching package: how an entry's expiry is counted.
namespace RenneVik.Caching;

/// <summary>过期方式。</summary>
public enum ExpirationMode
{
    /// <summary>自写入起计算的相对过期。</summary>
    Relative
}

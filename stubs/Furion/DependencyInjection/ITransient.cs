// Furion stand-in: marks a class that AddFurion registers as transient for its interfaces.
namespace Furion.DependencyInjection;

/// <summary>瞬时服务标记。</summary>
public interface ITransient
{
}

/*
 * Marks a type that exposes a DynamicPropertyContainer through a get-only property.
 */
namespace MelteRel.Core
{
    public interface IDynmicPropertyHost
    {
        DynamicPropertyContainer DynamicProperties { get; } 
    }
}

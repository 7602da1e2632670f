/*
 * Describes a named property whose value is any object and can be reassigned.
 */
namespace MelteRel.Core
{
    public interface IDynamicProperty
    {
        string Name { get; set; }
        object Value { get; set; }
    }
}

/*
 * Declares one parameterless LoadCustomConfig method with no return value.
 */
namespace MelteRel.Core
{
    public interface ILoadCustomConfig
    {
        void LoadCustomConfig();
    }
}

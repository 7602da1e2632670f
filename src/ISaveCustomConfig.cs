/*
 * Declares one parameterless SaveCustomConfig method with no return value.
 */
namespace MelteRel.Core
{
    public interface ISaveCustomConfig
    {
        void SaveCustomConfig();
    }
}

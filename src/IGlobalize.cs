/*
 * Declares one parameterless LoadGlobalize method with no return value.
 */
namespace MelteRel.Core
{
    public interface IGlobalize
    {
        void LoadGlobalize();
    }
}

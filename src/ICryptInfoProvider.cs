/*
 * Supplies read-only strings for a key pair, a crypt file name and an application name.
 */
namespace MelteRel.Core
{
    public interface ICryptInfoProvider
    {
        string PublicKey { get; }
        string PrivateKey { get; }
        string CryptFileName { get; }
        string ApplicationName { get; }
    }
}

/*
 * Declares a cache of byte arrays keyed by string, with get, set and remove.
 */
namespace OblaVo.Core.Cache
{
    public interface IDistributedCache
    {
        byte[] get(string key);
        void set(string key, byte[] value);
        void remove(string key);
    }
}

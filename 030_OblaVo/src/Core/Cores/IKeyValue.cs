/*
 * Declares two key-value store contracts with the same get, set and remove shape: one stores
 * objects and the other stores strings.
 */
namespace OblaVo.Core.Cores
{
    public interface IKeyValue
    {
        object getObject(string key);
        void setObject(string key, object value);
        void remove(string key);
    }

    public interface IKeyValueString
    {
        string getString(string key);
        void setString(string key, string value);
        void remove(string key);
    }
}

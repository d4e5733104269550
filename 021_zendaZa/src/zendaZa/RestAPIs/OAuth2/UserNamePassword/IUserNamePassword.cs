/*
 * A read-only credential pair, and a provider that reports through a bool whether it obtained
 * credentials.
 */
namespace zendaZa.RestAPIs.OAuth2.UserNamePassword
{
    public interface IUserNamePassword
    {
        string Username { get; }
        string Password { get; }
    }

    public interface IUsernamePasswordProvider
    {
        bool TryGetLoginCredentials(out IUserNamePassword result);
    }
}

/*
 * Supplies one fixed username and password every time: the pair is wrapped once at construction,
 * and TryGetLoginCredentials always returns it and reports true.
 */
namespace zendaZa.RestAPIs.OAuth2.UserNamePassword
{
    public class StaticLoginCredentialProvider : IUsernamePasswordProvider
    {
        public StaticLoginCredentials LoginCredentials { get; }

        public StaticLoginCredentialProvider(string username, string password)
        {
            this.LoginCredentials = new StaticLoginCredentials(username, password);
        }

        public bool TryGetLoginCredentials(out IUserNamePassword result)
        {
            result = this.LoginCredentials;
            return true;
        }
    }
}

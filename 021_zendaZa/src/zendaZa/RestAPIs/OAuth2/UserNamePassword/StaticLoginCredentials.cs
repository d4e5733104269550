/*
 * Holds an immutable username and password pair; the constructor throws ArgumentNullException when
 * either is null, though empty strings are accepted.
 */
namespace zendaZa.RestAPIs.OAuth2.UserNamePassword
{
    using System;

    public class StaticLoginCredentials : IUserNamePassword
    {
        // Properties

        public string Username { get; }

        public string Password { get; }



        // Constructor

        public StaticLoginCredentials(string username, string password)
        {
            this.Username = username ?? throw new ArgumentNullException(nameof(username));
            this.Password = password ?? throw new ArgumentNullException(nameof(password));
        }
    }
}

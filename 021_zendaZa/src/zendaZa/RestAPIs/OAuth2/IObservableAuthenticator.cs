/*
 * Extends RestSharp's IAuthenticator with login lifecycle events: logging in, logged in, logged
 * out and login failed.
 */
using System;
using RestSharp.Authenticators;

namespace zendaZa.RestAPIs.OAuth2
{
    public interface IObservableAuthenticator : IAuthenticator
    {
        event EventHandler LoggingIn;
        event EventHandler<LoggedInEventArgs> LoggedIn;
        event EventHandler<LoggedOutEventArgs> LoggedOut;
        event EventHandler LoginFailed;
    }

    public interface IInterceptableAuthenticator<TIntercept> : IObservableAuthenticator
    {
        /// <summary>
        /// Adds an event before login whose arguments carry typed TIntercept data.
        /// </summary>
        event EventHandler<BeforeLogInEventArgs<TIntercept>> BeforeLogin;
    }
}

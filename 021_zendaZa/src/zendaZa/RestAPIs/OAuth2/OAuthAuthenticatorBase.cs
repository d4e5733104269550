/*
 * Provides the shared base for OAuth2 authenticators that plug into RestSharp and report their
 * login state through four events, plus the event-argument types those events and a pre-login hook
 * use. Subclasses raise the events through the protected Raise methods, hold the active token in
 * CurrentToken and persist it through the token cache passed to the constructor. Static helpers
 * build a random verifier and its SHA-256 code challenge in the PKCE style, and a Basic client
 * header. LogOut is the one public action; it clears the cache and the token before notifying
 * listeners.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using RestSharp;
using RestSharp.Authenticators;
using System.Text.RegularExpressions;
using zendaZa.RestAPIs.OAuth2.UserNamePassword;

namespace zendaZa.RestAPIs.OAuth2
{
    public sealed class LoggedInEventArgs : EventArgs
    {
        public LoggedInEventArgs(bool silent)
        {
            Silent = silent;
        }

        /// <summary>
        /// True when the login completed without user interaction, as chosen by whoever calls
        /// RaiseLoggedIn.
        /// </summary>
        public bool Silent { get; }
    }
    public sealed class LoggedOutEventArgs : EventArgs
    {
    }
    /// <summary>
    /// Lets a handler substitute the login value of type T; a consumer should read Login only when
    /// Redirected is true, since otherwise it holds default(T).
    /// </summary>
    public sealed class BeforeLogInEventArgs<T> : EventArgs
    {
        public BeforeLogInEventArgs()
        {
            Login = default;
        }
        public T Login { get; private set; }
        public bool Redirected { get; private set; }
        public void RedirectLogin(T redirect)
        {
            Login = redirect;
            Redirected = true;
        }
        /// <summary>
        /// Undoes a previous RedirectLogin, so the last handler to call either method decides the
        /// outcome.
        /// </summary>
        public void AbortRedirect()
        {
            Login = default;
            Redirected = false;
        }
    }
    public abstract class OAuthAuthenticatorBase : AuthenticatorBase, IObservableAuthenticator
    {
        private EventHandler _loggingInHandler;
        private EventHandler<LoggedInEventArgs> _loggedInHandler;
        private EventHandler<LoggedOutEventArgs> _loggedOutHandler;
        private EventHandler _loginFailedHandler;

        /// <summary>
        /// Shared with subclasses; LogOut relies on it being non-null.
        /// </summary>
        protected readonly TokenCacheHelper _tokenCache;
        
        /// <summary>
        /// Each accessor here and in the three events below uses a lock-free loop: it builds a new
        /// delegate from a snapshot and swaps it in only if the field still equals that snapshot,
        /// retrying otherwise, so concurrent add and remove calls never lose a subscriber.
        /// </summary>
        public event EventHandler LoggingIn
        {
            add
            {
                EventHandler eventHandler = _loggingInHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref _loggingInHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = _loggingInHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref _loggingInHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        public event EventHandler<LoggedInEventArgs> LoggedIn
        {
            add
            {
                EventHandler<LoggedInEventArgs> eventHandler = _loggedInHandler;
                EventHandler<LoggedInEventArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<LoggedInEventArgs> value2 = (EventHandler<LoggedInEventArgs>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref _loggedInHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<LoggedInEventArgs> eventHandler = _loggedInHandler;
                EventHandler<LoggedInEventArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<LoggedInEventArgs> value2 = (EventHandler<LoggedInEventArgs>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref _loggedInHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        public event EventHandler<LoggedOutEventArgs> LoggedOut
        {
            add
            {
                EventHandler<LoggedOutEventArgs> eventHandler = _loggedOutHandler;
                EventHandler<LoggedOutEventArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<LoggedOutEventArgs> value2 = (EventHandler<LoggedOutEventArgs>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref _loggedOutHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<LoggedOutEventArgs> eventHandler = _loggedOutHandler;
                EventHandler<LoggedOutEventArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<LoggedOutEventArgs> value2 = (EventHandler<LoggedOutEventArgs>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref _loggedOutHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        public event EventHandler LoginFailed
        {
            add
            {
                EventHandler eventHandler = _loginFailedHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref _loginFailedHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = _loginFailedHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref _loginFailedHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Null until a subclass assigns a token and again after LogOut.
        /// </summary>
        public ApiToken CurrentToken { get; protected set; }

        /// <summary>
        /// The token string goes to RestSharp's AuthenticatorBase; the cache is kept for subclasses
        /// and LogOut.
        /// </summary>
        protected OAuthAuthenticatorBase(string token, TokenCacheHelper tokenCache) : base(token) 
        {
            _tokenCache = tokenCache;
        }

        /// <summary>
        /// Builds a 128-character string from a 62-character alphanumeric set, drawing each
        /// character from four cryptographically random bytes read as an unsigned integer modulo
        /// 62.
        /// </summary>
        protected static string CreateVerifier()
        {
            var length = 128;
            var chars = "qwertyuiopasdfghjklzxcvbnm1234567890QWERTYUIOPLKJHGFDSAZXCVBNM";
            var result = new char[length];
            using (var random = RandomNumberGenerator.Create())
            {
                var buffer = new byte[4];
                for (int i = 0; i < result.Length; i++)
                {
                    random.GetBytes(buffer);
                    result[i] = chars[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)chars.Length)];
                }
            }
            return new string(result);
        }

        protected static string ToHTTPBase64String(byte[] bytes)
        {
            // Converts standard Base64 to the URL-safe form: '+' becomes '-', '/' becomes '_', and
            // trailing '=' padding is stripped, so "+/==" becomes "-_".
            return Regex.Replace(Regex.Replace(Regex.Replace(Convert.ToBase64String(bytes), "\\+", "-"), "/", "_"), "=+$", "");
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the verifier with SHA-256; the 32-byte hash encodes to 44
        /// Base64 characters with one '=' pad, leaving 43 characters after ToHTTPBase64String.
        /// </summary>
        protected static string CreateCodeChallenge(string verifier)
        {
            byte[] hash;
            using (var sha256 = SHA256.Create())
            {
                hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(verifier));
            }
            return ToHTTPBase64String(hash);
        }

        protected void RaiseLoggingIn()
        {
            // Copying the handler to a local before invoking means a concurrent unsubscribe cannot
            // null the field between the null check and the call; the other Raise methods use the
            // same pattern.
            var _ = _loggingInHandler;
            _?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A new LoggedInEventArgs is created per raise, so handlers all see the same Silent value.
        /// </summary>
        protected void RaiseLoggedIn(bool silent)
        {
            var _ = _loggedInHandler;
            _?.Invoke(this, new LoggedInEventArgs(silent));
        }

        protected void RaiseLoggedOut()
        {
            var _ = _loggedOutHandler;
            _?.Invoke(this, new LoggedOutEventArgs());
        }

        protected void RaiseLogginFailed()
        {
            var _ = _loginFailedHandler;
            _?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Joins id and secret with a colon and Base64-encodes the UTF-8 bytes; for id "a" and
        /// secret "b" the result is "Basic YTpi".
        /// </summary>
        protected string GetBasicClientAuthentication(string id, string secret)
        {
            return "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(id + ":" + secret)) + "";
        }

        /// <summary>
        /// The cache is deleted and CurrentToken cleared before LoggedOut fires, so handlers
        /// already observe the logged-out state.
        /// </summary>
        public void LogOut()
        {
            _tokenCache.DeleteRaw();
            CurrentToken = null;
            RaiseLoggedOut();
        }
    }
}

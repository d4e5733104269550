/*
 * Implements the OAuth 2.0 password grant as an authenticator nested inside an abstract API base
 * class. When a request needs authentication, GetAuthenticationParameter calls LogInAsync.
 * LogInAsync first tries a silent login: it reuses CurrentToken or the token from the cache, and
 * refreshes it when ten seconds or less remain. If that fails, it asks for credentials and
 * exchanges them at TokenEndpoint. Each parsed token response is serialized to JSON and written to
 * the API's TokenCache. The token LogInAsync accepts becomes CurrentToken. The outer constructor
 * passes itself as the api, so endpoint, client id, client secret and parsing all come from the
 * outer instance.
 */
using Microsoft.Identity.Client;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Threading.Tasks;

namespace zendaZa.RestAPIs.OAuth2.UserNamePassword
{
    public abstract class OAuthUsernamePassword : OAuth2Api<OAuthUsernamePassword.UsernamePasswordAuthenticator>
    {
        public sealed class UsernamePasswordAuthenticator : OAuthAuthenticatorBase, IInterceptableAuthenticator<IUsernamePasswordProvider>
        {
            // Constants

            private const string KEY_USERNAME = "username";

            private const string KEY_PASSWORD = "password";

            /// <summary>
            /// The standard OAuth 2.0 grant_type value for exchanging a resource owner's username
            /// and password.
            /// </summary>
            private const string VALUE_GRANT_TYPE_USERNAME_PASSWORD = "password";


            // Events

            public event EventHandler<BeforeLogInEventArgs<IUsernamePasswordProvider>> BeforeLogin;


            // Fields

            private readonly IUsernamePasswordProvider _usernamePasswordProvider;

            /// <summary>
            /// The outer API instance that created this authenticator; it supplies TokenEndpoint,
            /// ClientID, ClientSecret, TryParseContent and the TokenCache that is also handed to
            /// the base.
            /// </summary>
            private readonly OAuthUsernamePassword _api;


            // Properties

            public bool IsLoggedIn => this.CurrentToken != null;


            // Constructor

            public UsernamePasswordAuthenticator(IUsernamePasswordProvider usernamePasswordProvider, OAuthUsernamePassword api)
                : base(string.Empty, api.TokenCache)
            {
                this._usernamePasswordProvider = usernamePasswordProvider ?? throw new ArgumentNullException(nameof(usernamePasswordProvider));
                this._api = api ?? throw new ArgumentNullException(nameof(api));
            }


            // Methods

            protected override async ValueTask<Parameter> GetAuthenticationParameter(string accessToken)
            {
                // LogInAsync reuses an unexpired token or refreshes it, so most calls here make no
                // request to the token endpoint.
                var isSuccessfulAuthentication = await this.LogInAsync();
                if (isSuccessfulAuthentication)
                {
                    // The header value is the access token LogInAsync has just stored in
                    // CurrentToken.
                    return new HeaderParameter(KnownHeaders.Authorization, this.CurrentToken.AccessToken);
                }
                else
                {
                    throw new AuthenticationException("Failed log in");
                }
            }

            /// <summary>
            /// Returns (false, default) and raises the login-failed event when the response is
            /// unsuccessful or cannot be parsed; exceptions from the HTTP call propagate to the
            /// caller.
            /// </summary>
            private async Task<(bool isSuccess, ApiToken newApiToken)> AcquireTokenByCredentialsAsync(string username, string password)
            {
                //1. Build & Send OAuth 2.0 access token request with username & password
                var tokenRequest = new RestRequest(this._api.TokenEndpoint, Method.Post) { AlwaysMultipartFormData = true }
                    .AddHeader("client_id", string.Empty)
                    .AddParameter("grant_type", VALUE_GRANT_TYPE_USERNAME_PASSWORD, ParameterType.GetOrPost)
                    .AddParameter("client_id", this._api.ClientID, ParameterType.GetOrPost)
                    .AddParameter("client_secret", this._api.ClientSecret, ParameterType.GetOrPost)
                    .AddParameter("username", username, ParameterType.GetOrPost)
                    .AddParameter("password", password, ParameterType.GetOrPost);

                try
                {
                    // The client has no base address, so TokenEndpoint is used as the whole
                    // request URL; a new client is created and disposed for each token call.
                    using (var tokenClient = new RestClient())
                    {
                        var tokenResponse = await tokenClient.ExecuteAsync(tokenRequest);
                        // IsSuccessful is false for non-success status codes and for transport
                        // errors alike.
                        if (tokenResponse.IsSuccessful == false)
                        {
                            this.RaiseLogginFailed();
                            return (false, default);
                        }

                        //2. Put oauth response json to data object
                        if (this._api.TryParseContent(tokenResponse.Content, out ApiToken newApiToken) == false)
                        {
                            this.RaiseLogginFailed();
                            return (false, default);
                        }

                        //3. Write new token to cache
                        this._api.TokenCache.WriteRaw(JsonConvert.SerializeObject(newApiToken));
                        // The token is cached before it is returned, so a later silent login that
                        // starts with no CurrentToken can read it back through
                        // TryAcquireTokenFromCache.
                        return (true, newApiToken);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }

            /// <summary>
            /// Follows the same request, parse and cache steps as the credential exchange, but with
            /// the refresh_token grant. On failure it returns (false, default) without raising the
            /// login-failed event. A null token returns at once without sending a request.
            /// </summary>
            public async Task<(bool isSuccess, ApiToken newApiToken)> RefreshTokenAsync(ApiToken currentToken)
            {
                if (currentToken is null)
                {
                    return (false, default);
                }

                //1. Build & Send OAuth 2.0 access token request with refresh token
                var tokenRequest = new RestRequest(this._api.TokenEndpoint, Method.Post) { AlwaysMultipartFormData = true }
                    .AddHeader("client_id", string.Empty)
                    .AddParameter("grant_type", "refresh_token", ParameterType.GetOrPost)
                    .AddParameter("client_id", this._api.ClientID, ParameterType.GetOrPost)
                    .AddParameter("client_secret", this._api.ClientSecret, ParameterType.GetOrPost)
                    .AddParameter("refresh_token", currentToken.RefreshToken, ParameterType.GetOrPost);

                try
                {
                    using (var tokenClient = new RestClient())
                    {
                        var tokenResponse = await tokenClient.ExecuteAsync(tokenRequest);
                        if (tokenResponse.IsSuccessful == false)
                        {
                            return (false, default);
                        }

                        //2. Put oauth response json to data object
                        if (this._api.TryParseContent(tokenResponse.Content, out ApiToken newApiToken) == false)
                        {
                            return (false, default);
                        }

                        //3. Write new token to cache
                        this._api.TokenCache.WriteRaw(JsonConvert.SerializeObject(newApiToken));
                        return (true, newApiToken);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }

            /// <summary>
            /// Returns false when there is no token, either held or cached, or when the refresh
            /// fails. LogInAsync then falls back to asking for credentials.
            /// </summary>
            private async Task<(bool isSuccess, ApiToken newApiToken)> LoginSilentAsync(ApiToken currentToken)
            {
                this.RaiseLoggingIn();
                if (currentToken == null)
                {
                    if (this.TryAcquireTokenFromCache(out currentToken) == false)
                    {
                        return (false, null);
                    }
                }

                //1. Check expiration of access token, if access token is not expired then continue
                if (currentToken.ExpiresIn > TimeSpan.FromSeconds(10))
                {
                    // Reached only when ExpiresIn exceeds ten seconds. For example, a token with
                    // 11 s left is reused as is, while one with exactly 10 s goes to refresh, so a
                    // token isn't sent just before it expires.
                    this.RaiseLoggedIn(silent: true);
                    return (true, currentToken);
                }

                //2. If access token is expired then request token with refresh_token and then continue
                var response = await this.RefreshTokenAsync(currentToken);
                // The refresh result is passed through unchanged; no logged-in event is raised on
                // this path.
                return response;
            }

            /// <summary>
            /// Either returns true with CurrentToken set, or throws AuthenticationException when no
            /// credentials are available or the credential exchange fails.
            /// </summary>
            public async Task<bool> LogInAsync()
            {
                //1. Check whether current client was logged in (has tokens for authorization)
                this.RaiseLoggingIn();
                // CurrentToken is null before the first login, which makes LoginSilentAsync look
                // in the token cache.
                var response = await this.LoginSilentAsync(this.CurrentToken);
                if (response.isSuccess)
                {
                    this.CurrentToken = response.newApiToken;
                    return true;
                }
                else if (!(response = await this.AcquireTokenInteractive()).isSuccess)
                {
                    // Reached when the provider returns no credentials, or when the token endpoint
                    // rejects them or returns an unparsable response.
                    throw new AuthenticationException("Authentication is canceled");
                }
                else
                {
                    this.CurrentToken = response.newApiToken;
                    return true;
                }
            }

            /// <summary>
            /// Returns false when the cache has no token file or its contents cannot be parsed into
            /// an ApiToken.
            /// </summary>
            private bool TryAcquireTokenFromCache(out ApiToken token)
            {
                token = null;

                // 1. check whether cache is empty
                if (this._api.TokenCache.HasTokenFile == false)
                {
                    return false;
                }


                // 2. check whether object is parsable
                if (this._api.TryParseContent(this._api.TokenCache.ReadRaw(), out token) == false)
                {
                    return false;
                }

                return true;
            }

            private bool TryGetLoginCredentials(out IUserNamePassword loginCredentials)
            {
                var cargs = new BeforeLogInEventArgs<IUsernamePasswordProvider>();
                // A BeforeLogin handler can set Redirected and Login so that credentials come from
                // another provider for this attempt only.
                this.BeforeLogin?.Invoke(this, cargs);
                if (cargs.Redirected)
                {
                    return cargs.Login.TryGetLoginCredentials(out loginCredentials);
                }

                // Without a redirect, the provider passed to the constructor is used.
                return this._usernamePasswordProvider.TryGetLoginCredentials(out loginCredentials);
            }

            private async Task<(bool isSuccess, ApiToken apiToken)> AcquireTokenInteractive()
            {
                if (!this.TryGetLoginCredentials(out var loginCredentials))
                {
                    return (false, null);
                }

                // The username and password are used only for this token request; only the
                // resulting token is kept.
                var callResult = await this.AcquireTokenByCredentialsAsync(loginCredentials.Username, loginCredentials.Password);
                return callResult;
            }
        }


        // Properties

        protected virtual string TokenEndpoint => this.ApiBase + "/connect/token";


        // Constructor

        public OAuthUsernamePassword(IUsernamePasswordProvider usernamePasswordProvider)
        {
            // Checked here so a null provider fails before the authenticator is created.
            if (usernamePasswordProvider == null)
            {
                throw new ArgumentNullException(nameof(usernamePasswordProvider));
            }

            // Passing this links the authenticator to the outer API; the authenticator reads the
            // endpoint, client settings and cache from it at login time.
            this.Authenticator = new UsernamePasswordAuthenticator(usernamePasswordProvider, this);
        }


        // Methods

        protected override void Log(LogLevel level, string message, bool containsPii)
        {
            // Each log entry goes to standard output as the level followed by the message.
            Console.WriteLine($"{level} {message}");
        }
    }
}

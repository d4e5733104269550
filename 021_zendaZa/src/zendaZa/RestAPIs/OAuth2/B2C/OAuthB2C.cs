/*
 * Sets up a Microsoft Identity (MSAL) public client against an Azure AD B2C authority, and
 * supplies a RestSharp authenticator that adds an Authorization header to requests and signs in
 * when it holds no token. The authority strings are built from the tenant name plus fixed text
 * pieces, and InitializeClient must run before the authenticator touches PublicClientApp. On login
 * the authenticator first tries a silent token from the cache and falls back to an interactive
 * prompt parented to a window handle. On one particular MSAL error it retries interactively
 * against the reset-password authority. Subscribers follow each stage through events, and
 * LogOutAsync clears the token and removes every cached account.
 */
using Clipboard = System.Windows.Forms.Clipboard;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Desktop;

namespace zendaZa.RestAPIs.OAuth2.B2C
{
	/// <summary>
	/// Subclasses supply the client name, tenant, redirect URI and scopes, while this class derives
	/// the authority URLs and holds the MSAL client that its nested authenticator reads through its
	/// api reference.
	/// </summary>
	public abstract class OAuthB2C : OAuth2Api<OAuthB2C.B2CAuthenticator>
	{
		/// <summary>
		/// Name of the client application registered in Azure B2C
		/// </summary>
		
		public abstract string ClientName { get; }
		
		/// <summary>
		/// The authority properties below append their own suffixes and do not read these policy
		/// constants.
		/// </summary>
		public const string PolicySignUpSignIn = "b2c_1_susi";

		
		public const string PolicyEditProfile = "b2c_1_edit_profile";

		
		public const string PolicyResetPassword = "b2c_1_reset";

		
		public const string POLICY_SIGNIN = "b2c_1a_signin";

		/// <summary>
		/// Tennant ID of Azure B2C instance
		/// </summary>
		
		protected abstract string TennantId { get; }
		/// <summary>
		/// Tennant Name of Azure B2C instance
		/// </summary>
		
		protected abstract string TenantName { get; }
		
		public OAuthB2C()
		{
		}

		/// <summary>
		/// Tenant and AzureAdB2CHostname each append a fixed suffix to TenantName. AuthorityBase
		/// joins a prefix, the hostname, the tenant and a trailing piece, and every policy
		/// authority appends its own segment to that base, so overriding AuthorityBase changes all
		/// four.
		/// </summary>
		protected string Tenant { get { return TenantName + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(185613); } }
		protected string AzureAdB2CHostname { get { return TenantName + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(185646); } }
		protected virtual string AuthorityBase => A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(184729) + AzureAdB2CHostname + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(185673) + Tenant + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(25659);
		public virtual string AuthoritySignUpSignIn => AuthorityBase + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(185684);
		public virtual string AuthorityEditProfile => AuthorityBase + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(185705);
		public virtual string AuthorityResetPassword => AuthorityBase + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(185742);
		/// <summary>
		/// Unlike the other three authorities this one is not virtual, and InitializeClient builds
		/// the client with it.
		/// </summary>
		public string AuthoritySignIn => AuthorityBase + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(185765);
		public abstract string RedirectUri { get; }
		public abstract string[] ApiScopes { get; }

		/// <summary>
		/// Only InitializeClient sets this, so it stays null until then and any login or logout
		/// call made earlier would dereference null.
		/// </summary>
		public IPublicClientApplication PublicClientApp { get; private set; }

		/// <summary>
		/// The token cache is bound after Build because UserTokenCache exists only on the built
		/// client; ClientID and TokenCache are members of the base type.
		/// </summary>
		protected void InitializeClient()
		{
			PublicClientApp = PublicClientApplicationBuilder.Create(ClientID)
				.WithB2CAuthority(AuthoritySignIn)
				.WithRedirectUri(RedirectUri)
				.WithLogging(Log, LogLevel.Info, false)
				.WithDesktopFeatures()
				.Build();

			TokenCache.Bind(PublicClientApp.UserTokenCache);
		}

		/// <summary>
		/// Receives MSAL log callbacks at Info level and above; the client was built with PII
		/// logging turned off. The format takes the level, the message and a newline.
		/// </summary>
		protected override void Log(LogLevel level, string message, bool containsPii)
		{
			var stamp = string.Format(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(185792), level, message, Environment.NewLine);
		}

		/// <summary>
		/// Passing string.Empty to the base starts the authenticator with an empty Token, so the
		/// first request it handles triggers a login.
		/// </summary>
		public class B2CAuthenticator : AuthenticatorBase, IInterceptableAuthenticator<IntPtr>, IObservableAuthenticator
		{
			#region IObservableAuthenticator Implementation
			/// <summary>
			/// Each event below has its own private backing delegate, and add and remove swap that
			/// field with a compare-exchange loop instead of a lock.
			/// </summary>
			private EventHandler _loggingIn;
			private EventHandler _loggingInInteractively;
			private EventHandler<LoggedInEventArgs> _loggedIn;
			private EventHandler<LoggedOutEventArgs> _loggedOut;

			public event EventHandler LoggingIn
			{
				add
				{
					var current = _loggingIn;
					// If another thread changed the field between the read and the exchange,
					// CompareExchange returns that newer value and the loop retries on top of it.
					// Delegate.Combine with a null first operand returns the handler itself, so
					// the first subscription also works.
					while (true)
					{
						var previous = current;
						var updated = (EventHandler)Delegate.Combine(previous, value);
						current = Interlocked.CompareExchange(ref _loggingIn, updated, previous);
						if (ReferenceEquals(current, previous))
						{
							break;
						}
					}
				}

				remove
				{
					var current = _loggingIn;
					while (true)
					{
						var previous = current;
						// Delegate.Remove returns the list unchanged when the handler is absent,
						// and returns null when the last handler is removed.
						var updated = (EventHandler)Delegate.Remove(previous, value);
						current = Interlocked.CompareExchange(ref _loggingIn, updated, previous);
						if (ReferenceEquals(current, previous))
						{
							break;
						}
					}
				}
			}

			public event EventHandler LoggingInInteractively
			{
				add
				{
					var current = _loggingInInteractively;
					while (true)
					{
						var previous = current;
						var updated = (EventHandler)Delegate.Combine(previous, value);
						current = Interlocked.CompareExchange(ref _loggingInInteractively, updated, previous);
						if (ReferenceEquals(current, previous))
						{
							break;
						}
					}
				}

				remove
				{
					var current = _loggingInInteractively;
					while (true)
					{
						var previous = current;
						var updated = (EventHandler)Delegate.Remove(previous, value);
						current = Interlocked.CompareExchange(ref _loggingInInteractively, updated, previous);
						if (ReferenceEquals(current, previous))
						{
							break;
						}
					}
				}
			}

			public event EventHandler<LoggedInEventArgs> LoggedIn
			{
				add
				{
					var current = _loggedIn;
					while (true)
					{
						var previous = current;
						var updated = (EventHandler<LoggedInEventArgs>)Delegate.Combine(previous, value);
						current = Interlocked.CompareExchange(ref _loggedIn, updated, previous);
						if (ReferenceEquals(current, previous))
						{
							break;
						}
					}
				}

				remove
				{
					var current = _loggedIn;
					while (true)
					{
						var previous = current;
						var updated = (EventHandler<LoggedInEventArgs>)Delegate.Remove(previous, value);
						current = Interlocked.CompareExchange(ref _loggedIn, updated, previous);
						if (ReferenceEquals(current, previous))
						{
							break;
						}
					}
				}
			}

			public event EventHandler<LoggedOutEventArgs> LoggedOut
			{
				add
				{
					var current = _loggedOut;
					while (true)
					{
						var previous = current;
						var updated = (EventHandler<LoggedOutEventArgs>)Delegate.Combine(previous, value);
						current = Interlocked.CompareExchange(ref _loggedOut, updated, previous);
						if (ReferenceEquals(current, previous))
						{
							break;
						}
					}
				}

				remove
				{
					var current = _loggedOut;
					while (true)
					{
						var previous = current;
						var updated = (EventHandler<LoggedOutEventArgs>)Delegate.Remove(previous, value);
						current = Interlocked.CompareExchange(ref _loggedOut, updated, previous);
						if (ReferenceEquals(current, previous))
						{
							break;
						}
					}
				}
			}

			/// <summary>
			/// BeforeLogin lets a subscriber replace the window handle that parents the interactive
			/// prompt.
			/// </summary>
			private EventHandler<BeforeLogInEventArgs<IntPtr>> _beforeLogin;

			public event EventHandler<BeforeLogInEventArgs<IntPtr>> BeforeLogin
			{
				add
				{
					var current = _beforeLogin;
					while (true)
					{
						var previous = current;
						var updated = (EventHandler<BeforeLogInEventArgs<IntPtr>>)Delegate.Combine(previous, value);
						current = Interlocked.CompareExchange(ref _beforeLogin, updated, previous);
						if (ReferenceEquals(current, previous))
						{
							break;
						}
					}
				}

				remove
				{
					var current = _beforeLogin;
					while (true)
					{
						var previous = current;
						var updated = (EventHandler<BeforeLogInEventArgs<IntPtr>>)Delegate.Remove(previous, value);
						current = Interlocked.CompareExchange(ref _beforeLogin, updated, previous);
						if (ReferenceEquals(current, previous))
						{
							break;
						}
					}
				}
			}

			private EventHandler _loginFailed;

			public event EventHandler LoginFailed
			{
				add
				{
					var current = _loginFailed;
					while (true)
					{
						var previous = current;
						var updated = (EventHandler)Delegate.Combine(previous, value);
						current = Interlocked.CompareExchange(ref _loginFailed, updated, previous);
						if (ReferenceEquals(current, previous))
						{
							break;
						}
					}
				}

				remove
				{
					var current = _loginFailed;
					while (true)
					{
						var previous = current;
						var updated = (EventHandler)Delegate.Remove(previous, value);
						current = Interlocked.CompareExchange(ref _loginFailed, updated, previous);
						if (ReferenceEquals(current, previous))
						{
							break;
						}
					}
				}
			}
			#endregion


			/// <summary>
			/// The resolver is called only when no BeforeLogin handler redirects the login.
			/// </summary>
			private readonly Func<IntPtr> _uiHandleResolver;
			private readonly OAuthB2C _api;

			public B2CAuthenticator(Func<IntPtr> uiHandleResolver, OAuthB2C api) : base(string.Empty)
			{
				_uiHandleResolver = uiHandleResolver;
				_api = api;
			}


			/// <summary>
			/// Each call raises BeforeLogin with fresh args. If any handler sets Redirected, its
			/// Login handle is returned; otherwise the resolver supplies the handle.
			/// </summary>
			protected virtual IntPtr GetUiPtr()
			{
				var args = new BeforeLogInEventArgs<IntPtr>();
				_beforeLogin?.Invoke(this, args);
				return args.Redirected ? args.Login : _uiHandleResolver();
			}

			/// <summary>
			/// Token is the cached header value. While it is null or whitespace, a login runs and
			/// the token type and access token are joined with a space, for example "Bearer abc".
			/// Once set, the value is reused for every request, and in this class only LogOutAsync
			/// clears it. A failed login throws with a prefix followed by the result message.
			/// </summary>
			protected override async ValueTask<Parameter> GetAuthenticationParameter(string accessToken)
			{
				// Attempt Silent First, if fails, then just proceed normally
				if (string.IsNullOrWhiteSpace(Token))
				{
					var ptr = GetUiPtr();
					(bool result, AuthenticationResult authResult, string resultMessage) = await TryLogInAsync(ptr);
					if (!result)
						throw new Exception($"{A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(228835)}{resultMessage}");

					Token = $"{authResult.TokenType} {authResult.AccessToken}";
				}

				return new HeaderParameter(KnownHeaders.Authorization, Token);
			}

			/// <summary>
			/// Returns a success flag, the result and an error text. A successful prompt gives
			/// (true, result, null), and each failure gives (false, null, formatted message) with
			/// the exception text after a newline.
			/// </summary>
			private async Task<(bool booleanResult, AuthenticationResult authResult, string resultMessage)> TryAcquireTokenInteractiveAsync(IntPtr uiHandle)
			{
				try
				{
					AuthenticationResult result = await _api.PublicClientApp.AcquireTokenInteractive(_api.ApiScopes)
						.WithParentActivityOrWindow(uiHandle)
						.ExecuteAsync();

					return (true, result, null);
				}
				catch (MsalException ex)
				{
					// When the MSAL message contains a specific fragment, a second interactive
					// attempt runs against the reset-password authority and forces account
					// selection. That attempt's outcome, success or failure, is what this method
					// returns.
					if (ex.Message.Contains(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(228941)))
					{
						try
						{
							AuthenticationResult result = await _api.PublicClientApp.AcquireTokenInteractive(_api.ApiScopes)
								.WithParentActivityOrWindow(uiHandle).WithPrompt(Prompt.SelectAccount)
								.WithB2CAuthority(_api.AuthorityResetPassword).ExecuteAsync();

							return (true, result, null);
						}
						catch (Exception ex2)
						{
							var exceptionInfo = string.Format(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(228884), Environment.NewLine, ex2);

							return (false, null, exceptionInfo);
						}
					}

					{
						var exceptionInfo = string.Format(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(228884), Environment.NewLine, ex);

						return (false, null, exceptionInfo);
					}
				}
				catch (Exception ex)
				{
					var exceptionInfo = string.Format(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(228884), Environment.NewLine, ex);

					return (false, null, exceptionInfo);
				}
			}

			/// <summary>
			/// Reads the cached accounts filtered by an identifier and tries the first one. If none
			/// exist, FirstOrDefault yields null and MSAL is expected to raise
			/// MsalUiRequiredException, which becomes a false result. The account lookup sits
			/// outside the try, and only that exception type is caught, so other errors propagate
			/// to the caller.
			/// </summary>
			private async Task<(bool booleanResult, AuthenticationResult authResult, string resultMessage)> TryAcquireTokenSilentAsync()
			{
				var accounts = await _api.PublicClientApp.GetAccountsAsync(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(185765));
				try
				{
					AuthenticationResult result = await _api.PublicClientApp
						.AcquireTokenSilent(_api.ApiScopes, accounts.FirstOrDefault())
						.ExecuteAsync();

					return (true, result, null);
				}
				catch (MsalUiRequiredException ex)
				{
					//This is normal if the user hasn't yet signed in before or if the password was reset
					return (false, null, ex.ToString());
				}
			}

			/// <summary>
			/// Event order: LoggingIn always fires first. A silent success then raises
			/// LoggedIn(true). Otherwise LoggingInInteractively fires, followed by LoggedIn(false)
			/// on success or LoginFailed on failure. The silent path does not use uiHandle.
			/// </summary>
			private async Task<(bool result, AuthenticationResult authResult, string resultMessage)> TryLogInAsync(IntPtr uiHandle)
			{
				_loggingIn?.Invoke(this, EventArgs.Empty);
				var silentLogin = await TryAcquireTokenSilentAsync();
				if (silentLogin.booleanResult)
				{
					_loggedIn?.Invoke(this, new LoggedInEventArgs(true));
					return silentLogin;
				}

				_loggingInInteractively?.Invoke(this, EventArgs.Empty);
				var interactiveLogin = await TryAcquireTokenInteractiveAsync(uiHandle);

				if (interactiveLogin.booleanResult)
				{
					_loggedIn?.Invoke(this, new LoggedInEventArgs(false));
				}
				else
				{
					_loginFailed?.Invoke(this, EventArgs.Empty);
				}

				return interactiveLogin;
			}

			/// <summary>
			/// Resolves the handle through GetUiPtr, so BeforeLogin fires here as well. This
			/// overload does not store the result in Token.
			/// </summary>
			public async Task<(bool result, AuthenticationResult authResult, string resultMessage)> TryLogInAsync()
			{
				return await TryLogInAsync(GetUiPtr());
			}

			/// <summary>
			/// Token is cleared before any account is removed, so the next request signs in again
			/// even if removal fails. The loop removes the first account and rereads the list until
			/// it is empty. Any exception during removal returns false, but the initial account
			/// read sits outside the try and can still throw.
			/// </summary>
			public async Task<bool> LogOutAsync()
			{
				Token = string.Empty;
				var accounts = await _api.PublicClientApp.GetAccountsAsync();
				try
				{
					while (accounts.Any())
					{
						await _api.PublicClientApp.RemoveAsync(accounts.FirstOrDefault());
						accounts = await _api.PublicClientApp.GetAccountsAsync();
					}

					return true;
				}
				catch
				{
					return false;
				}
			}

		}

	}
}

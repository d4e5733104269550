/*
 * Stores one token file per Windows account and token name, used as MSAL's persistent cache or for
 * raw text. Every write is encrypted and every read decrypted with Windows DPAPI in CurrentUser
 * scope, so only the same account can read it back. Bind hooks the before and after access
 * callbacks into an MSAL ITokenCache. File access is serialized by one lock per instance.
 */
using System;
using System.IO;
using System.Text;
using System.Security;
using System.Security.Cryptography;
using System.Security.Principal;
using Microsoft.Identity.Client;

namespace zendaZa.RestAPIs.OAuth2
{
	public class TokenCacheHelper
	{
		private readonly object _fileLock = new object( );
		public TokenCacheHelper( string tokenName )
		{
			if( string.IsNullOrEmpty( tokenName ) )
				throw new ArgumentException( );
			TokenName = tokenName;
			// Creates the folder under the roaming application-data directory if missing and keeps
			// its full path.
			TokenPath = Directory.CreateDirectory( Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), "GARVOTOR-OAuth2" ) ).FullName;
		}

		public TokenCacheHelper( string path, string name )
		{
			if( string.IsNullOrEmpty( path ) )
				throw new ArgumentException( );
			if( string.IsNullOrEmpty( name ) )
				throw new ArgumentException( );
			TokenPath = path;
			TokenName = name;
		}

		public string TokenName { get; }
		public string TokenPath { get; }

		/// <summary>
		/// The path to the token cache
		/// </summary>
		public string CacheFilePath
		{
			get
			{
				return TokenName == null ? null : Path.Combine( TokenPath, $"{WindowsIdentity.GetCurrent( ).Name.Replace( '\\', '-' )}.{TokenName}.json" );
			}
		}

		public bool HasTokenFile
		{
			get
			{
				lock( _fileLock )
				{
					return File.Exists( CacheFilePath );
				}
			}
		}

		public void BeforeAccessNotification( TokenCacheNotificationArgs args )
		{
			lock( _fileLock )
			{
				// With no file yet, null is handed to MSAL instead of cache bytes.
				args.TokenCache.DeserializeMsalV3( File.Exists( CacheFilePath )
						? ProtectedData.Unprotect( File.ReadAllBytes( CacheFilePath ), null, DataProtectionScope.CurrentUser )
						: null );
			}
		}

		public void AfterAccessNotification( TokenCacheNotificationArgs args )
		{
			// if the access operation resulted in a cache update
			if( args.HasStateChanged )
			{
				lock( _fileLock )
				{
					// reflect changes in the persistent store
					File.WriteAllBytes( CacheFilePath,
							ProtectedData.Protect( args.TokenCache.SerializeMsalV3( ), null, DataProtectionScope.CurrentUser ) );
				}
			}
		}

		/// <summary>
		/// Must be called on MSAL's token cache; otherwise MSAL operations never read or write this
		/// file.
		/// </summary>
		internal void Bind( ITokenCache tokenCache )
		{
			// Bind cache events to this file stream
			tokenCache.SetBeforeAccess( BeforeAccessNotification );
			tokenCache.SetAfterAccess( AfterAccessNotification );
		}

		/// <summary>
		/// Uses the same file as the MSAL cache, so raw text replaces any serialized cache; text is
		/// ASCII-encoded, so other characters are not preserved.
		/// </summary>
		public void WriteRaw( string @string )
		{
			var bytes = Encoding.ASCII.GetBytes( @string );

			lock( _fileLock )
			{
				File.WriteAllBytes( CacheFilePath,
						ProtectedData.Protect( bytes, null, DataProtectionScope.CurrentUser ) );
			}
		}

		public string ReadRaw( )
		{
			lock( _fileLock )
			{
				return File.Exists( CacheFilePath )
						? Encoding.ASCII.GetString(
								ProtectedData.Unprotect( File.ReadAllBytes( CacheFilePath ), null, DataProtectionScope.CurrentUser ) )
						: null;
			}
		}

		public void DeleteRaw( )
		{
			lock( _fileLock )
			{
				if( File.Exists( CacheFilePath ) )
					File.Delete( CacheFilePath );
			}
		}

		public bool GetTokenFileCreated( )
		{
			lock( _fileLock )
			{
				return File.Exists( CacheFilePath );
			}
		}
	}
}

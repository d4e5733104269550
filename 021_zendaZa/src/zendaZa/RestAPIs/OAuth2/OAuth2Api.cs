/*
 * Base class for OAuth2 REST clients. A subclass supplies credentials, base address, token name
 * and logging, and the constructor builds a token cache and a RestSharp client whose HTTP pipeline
 * reports send and receive progress through this class's events. Responses pass through
 * EvalResponse, which checks the HTTP status first and then deserializes the JSON body via
 * TryParseContent. The result is wrapped in an ApiResponse holding either a value or an error
 * kind, text and exception. Concurrent dictionaries track uploads by Guid and by file.
 */
using System;
using System.IO;
using System.Web;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Handlers;
using Microsoft.Identity.Client;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Concurrent;
using fennoNor.telnezo;

namespace zendaZa.RestAPIs.OAuth2
{
    public abstract class OAuth2Api< TAuthenticator > : IDisposable
      where TAuthenticator : class, IObservableAuthenticator
    {
      #region Constant Strings
      /// <summary>
      /// The KEY_ and VALUE_ constants below are OAuth2 form parameter names and HTTP header names
      /// and values, including S256 for PKCE code challenges.
      /// </summary>
      protected const string BOUNDARY = "boundary";

      protected const string KEY_GRANT_TYPE            = "grant_type";
      protected const string KEY_CLIENT_ID             = "client_id";
      protected const string KEY_CLIENT_SECRET         = "client_secret";
      protected const string KEY_REDIRECT_URI          = "redirect_uri";
      protected const string KEY_SCOPE                 = "scope";
      protected const string KEY_STATE                 = "state";
      protected const string KEY_CODE                  = "code";
      protected const string KEY_CODE_VERIFIER         = "code_verifier";
      protected const string KEY_CODE_CHALLENGE        = "code_challenge";
      protected const string KEY_CODE_CHALLENGE_METHOD = "code_challenge_method";
      protected const string KEY_REFRESH_TOKEN         = "refresh_token";
      protected const string KEY_AUTHORIZATION         = "Authorization";
      protected const string KEY_ACCEPT                = "Accept";
      protected const string KEY_CONTENT_TYPE          = "Content-Type";

      protected const string VALUE_CONTENT_TYPE_URL_ENCODED     = "application/x-www-form-urlencoded";
      protected const string VALUE_GRANT_TYPE_REFRESH_TOKEN     = "refresh_token";
      protected const string VALUE_GRANT_TYPE_AUTHORIZATION_CODE = "authorization_code";
      protected const string VALUE_CONTENT_TYPE_JSON            = "application/json";
      protected const string VALUE_CONTENT_TYPE_MULTIPART_FORM  = "multipart/form-data";
      protected const string VALUE_CODE_CHALLENGE_METHOD_SHA256 = "S256";
      #endregion

      #region Construction
      public abstract string ClientID               { get; }
      protected abstract string ClientSecret        { get; }
      protected abstract string ApiBase             { get; }
      protected abstract string TokenName           { get; }

      public OAuth2Api( )
      {
         // TokenName is an abstract member read here in the base constructor, before any derived
         // constructor body runs, so its override must not rely on fields the subclass sets there,
         // and it must be non-empty or TokenCacheHelper throws ArgumentException.
         TokenCache        = new TokenCacheHelper( TokenName );
         _activeUploads    = new ConcurrentDictionary<Guid,         FileInfo>( );
         _uploadProgress   = new ConcurrentDictionary<Guid,         int     >( );
         // FileInfoEquality keys files by full path, so two FileInfo objects for the same path
         // share one Guid entry.
         _fileIds          = new ConcurrentDictionary<FileInfo,     Guid    >( new FileInfoEquality( ) );
         ActiveUploads     = ConcurrentReadOnlyIndex.Create( _activeUploads  );
         UploadProgresses  = ConcurrentReadOnlyIndex.Create( _uploadProgress );
         FileIDs           = ConcurrentReadOnlyIndex.Create( _fileIds        );

         // Handler progress is forwarded to the virtual Raise methods, which subclasses may
         // override; by default each re-raises with this instance as sender.
         var progresshandler = new ProgressMessageHandler( new HttpClientHandler( ) );
         progresshandler.HttpSendProgress      += ( s, e ) => RaiseUploadProgress  ( s, e );
         progresshandler.HttpReceiveProgress   += ( s, e ) => RaiseDownloadProgress( s, e );
         
         // The HttpClient is told to dispose its handler chain, and the true flag passed to
         // RestClient lets it dispose the HttpClient, so Dispose releases the whole pipeline.
         RestClient  = new RestSharp.RestClient( new HttpClient( progresshandler, true ), true );
      }

      #endregion
      #region Events

      /// <summary>
      /// Raised for each request sent or received through RestClient, not per file; per-file
      /// progress uses FileUploadProgress.
      /// </summary>
      public virtual event EventHandler<HttpProgressEventArgs> UploadProgress;
      public virtual event EventHandler<HttpProgressEventArgs> DownloadProgress;

      #endregion
      #region Construction

      protected virtual string                                  TokenPath                     => TokenCache.TokenPath;
      /// <summary>
      /// Appends /api/v1 directly to ApiBase, so ApiBase is expected without a trailing slash.
      /// </summary>
      public    virtual string                                  ApiEndpoint                   => ApiBase + "/api/v1";

      protected                               TokenCacheHelper  TokenCache                    { get; }
      protected                               RestSharp.RestClient        RestClient                    { get; }
      /// <summary>
      /// The authenticator is stored on RestClient; the getter casts, so it returns null when none
      /// is set and throws InvalidCastException if RestClient holds an authenticator of another
      /// type.
      /// </summary>
      public                                  TAuthenticator    Authenticator                 { get => (TAuthenticator)RestClient.Authenticator; protected set => RestClient.Authenticator = value; }
      

      #endregion
      #region FileUploadDataa

      protected readonly   ConcurrentDictionary<Guid,     FileInfo>  _activeUploads;
      protected readonly   ConcurrentDictionary<Guid,     int     >  _uploadProgress;
      protected readonly   ConcurrentDictionary<FileInfo, Guid    >  _fileIds;
                           
      public    ConcurrentReadOnlyIndex<Guid,     FileInfo>  ActiveUploads     { get; }
      public    ConcurrentReadOnlyIndex<Guid,     int     >  UploadProgresses  { get; }
      public    ConcurrentReadOnlyIndex<FileInfo, Guid    >  FileIDs           { get; }

      #endregion
      #region Events

      /// <summary>
      /// Raised only through RaiseFileProgress, which passes the caller's sender through unchanged.
      /// </summary>
      public event EventHandler<HttpFileProgressEventArgs> FileUploadProgress;

      protected void RaiseFileProgress( object sender, HttpFileProgressEventArgs args )
      {
         FileUploadProgress?.Invoke( sender, args );
      }

      /// <summary>
      /// Two nulls compare equal and a null hashes to 0, though ConcurrentDictionary itself rejects
      /// null keys.
      /// </summary>
      protected sealed class FileInfoEquality : IEqualityComparer<FileInfo>
      {
         public bool Equals( FileInfo x, FileInfo y ) => x?.FullName == y?.FullName;
         public int GetHashCode( FileInfo obj ) => obj?.FullName?.GetHashCode( ) ?? 0;
      }

      /// <summary>
      /// Copies percentage, user state and byte counts from the handler's event and adds the file
      /// and the transfer direction.
      /// </summary>
      public sealed class HttpFileProgressEventArgs : HttpProgressEventArgs
      {
         public enum FileTransferType { None, Upload, Download, }

         public HttpFileProgressEventArgs( HttpProgressEventArgs baseEvent, FileInfo file, FileTransferType transferType ) : base(
               baseEvent.ProgressPercentage,
               baseEvent.UserState,
               baseEvent.BytesTransferred,
               baseEvent.TotalBytes
         )
         {
            FileInfo       = file;
            TransferType = transferType;
         }

         public FileInfo         FileInfo     { get; }
         public FileTransferType TransferType { get; }
      }
      #endregion

      #region Exceptions

      /// <summary>
      /// HttpResponse is null when built with the message-only constructor.
      /// </summary>
      public class AuthenticationException : Exception
      {
         public AuthenticationException( string message ) : base( message ) { }
         public AuthenticationException( string message, HttpResponseMessage authResponse ) : base( message )
         {
            HttpResponse = authResponse;
         }
         public HttpResponseMessage HttpResponse { get; }
      }
      #endregion
      #region JWT Methods

      /// <summary>
      /// Takes the second dot-separated segment of a JWT, the payload, decodes it as base64url and
      /// parses it as JSON; header and signature are ignored, and a token without a dot throws
      /// IndexOutOfRangeException.
      /// </summary>
      protected static JObject ParseIdToken( string idToken )
      {
	      idToken = idToken.Split( '.' )[ 1 ];
	      idToken = Base64UrlDecode( idToken );
	      return JObject.Parse( idToken );
      }

      /// <summary>
      /// Maps the URL-safe alphabet back to standard base64 and pads to a multiple of four: length
      /// 10 gives (4 - 2) % 4 = 2 '=' characters, length 8 gives (4 - 0) % 4 = 0. Bytes are read as
      /// UTF-8.
      /// </summary>
      private static string Base64UrlDecode( string s )
      {
	      s = s.Replace( '-', '+' ).Replace( '_', '/' );
	      s = s.PadRight( s.Length + ( 4 - s.Length % 4 ) % 4, '=' );
	      var b = Convert.FromBase64String( s );
	      return System.Text.Encoding.UTF8.GetString( b, 0, b.Count( ) );
      }

      #endregion
      #region Events Methods

      /// <summary>
      /// The handler's sender o is dropped in favour of this.
      /// </summary>
      protected virtual void RaiseUploadProgress( object o, HttpProgressEventArgs e )
      {
	      UploadProgress?.Invoke( this, e );
      }

      protected virtual void RaiseDownloadProgress( object o, HttpProgressEventArgs e )
      {
	      DownloadProgress?.Invoke( this, e );
      }

      #endregion
      #region Parse Methods
      protected bool TryParseContent<T>( string content, out T result )
      => TryParseContent( content, out result, out var err, out var parserEx );

      /// <summary>
      /// Any exception, including one from null content, is logged as a warning flagged as possibly
      /// containing PII and turned into false with result set to default.
      /// </summary>
      protected virtual bool TryParseContent<T>( string content, out T result, out string err, out Exception parserEx )
      {
         try
         {
            result    = JsonConvert.DeserializeObject< T >( content );
            err       = null;
            parserEx  = null;
            return true;
         }
         catch( Exception e )
         {
            Log( LogLevel.Warning, e.Message, true );
            err       = e.Message;
            result    = default( T  );
            parserEx  = e;
            return false;
         }
      }

      protected bool TryParseContent< T >( string content, IEnumerable< (string key, object value ) > additionalCtorParams, out T result )
      => TryParseContent( content, additionalCtorParams, out result, out var err, out Exception parserEx );

      /// <summary>
      /// Parses the body as a JSON object and adds each extra pair as a property before converting,
      /// so values absent from the response can still reach T's constructor. Blank content becomes
      /// {}, so T is built from the extra pairs alone. A body that is a JSON array, or an extra key
      /// already present in the body, throws and yields false.
      /// </summary>
      protected virtual bool TryParseContent< T >( string content, IEnumerable< (string key, object value ) > additionalCtorParams, out T result, out string err, out Exception caughtException )
      {
         try
         {
            var json = JObject.Parse( string.IsNullOrWhiteSpace( content ) ? "{}" : content );
            foreach( var kvp in additionalCtorParams )
            {
               json.Add( kvp.key, JToken.FromObject( kvp.value ) );
            }
            result = json.ToObject< T >( );
            err   = null;
            caughtException = null;
            return true;
         }
         catch( Exception e )
         {
            Log( LogLevel.Warning, e.Message, true );
            err = e.Message;
            result = default;
            caughtException = e;
            return false;
         }
      }
      #endregion
      #region API Response System

      public abstract class ApiResponse
      {
         /// <summary>
         /// Parse failures are reported as Parser | Exception (0b1100). Successful is true only
         /// when the value equals NoError exactly, so any combination, and Undefined (0), count as
         /// failure.
         /// </summary>
         [Flags]
         public enum ErrorTypes
         {
            Undefined = 0,
            NoError      = 0b0001,
            HttpStatus   = 0b0010,
            Parser       = 0b0100,
            Exception    = 0b1000,
         }

         protected ApiResponse( ErrorTypes errorType, System.Net.HttpStatusCode code )
         {
            ErrorType = errorType;
            StatusCode = code;
         }
         
         [JsonIgnore] public bool Successful => ErrorType == ErrorTypes.NoError;
         [JsonIgnore] public ErrorTypes ErrorType { get; }
         /// <summary>
         /// Holds the HTTP status even on parser errors, where it can be a success code such as
         /// 200.
         /// </summary>
         public System.Net.HttpStatusCode StatusCode { get; }

         public static ApiResponse< TValue > Success< TValue >( TValue value, System.Net.HttpStatusCode code )
      => new ApiResponse< TValue >( value, code );
      } // end abstract class ApiResponse

      /// <summary>
      /// Value stays default when built through the Error overload that takes no value.
      /// </summary>
      public sealed class ApiResponse< T > : ApiResponse
      {
         private ApiResponse( string errorText, Exception ex, ErrorTypes errorType, System.Net.HttpStatusCode code ) : base( errorType, code )
         {
            ErrorText       = errorText;
            CaughtException = ex;
         }
         private ApiResponse( T value, string errorText, Exception ex, ErrorTypes errorType, System.Net.HttpStatusCode code ) : this( errorText, ex, errorType, code )
         {
            Value = value;
         }
         public ApiResponse( T value, System.Net.HttpStatusCode code ) : base( ErrorTypes.NoError, code )
         {
            Value = value;
         }
         
         public             T         Value           { get; private set; }
         public             string    ErrorText       { get; }
         public             Exception CaughtException { get; }

         public static ApiResponse< T > Error( string errorText, Exception caughtException, ErrorTypes errorType, System.Net.HttpStatusCode code )
         => new ApiResponse< T >( errorText, caughtException, errorType, code );
         public static ApiResponse< T > Error( T value, string errorText, Exception caughtException, ErrorTypes errorType, System.Net.HttpStatusCode code )
         => new ApiResponse< T >( value, errorText, caughtException, errorType, code );
      }

   #endregion
   #region Protected Helper Methods


   /// <summary>
   /// Status is checked before parsing, so an error body is never deserialized into T; a 404 with
   /// description Not Found gives the text "Http Status [404] Not Found".
   /// </summary>
   protected ApiResponse< T > EvalResponse< T >( RestSharp.RestResponse response )
      {
         if( !response.IsSuccessful )
         return ApiResponse< T >.Error( $"Http Status [{( int )response.StatusCode}] {response.StatusDescription}", null, ApiResponse.ErrorTypes.HttpStatus, response.StatusCode );
         
         if( !TryParseContent< T >( response.Content, out var result, out var err, out var parserEx ) )
         return ApiResponse< T >.Error( err, parserEx, ApiResponse.ErrorTypes.Parser | ApiResponse.ErrorTypes.Exception, response.StatusCode );

         return ApiResponse.Success( result, response.StatusCode );
      } //end inline method EvalResponse  

      /// <summary>
      /// Same flow, but the tuples are merged into the body's JSON object before conversion via the
      /// additionalCtorParams overload.
      /// </summary>
      protected ApiResponse< T > EvalResponse< T >( RestSharp.RestResponse response, params (string, object)[] additionalCtorParams )
      {
         if( !response.IsSuccessful )
            return ApiResponse< T >.Error( $"Http Status [{( int )response.StatusCode}] {response.StatusDescription}", null, ApiResponse.ErrorTypes.HttpStatus, response.StatusCode );

         if( !TryParseContent< T >( response.Content, additionalCtorParams, out var result, out var err, out var parserEx ) )
            return ApiResponse< T >.Error( err, parserEx, ApiResponse.ErrorTypes.Parser | ApiResponse.ErrorTypes.Exception, response.StatusCode );

         return ApiResponse.Success( result, response.StatusCode );
      } //end inline method EvalResponse 

      /// <summary>
      /// Maps the deserialized TDeserialize to TResponse with responseSelector, which runs only on
      /// success and whose exceptions are not caught here; the HTTP error text is just
      /// StatusDescription, without the numeric code.
      /// </summary>
      protected ApiResponse< TResponse > EvalResponse< TDeserialize, TResponse >( RestSharp.RestResponse response, Func< TDeserialize, TResponse > responseSelector )
      {
         if( !response.IsSuccessful )
            return ApiResponse< TResponse >.Error( response.StatusDescription, null, ApiResponse.ErrorTypes.HttpStatus, response.StatusCode );

         if( !TryParseContent( response.Content, out TDeserialize result, out var err, out var parserEx ) )
            return ApiResponse< TResponse >.Error( err, parserEx, ApiResponse.ErrorTypes.Parser | ApiResponse.ErrorTypes.Exception,  response.StatusCode );

         return ApiResponse.Success( responseSelector.Invoke( result ), response.StatusCode );
      } // end inline method EvalResponse

      /// <summary>
      /// Parse failures call this with LogLevel.Warning and containsPii true.
      /// </summary>
      protected abstract void Log( LogLevel level, string message, bool containsPii );

      #endregion
      #region Dispose

      public void Dispose( )
      {
         RestClient.Dispose( );
      }

      #endregion
      #region Api Modes
      public enum EnvironmentMode
      {
         Internal,
         Testing,
         Staging,
         Production,
      } 
      #endregion
   }
}

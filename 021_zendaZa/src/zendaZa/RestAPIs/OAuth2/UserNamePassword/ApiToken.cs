/*
 * Holds an OAuth2 token response read from JSON and keeps its issue time so the remaining lifetime
 * can be computed later.
 */
using System;
using System.Security;
using Newtonsoft.Json;

namespace zendaZa.RestAPIs.OAuth2.UserNamePassword
{
   public sealed class ApiToken
   {
      [JsonConstructor]
      private ApiToken(
            [JsonProperty( "access_token" )] string    access_token,
            [JsonProperty( "expires_in"   )] int       expires_in,
            [JsonProperty( "token_type"   )] string    token_type,
            [JsonProperty( "scope"        )] string    scope,
            [JsonProperty( "refresh_token")] string    refresh_token,
            [JsonProperty( "issued"       )] DateTime? issued)
      {
         Token         = access_token;
         _duration     = expires_in;
         TokenType     = token_type;
         Scope         = scope;
         RefreshToken  = refresh_token;
         // Without an issued field, the issue time is the moment of deserialization; serializing
         // writes issued back, so a reloaded token keeps its original time.
         Issued        = issued.HasValue ? issued.Value : DateTime.Now;
      }

      [JsonRequired]
      [JsonProperty( "access_token")]
      public              string       Token         { get; }
      [JsonProperty( "token_type"  )]
      public              string       TokenType     { get; }
      [JsonProperty( "scope"       )]
      public              string       Scope         { get; }
      [JsonProperty( "refresh_token")]
      public              string       RefreshToken  { get; }
      [JsonProperty( "issued"      )]
      public              DateTime     Issued        { get; }
      /// <summary>
      /// Lifetime in seconds as sent by the server, serialized through this private field as
      /// expires_in.
      /// </summary>
      [JsonProperty( "expires_in"  )]
      private readonly    int          _duration;
      
      /// <summary>
      /// Remaining time, negative once expired: issued 600 s ago with expires_in 3600 gives 3000 s.
      /// </summary>
      [JsonIgnore]
      public              TimeSpan     ExpiresIn     { get => Issued + TimeSpan.FromSeconds( _duration ) - DateTime.Now; }
      /// <summary>
      /// Joins type and token with a space, such as "Bearer &lt;token&gt;" for type Bearer.
      /// </summary>
      [JsonIgnore]
      public              string       AccessToken   { get => $@"{TokenType} {Token}"; }
   }
}

/*
 * Client for the service's user-name-and-password OAuth API, built on OAuthUsernamePassword, which
 * supplies RestClient, ApiEndpoint and the EvalResponse helpers. Each public method builds a
 * RestRequest against a path under ApiEndpoint, awaits RestClient, and hands the raw response to
 * EvalResponse to get an ApiResponse of the expected nested type. List results are converted to
 * read-only collections on the way.
 */
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Threading.Tasks;

namespace zendaZa.RestAPIs.OAuth2.UserNamePassword;

public sealed partial class LocalExpert24Api(IUsernamePasswordProvider usernamePasswordProvider) : OAuthUsernamePassword(usernamePasswordProvider)
{
    /// <summary>
    /// Query parameter names for the bounding-box search.
    /// </summary>
    private const string LE24_KEY_TAGS = "tags";
    private const string LE24_KEY_START_BOUNDS = "start_bounds";
    private const string LE24_KEY_END_BOUNDS = "end_bounds";

    // Host and client keys come from the appSettings "LocalExpert24ApiBase", "LocalExpert24ClientId" and
    // "LocalExpert24ClientSecret"; without them the defaults stay.

    /// <inheritdoc />
    protected override string ClientSecret => ConfigurationManager.AppSettings["LocalExpert24ClientSecret"] ?? "CLIENT_SECRET_PLACEHOLDER";

    /// <inheritdoc />
    public override string ClientID => ConfigurationManager.AppSettings["LocalExpert24ClientId"] ?? "CLIENT_ID_PLACEHOLDER";

    /// <inheritdoc />
    protected override string ApiBase => ConfigurationManager.AppSettings["LocalExpert24ApiBase"] ?? "https://information-service.example";

    /// <inheritdoc />
    protected override string TokenName => "sub";

    private string InformationGeometriesURI => ApiEndpoint + "/le24/information_geometries";

    private string AboutMeURI => ApiEndpoint + "/le24/about_me";

    private string TagsURI => ApiEndpoint + "/le24/tags";

    /// <summary>
    /// Invariant culture keeps the decimal point a dot, so the comma stays an unambiguous
    /// separator: PointF(13.4f, 52.5f) gives "13.4,52.5", where a German culture would give
    /// "13,4,52,5". X is written first.
    /// </summary>
    private static string FormatCoordinates(PointF coordinates) => coordinates.X.ToString(CultureInfo.InvariantCulture) + "," + coordinates.Y.ToString(CultureInfo.InvariantCulture);

    public async Task<ApiResponse<AboutMe>> GetAboutMeAsync() => EvalResponse<AboutMe>(await RestClient.ExecuteGetAsync(new RestRequest(AboutMeURI)));

    public async Task<ApiResponse<ReadOnlyCollection<InformationGeometryByBounds>>> GetInformationGeometriesByBoundsAsync(string tags, PointF startBounds, PointF endBounds)
    {
        // A null tags argument is sent as an empty value, so all three parameters are always on
        // the request; the true flag has RestSharp URL-encode each value.
        RestRequest request = new RestRequest(InformationGeometriesURI)
            .AddParameter(LE24_KEY_TAGS, tags ?? string.Empty, true)
            .AddParameter(LE24_KEY_START_BOUNDS, FormatCoordinates(startBounds), true)
            .AddParameter(LE24_KEY_END_BOUNDS, FormatCoordinates(endBounds), true);
        // The body is read as a List and then wrapped read-only by the lambda.
        return EvalResponse<List<InformationGeometryByBounds>, ReadOnlyCollection<InformationGeometryByBounds>>(await RestClient.ExecuteGetAsync(request), static list => list.AsReadOnly());
    }

    /// <summary>
    /// The id becomes a path segment: id 42 requests ".../le24/information_geometries/42".
    /// </summary>
    public async Task<ApiResponse<InformationGeometryDetail>> GetInformationGeometryDetailAsync(int id) => EvalResponse<InformationGeometryDetail>(await RestClient.ExecuteGetAsync(new RestRequest($"{InformationGeometriesURI}/{id}")));

    public async Task<ApiResponse<ReadOnlyCollection<LocationTag>>> GetLocationTagsAsync() => EvalResponse<List<LocationTag>, ReadOnlyCollection<LocationTag>>(await RestClient.ExecuteGetAsync(new RestRequest(TagsURI)), static l => l.AsReadOnly());

    public async Task<ApiResponse<InformationGeometryDetail>> PostInformationGeometryAsync(InformationGeometryDetail formData)
    {
        if (formData == null)
            throw new ArgumentNullException(nameof(formData));
        // The record is serialized with its [JsonProperty] keys, indented, and sent as an
        // application/json body to the same path as the bounds query, but with POST.
        RestRequest request = new RestRequest(InformationGeometriesURI, Method.Post)
           .AddParameter("application/json", JsonConvert.SerializeObject(formData, Formatting.Indented), ParameterType.RequestBody);
        return EvalResponse<InformationGeometryDetail>(await RestClient.ExecutePostAsync(request));
    }
}

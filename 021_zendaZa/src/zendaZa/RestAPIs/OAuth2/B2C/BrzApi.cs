/*
 * Wraps a REST service behind OAuth2 B2C sign-in. Per-environment client settings come from three
 * static tables keyed by EnvironmentMode, and each instance's mode picks the entry that ClientID,
 * ClientSecret and TenantName return. Each call builds a RestRequest against one of three
 * sub-paths of ApiEndpoint, sends it through the inherited RestClient, and hands the response to
 * EvalResponse for conversion into one of the nested model classes. Project and position reads
 * first log in and take a licensee GUID from the access token, which they send as a header. IFC
 * uploads register their multipart boundary in shared maps so RaiseUploadProgress can tie progress
 * events to a file, and quantity uploads map OZ strings to server GUIDs before posting JSON.
 */
using callator;
using sytaTec;
using fennoNor.Extensions.Generic;
using fennoNor.telnezo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Handlers;
using System.Threading;
using System.Threading.Tasks;
using zendaZa.Extensions;
using static zendaZa.RestAPIs.OAuth2.B2C.OAuthB2C;
using static zendaZa.RestAPIs.OAuth2.OAuth2Api<zendaZa.RestAPIs.OAuth2.B2C.OAuthB2C.B2CAuthenticator>;

namespace zendaZa.RestAPIs.OAuth2.B2C
{
	public class BrzApi : OAuthB2C
	{
		#region INTERFACES

		/// <summary>
		/// Build schema classes
		/// </summary>
		public interface IJob
		{
			/// <summary>
			/// Server job identifier returned by an IFC upload; together with a stadium GUID it
			/// addresses the status and delete calls.
			/// </summary>
			string JobId { get; }

			Guid VersionGuid { get; }
		}

		public interface IProjectGuid
		{
			System.Guid ProjectGuid { get; }
		}

		/// <summary>
		/// Any object carrying a stadium GUID can drive the upload, status, delete and quantity
		/// calls through the overloads that take this interface.
		/// </summary>
		public interface IProjectStadiumGuid
		{
			System.Guid StadiumGuid { get; }
		}

		public interface IProjectStadium : IProjectStadiumGuid
		{
			string StadiumName { get; }

			string StadiumType { get; }
		}

		#endregion INTERFACES

		#region UNIQUE PROPERTIES

		/// <summary>
		/// Request header name under which the licensee GUID from the token is sent on the
		/// organization reads.
		/// </summary>
		private const string KEY_LICENSE_OWNER_ID = "LicenseOwnerId";
		/// <summary>
		/// Claim read from the parsed access token; a missing or non-GUID value makes
		/// GetLicenceOwnerIdAsync report failure.
		/// </summary>
		private const string TOKEN_CLAIM_LICENCSE_OWNER_ID = "licenseeId";

		#endregion UNIQUE PROPERTIES

		#region SHARED PROPERTIES

		/// <summary>
		/// Static, read-only lookups keyed by environment; instances keep no copy and read the
		/// entry for _environmentMode on every property access.
		/// </summary>
		private static readonly ConcurrentReadOnlyIndex<EnvironmentMode, string> _tennantIndex;

		private static readonly ConcurrentReadOnlyIndex<EnvironmentMode, string> _clientSecretIndex;

		private static readonly ConcurrentReadOnlyIndex<EnvironmentMode, string> _clientIdIndex;



		/// <summary>
		/// Fixed for the life of the instance; it selects the row used from each static table.
		/// </summary>
		private readonly EnvironmentMode _environmentMode;

		#endregion SHARED PROPERTIES

		#region STATIC CONSTRUCTORS

		/// <summary>
		/// Runs once before the type is first used and fills each of the three tables with one
		/// entry each for Testing, Staging and Production.
		/// </summary>
		static BrzApi()
		{
			_tennantIndex = ConcurrentReadOnlyIndex.Create(new ConcurrentDictionary<EnvironmentMode, string>()
			{
				[EnvironmentMode.Testing] = "TESTING_TENANT_PLACEHOLDER",
				[EnvironmentMode.Staging] = "STAGING_TENANT_PLACEHOLDER",
				[EnvironmentMode.Production] = "PRODUCTION_TENANT_PLACEHOLDER",
			});

			_clientIdIndex = ConcurrentReadOnlyIndex.Create(new ConcurrentDictionary<EnvironmentMode, string>()
			{
				[EnvironmentMode.Testing] = "TESTING_CLIENT_ID_PLACEHOLDER",
				[EnvironmentMode.Staging] = "STAGING_CLIENT_ID_PLACEHOLDER",
				[EnvironmentMode.Production] = "PRODUCTION_CLIENT_ID_PLACEHOLDER",
			});

			_clientSecretIndex = ConcurrentReadOnlyIndex.Create(new ConcurrentDictionary<EnvironmentMode, string>()
			{
				[EnvironmentMode.Testing] = "TESTING_CLIENT_SECRET_PLACEHOLDER",
				[EnvironmentMode.Staging] = "STAGING_CLIENT_SECRET_PLACEHOLDER",
				[EnvironmentMode.Production] = "PRODUCTION_CLIENT_SECRET_PLACEHOLDER",
			});
		}

		#endregion STATIC CONSTRUCTORS

		#region PRIVATE CONSTRUCTORS

		/// <summary>
		/// Shared by both public constructors. The mode is assigned before InitializeClient, so
		/// anything that reads ClientID, ClientSecret or TenantName from then on sees this
		/// instance's environment.
		/// </summary>
		private BrzApi(EnvironmentMode mode)
		{
			#region MEMBERS

			_environmentMode = mode;

			#endregion MEMBERS

			#region METHODS

			InitializeClient();

			#endregion METHODS
		}

		/// <summary>
		/// Used to initialize Authenticator early to avoid null exception. This should be set to the first instance created
		/// </summary>
		/// <param name="authUiHandleResolver"></param>
		public BrzApi(Func<IntPtr> authUiHandleResolver, EnvironmentMode mode) : this(mode)
		{
			#region PROPERTIES

			Authenticator = new B2CAuthenticator(authUiHandleResolver, this);

			#endregion PROPERTIES
		}

		/// <summary>
		/// Reuses an authenticator made elsewhere, for example by the first instance, so several
		/// instances sign in through the same object.
		/// </summary>
		public BrzApi(B2CAuthenticator authenticator, EnvironmentMode mode) : this(mode)
		{
			#region PROPERTIES

			Authenticator = authenticator;

			#endregion PROPERTIES
		}

		#endregion PRIVATE CONSTRUCTORS

		#region SHARED PROPERTIES

		public override string ClientName => nameof(BrzApi);

		/// <summary>
		/// Looked up in the static table on every read, using this instance's mode.
		/// </summary>
		public override string ClientID => _clientIdIndex[_environmentMode];

		protected override string ClientSecret => _clientSecretIndex[_environmentMode];

		public override string RedirectUri => "http://localhost";

		/// <summary>
		/// A new array is built on each read; the third scope is assembled from TenantName and the
		/// inherited Tenant value.
		/// </summary>
		public override string[] ApiScopes => new string[]
		{
			"openid",
			"offline_access", // 'offline_access' must be specified to receive a refresh token from Oauth server
			$"https://{TenantName}.onmicrosoft.com/{Tenant}/mgm_api.users.all",
		};

		public override string ApiEndpoint => "https://brz365.brz-app.net/mgm/api";

		/// <summary>
		/// All three resource paths hang off ApiEndpoint, so changing it moves every request.
		/// </summary>
		private string BimEndpoint => ApiEndpoint + "/Files";
		private string OcmEndpoint => ApiEndpoint + "/Organizations";
		private string RebEndpoint => ApiEndpoint + "/Projects";

		protected override string TenantName => _tennantIndex[_environmentMode];

		protected override string TennantId => "TENANT_ID_PLACEHOLDER";

		/// <summary>
		/// The sign-in server (B2C authority with tenant and policy) comes from the appSetting "BrzAuthorityBase":
		/// its parts in the hidden string store stay empty, which no sign-in client accepts.
		/// </summary>
		protected override string AuthorityBase => System.Configuration.ConfigurationManager.AppSettings["BrzAuthorityBase"] ?? "https://brz365.example/tfp/local/b2c_1a_signin/";

		protected override string ApiBase => Tenant;

		protected override string TokenName => nameof(BrzApi);

		#endregion SHARED PROPERTIES

		#region OVERRIDDEN METHODS

		/// <summary>
		/// Only requests whose content type carries a parameter that parses to a GUID registered in
		/// _activeUploads get per-file progress. Every other case, including senders that are not
		/// an HttpRequestMessage, falls back to the base handler.
		/// </summary>
		protected override void RaiseUploadProgress(object o, HttpProgressEventArgs e)
		{
			#region VALIDATION

			// Defensive: ensure o is an HttpRequestMessage
			if (!(o is HttpRequestMessage httpRequestMessage))
			{
				base.RaiseUploadProgress(o, e);

				return;
			}

			// The parameter is matched by the name Guid.Empty.CreateMD5(), and its value has its
			// quotes stripped before parsing, because content-type parameter values may be quoted.
			var headers = httpRequestMessage.Content.Headers.ContentType.Parameters;
			var guidString = headers.FirstOrDefault(h => h.Name == Guid.Empty.CreateMD5())?.Value?.Replace("\"", string.Empty);
			if (guidString == null
				|| !Guid.TryParse(guidString, out var requestGuid)
				|| !_activeUploads.TryGetValue(requestGuid, out var file))
			{
				base.RaiseUploadProgress(o, e);
				return;
			}

			#endregion VALIDATION

			// The latest percentage is stored per upload GUID before the file-level event is
			// raised.
			_uploadProgress[requestGuid] = e.ProgressPercentage;
			RaiseFileProgress(o, new HttpFileProgressEventArgs(e, file, HttpFileProgressEventArgs.FileTransferType.Upload));
		}

		/// <summary>
		/// Triggers a login through the authenticator and reports only whether it succeeded,
		/// discarding the other two tuple parts.
		/// </summary>
		public async Task<bool> ForceAuthorize()
		{
			(bool isLoggedIn, _, _) = await Authenticator.TryLogInAsync();

			return isLoggedIn;
		}

		/// <summary>
		/// Posts the file as multipart form data to Files/{id}. A fresh GUID becomes the form
		/// boundary and is registered in _fileIds and _activeUploads, and that registration is how
		/// RaiseUploadProgress links progress events back to this file.
		/// </summary>
		public async Task<ApiResponse<UploadIFC>> UploadIFCFileAsync(FileInfo file, Guid id, CancellationToken cToken = default(CancellationToken))
		{
			RestRequest request = new RestRequest($"{BimEndpoint}/{id}", Method.Post)
			{
				AlwaysMultipartFormData = true,
			};
			var bound = Guid.NewGuid();
			request.FormBoundary = bound.ToString();
			request.AddFile(nameof(IFCBimModels.File), file.FullName);

			#region HANDLE UPLOAD PROGRESS

			// TryAdd leaves an existing entry untouched, so the same FileInfo object already
			// present in _fileIds keeps its earlier GUID.
			bool fileToGuidProgressMonitorAdded = _fileIds.TryAdd(file, bound);
			bool activeUploadProgressMonitorAdded = _activeUploads.TryAdd(bound, file);

			#endregion HANDLE UPLOAD PROGRESS

			RestResponse response = await RestClient.ExecuteAsync(request, cToken);

			// Only the boundary-to-file entry is dropped once the request ends, so later progress
			// events for this boundary fall through to the base handler.
			bool activeUploadProgressMonitorRemoved = _activeUploads.TryRemove(bound, out _);

			// The id and file are passed to EvalResponse as named values alongside the response.
			return EvalResponse<UploadIFC>(response, (nameof(id), id), (nameof(file), file));
		}

		public async Task<ApiResponse<UploadIFC>> UploadIFCFileAsync(FileInfo file, IProjectStadiumGuid projectState, CancellationToken cToken = default(CancellationToken))
		{
			ApiResponse<UploadIFC> result = await UploadIFCFileAsync(file, projectState.StadiumGuid, cToken);

			return result;
		}

		/// <summary>
		/// Status is read from Files/{stadium}/{jobId}, the same path the delete call uses.
		/// </summary>
		public async Task<ApiResponse<IFCStatus>> GetIFCStatusAsync(Guid projectStateGuid, string jobId, CancellationToken cToken = default(CancellationToken))
		{
			RestRequest request = new RestRequest($"{BimEndpoint}/{projectStateGuid}/{jobId}", Method.Get);

			RestResponse response = await RestClient.ExecuteAsync(request, cToken);

			return EvalResponse<IFCStatus>(response, (nameof(projectStateGuid), projectStateGuid));
		}

		public async Task<ApiResponse<IFCStatus>> GetIFCStatusAsync(IProjectStadiumGuid projectState, IJob job)
		{
			var result = await GetIFCStatusAsync(projectState.StadiumGuid, job.JobId);

			return result;
		}

		/// <summary>
		/// Generic overload for one object that carries both a stadium GUID and a job id; an
		/// UploadIFC result satisfies both constraints and can be passed straight back.
		/// </summary>
		public async Task<ApiResponse<IFCStatus>> GetIFCStatusAsync<T>(T id)
			where T : IProjectStadiumGuid, IJob
		{
			return await GetIFCStatusAsync(id.StadiumGuid, id.JobId);
		}

		/// <summary>
		/// Deletes the upload job at the stadium/job path and passes no cancellation token.
		/// </summary>
		public async Task<ApiResponse<DeleteIFC>> DeleteIFCFileAsync(Guid id, string jobId)
		{
			RestRequest request = new RestRequest($"{BimEndpoint}/{id}/{jobId}", Method.Delete);

			RestResponse response = await RestClient.ExecuteAsync(request);

			return EvalResponse<DeleteIFC>(response, (nameof(id), id));
		}

		public async Task<ApiResponse<DeleteIFC>> DeleteIFCFileAsync(IProjectStadiumGuid projectState, IJob job)
		{
			var result = await DeleteIFCFileAsync(projectState.StadiumGuid, job.JobId);

			return result;
		}

		public async Task<ApiResponse<DeleteIFC>> DeleteIFCFileAsync<T>(T id)
			where T : IProjectStadiumGuid, IJob
		{
			return await DeleteIFCFileAsync(id.StadiumGuid, id.JobId);
		}

		/// <summary>
		/// Logs in, parses the access token and reads the licensee claim. It returns (false,
		/// Guid.Empty) when login fails, when the claim is absent or when the claim is not a GUID,
		/// and (true, guid) otherwise.
		/// </summary>
		protected async Task<ValueTuple<bool, Guid>> GetLicenceOwnerIdAsync()
		{
			var loggedIn = await Authenticator.TryLogInAsync();
			if (!loggedIn.Item1)
			{
				return (false, Guid.Empty);
			}

			var jResult = ParseIdToken(loggedIn.Item2.AccessToken);
			if (!jResult.TryGetValue(TOKEN_CLAIM_LICENCSE_OWNER_ID, out var jVal) || !Guid.TryParse(jVal.ToString(), out var licGuid))
			{
				return (false, Guid.Empty);
			}

			return (true, licGuid);
		}

		/// <summary>
		/// Returns null rather than an ApiResponse when the licensee id cannot be obtained, so
		/// callers must check for null before reading the result.
		/// </summary>
		public async Task<ApiResponse<ProjectCollection>> GetProjectsAsync()
		{
			var loggedIn = await GetLicenceOwnerIdAsync();
			if (!loggedIn.Item1)
			{
				return null;
			}

			RestRequest request = new RestRequest($"{OcmEndpoint}/overview", Method.Get);
			// The licensee GUID travels as a header value, not in the path.
			request.AddHeader(KEY_LICENSE_OWNER_ID, loggedIn.Item2);

			RestResponse response = await RestClient.ExecuteAsync(request);

			return EvalResponse<ProjectCollection>(response);
		}

		public async Task<ApiResponse<PositionCollection>> GetPositionsAsync(Guid projectGuid, Guid projectStadiumGuid)
		{
			var loggedIn = await GetLicenceOwnerIdAsync();
			if (!loggedIn.Item1)
			{
				return null;
			}

			// Positions are addressed by project GUID and stadium GUID under the Organizations
			// path.
			RestRequest request = new RestRequest($"{OcmEndpoint}/{projectGuid}/stadiums/{projectStadiumGuid}/positions", Method.Get);
			request.AddHeader(KEY_LICENSE_OWNER_ID, loggedIn.Item2);

			RestResponse response = await RestClient.ExecuteAsync(request);

			return EvalResponse<PositionCollection>(response);
		}

		public async Task<ApiResponse<PositionCollection>> GetPositionsAsync(IProjectGuid projectGuid, IProjectStadiumGuid projectStadiumGuid)
		{
			var result = await GetPositionsAsync(projectGuid.ProjectGuid, projectStadiumGuid.StadiumGuid);

			return result;
		}

		/// <summary>
		/// Downloads the bill of quantities of the stadium as a D81 file to
		/// ProjectUpload.BaseMainPath, named after the stadium; false when the server does not
		/// answer with the file.
		/// </summary>
		public async Task<bool> DownloadD81LVAsync(ProjectStadium projectStadium)
		{
			RestRequest request = new RestRequest($"{RebEndpoint}/{projectStadium.StadiumGuid}/D81", Method.Get);

			RestResponse response = await RestClient.ExecuteAsync(request);

			// A successful status with no body counts as failure, so an empty file is never
			// written.
			if (!response.IsSuccessful || response.RawBytes == null)
			{
				return false;
			}

			// CreateDirectory does nothing when the folder already exists, and WriteAllBytes
			// replaces a file of the same name, so repeated downloads overwrite.
			Directory.CreateDirectory(ProjectUpload.BaseMainPath);
			File.WriteAllBytes(Path.Combine(ProjectUpload.BaseMainPath, projectStadium.StadiumName + ".d81"), response.RawBytes);

			return true;
		}

		/// <summary>
		/// Reads the reference-behaviour settings for a stadium; the same path takes the POST in
		/// UploadQtyDeterminationDataAsync.
		/// </summary>
		public async Task<ApiResponse<QtyDeterminationInfo>> GetQtyDeterminationInfoAsync(Guid projectStadiumGuid)
		{
			RestRequest request = new RestRequest($"{RebEndpoint}/{projectStadiumGuid}/ReferenceBehavior", Method.Get);

			RestResponse response = await RestClient.ExecuteAsync(request);

			return EvalResponse<QtyDeterminationInfo>(response);
		}

		public async Task<ApiResponse<QtyDeterminationInfo>> GetQtyDeterminationInfoAsync(IProjectStadium projectStadium)
		{
			return await GetQtyDeterminationInfoAsync(projectStadium.StadiumGuid);
		}

		/// <summary>
		/// The whole list is sent as one JSON array body, and EvalResponse turns the reply into a
		/// bool result.
		/// </summary>
		public async Task<ApiResponse<bool>> UploadQtyDeterminationDataAsync(Guid projectStadiumGuid, IReadOnlyList<QtyDeterminationData> items)
		{
			RestRequest request = new RestRequest($"{RebEndpoint}/{projectStadiumGuid}/ReferenceBehavior", Method.Post);
			request.AddStringBody(JsonConvert.SerializeObject(items, Formatting.Indented), DataFormat.Json); //NOTE --> formatting of serialized values is ignored, only used here to make testing outputs easier

			RestResponse response = await RestClient.ExecuteAsync(request);

			return EvalResponse<bool>(response);
		}

		#region MAP OZ TO GUID

		/// <summary>
		/// Flattens the position tree via TraverseTreeStructure using each node's Children, keeps
		/// positions with a real GUID and keys them by ValueOZ. ToDictionary throws
		/// ArgumentException if two kept positions share a ValueOZ. Example: a group with
		/// Guid.Empty holding child 01.0010 with GUID g yields a single entry, 01.0010 to g.
		/// </summary>
		public static Dictionary<string, Guid> MapOzToPositionGuids(IEnumerable<PositionStufe> positions)
		{
			#region VALIDATION

			if (positions == null)
			{
				throw new ArgumentNullException(nameof(positions));
			}

			#endregion VALIDATION

			return positions
				.TraverseTreeStructure(
					p => p,
					p => p,
					p => p.Children
				)
				.Where(p => p.Guid != Guid.Empty) //NOTE --> remove empty since if the position is not available on the BRZ365 server, they file will be rejected
				.ToDictionary(
					p => p.ValueOZ,
					p => p.Guid
				);
		}

		#endregion MAP OZ TO GUID

		/// <summary>
		/// Converts each Datenart11 into QtyDeterminationData using the OZ map, then posts them
		/// all. An item whose OZ is not in the map is sent with Guid.Empty as its ordinal GUID.
		/// </summary>
		public async Task<ApiResponse<bool>> UploadQtyDeterminationDataAsync(Guid projectStadiumGuid, IEnumerable<Datenart11> items, IEnumerable<PositionStufe> positions)
		{
			#region MAP POSITIONS

			var ozGuidMap = MapOzToPositionGuids(positions);

			#endregion MAP POSITIONS

			// The Select is lazy; the ToList in the next call runs the conversion exactly once.
			var reb = items.ToList().Select(i => new QtyDeterminationData(i, ozGuidMap));

			var result = await UploadQtyDeterminationDataAsync(projectStadiumGuid, reb.ToList());

			return result;
		}

		public async Task<ApiResponse<bool>> UploadQtyDeterminationDataAsync(IProjectStadium projectStadium, IReadOnlyList<QtyDeterminationData> items)
		{
			var result = await UploadQtyDeterminationDataAsync(projectStadium.StadiumGuid, items);

			return result;
		}

		/// <summary>
		/// Same conversion as the Guid overload, forwarded through the IProjectStadium overload.
		/// </summary>
		public async Task<ApiResponse<bool>> UploadQtyDeterminationDataAsync(IProjectStadium projectStadium, IEnumerable<Datenart11> items, IEnumerable<PositionStufe> positions)
		{
			#region MAP POSITIONS

			var ozGuidMap = MapOzToPositionGuids(positions);

			#endregion MAP POSITIONS

			var qty = items.ToList().Select(i => new QtyDeterminationData(i, ozGuidMap));

			var result = await UploadQtyDeterminationDataAsync(projectStadium, qty.ToList());

			return result;
		}

		#endregion OVERRIDDEN METHODS

		#region NESTED CLASSES

		#region SCHEMA MODELS

		/// <summary>
		/// Base for models tied to a stadium. The GUID is fixed at construction and serialized
		/// under the name StadiumGuid.
		/// </summary>
		public abstract class BaseProjectStadiumGuid : IProjectStadiumGuid
		{
			public BaseProjectStadiumGuid(Guid stadiumGuid)
			{
				#region PROPERTIES

				StadiumGuid = stadiumGuid;

				#endregion PROPERTIES
			}

			[JsonProperty(nameof(StadiumGuid))]
			public virtual Guid StadiumGuid { get; }
		}

		/// <summary>
		/// A stadium as listed inside a project. The constructor reads its GUID from
		/// PdsStadiumGuid, and the Display attributes order the fields Name, Typ, GUID.
		/// </summary>
		public sealed class ProjectStadium : BaseProjectStadiumGuid, IProjectStadium
		{
			#region FIELDS

			private const string JSON_GUID = "PdsStadiumGuid";
			private const string JSON_TYPE = "StadiumType";
			private const string JSON_NAME = "Name";

			#endregion FIELDS

			#region CONSTRUCTORS

			[JsonConstructor]
			public ProjectStadium([JsonProperty(JSON_GUID)] Guid stadiumGuid, [JsonProperty(JSON_NAME)] string name, [JsonProperty(JSON_TYPE)] string type) : base(stadiumGuid)
			{
				#region PROPERTIES

				StadiumName = name;
				StadiumType = type;

				#endregion PROPERTIES
			}

			#endregion CONSTRUCTORS

			#region PROPERTIES

			[JsonProperty(JSON_NAME)]
			[Display(Name = "Name", Order = 1)]
			public string StadiumName { get; }

			[JsonProperty(JSON_TYPE)]
			[Display(Name = "Typ", Order = 2)]
			public string StadiumType { get; }

			/// <summary>
			/// Overridden only to carry a Display attribute; it returns the base value unchanged.
			/// </summary>
			[Display(Name = "GUID", Order = 3)]
			public override Guid StadiumGuid => base.StadiumGuid;

			#endregion PROPERTIES

			#region METHODS

			public override string ToString()
			{
				return $"{StadiumName} ({StadiumType})";
			}

			#endregion METHODS
		}

		/// <summary>
		/// Result of an IFC upload. It implements IJob directly and IProjectStadiumGuid through its
		/// base, so it fits the generic status and delete overloads.
		/// </summary>
		public sealed class UploadIFC : BaseProjectStadiumGuid, IJob
		{
			#region FIELDS

			private const string JSON_JOB_ID = "jobId";
			private const string JSON_MODEL_ID = "modelId";
			private const string JSON_VERSION_ID = "versionId";

			#endregion FIELDS

			#region CONSTRUCTORS

			[JsonConstructor]
			public UploadIFC([JsonProperty(JSON_JOB_ID)] string jobID, [JsonProperty(JSON_MODEL_ID)] Guid modelID, [JsonProperty(JSON_VERSION_ID)] Guid versionID, [JsonProperty(nameof(StadiumGuid))] Guid projectStateGuid, [JsonProperty(nameof(File))] FileInfo file) : base(projectStateGuid)
			{
				#region PROPERTIES

				JobId = jobID;
				ModelGuid = modelID;
				VersionGuid = versionID;
				File = file;

				#endregion PROPERTIES
			}

			#endregion CONSTRUCTORS

			#region PROPERTIES

			[JsonProperty(JSON_JOB_ID)]
			public string JobId { get; }

			[JsonProperty(JSON_MODEL_ID)]
			public Guid ModelGuid { get; }

			[JsonProperty(JSON_VERSION_ID)]
			public Guid VersionGuid { get; }

			[JsonProperty(nameof(File))]
			public FileInfo File { get; }

			#endregion PROPERTIES
		}

		public sealed class IFCStatus : BaseProjectStadiumGuid
		{
			#region FIELDS

			/// <summary>
			/// Status can be:
			/// uploaded
			/// processing
			/// rejected
			/// error
			/// ifcreader_success
			/// ifcreader_error
			/// aborted
			/// </summary>
			private const string JSON_STATUS = "status";
			private const string JSON_CREATED = "createdDateTime";
			private const string JSON_LAST_ACTION = "lastActionDateTime";
			private const string JSON_PERCENT = "percent";

			#endregion FIELDS

			#region CONSTRUCTORS

			/// <summary>
			/// CreatedDateTime must parse to a value, while LastActionDateTime may end up null.
			/// </summary>
			[JsonConstructor]
			public IFCStatus([JsonProperty(JSON_STATUS)] string status, [JsonProperty(JSON_CREATED)] string createdDateTime, [JsonProperty(JSON_LAST_ACTION)] string lastActionDateTime, [JsonProperty(JSON_PERCENT)] int percent, [JsonProperty(nameof(StadiumGuid))] Guid stateGuid) : base(stateGuid)
			{
				#region PROPERTIES

				Status = status;
				CreatedDateTime = ParseBrzDateTime(createdDateTime).Value;
				LastActionDateTime = ParseBrzDateTime(lastActionDateTime);
				Percent = percent;
				#endregion PROPERTIES
			}

			#endregion CONSTRUCTORS

			#region PROPERTIES

			[JsonProperty(JSON_STATUS)]
			public string Status { get; }

			[JsonProperty(JSON_CREATED)]
			public DateTime CreatedDateTime { get; }

			[JsonProperty(JSON_LAST_ACTION)]
			public DateTime? LastActionDateTime { get; }

			[JsonProperty(JSON_PERCENT)]
			public int Percent { get; }

			#endregion PROPERTIES

			#region METHODS

			/// <summary>
			/// Tries a plain DateTime.TryParse first. If that fails and the text ends in " UTC", it
			/// keeps everything up to and including the first 'Z' and parses that. Without a 'Z',
			/// IndexOf gives -1, the kept text is empty and the result is null. Null input and any
			/// other unparseable text also give null.
			/// </summary>
			private static DateTime? ParseBrzDateTime(string dateTimeString)
			{
				if (dateTimeString == null)
				{
					return null;
				}

				if (DateTime.TryParse(dateTimeString, out var dateTime))
				{
					return dateTime;
				}
				else if (dateTimeString.EndsWith(" UTC"))
				{
					if (DateTime.TryParse(new string(dateTimeString.ToCharArray(), 0, dateTimeString.IndexOf('Z') + 1) /* NOTE --> 'Z' stands for UTC timezone, but for some reason BRZ365 is NOT providing this parameter directly when serializing the date */, out dateTime))
					{
						return dateTime;
					}
				}

				return null;
			}

			#endregion METHODS
		}

		/// <summary>
		/// The delete response carries only the stadium GUID.
		/// </summary>
		public sealed class DeleteIFC : BaseProjectStadiumGuid
		{
			#region CONSTRUCTORS

			[JsonConstructor]
			public DeleteIFC([JsonProperty(nameof(StadiumGuid))] Guid stateGuid) : base(stateGuid)
			{
			}

			#endregion CONSTRUCTORS
		}

		/// <summary>
		/// A project from the overview call. Stadia wraps the deserialized list without copying it,
		/// so the list must be present in the JSON.
		/// </summary>
		public sealed class Project : IProjectGuid
		{
			#region FIELDS

			private const string JSON_GUID = "PdsProjectGuid";
			private const string JSON_SHORT_NAME = "ShortName";
			private const string JSON_NAME = "Name";
			private const string JSON_STREET = "Street";
			private const string JSON_ZIP_CODE = "ZipCode";
			private const string JSON_CITY = "City";
			private const string JSON_STADIA = "Stadiums";

			#endregion FIELDS

			#region CONSTRUCTORS

			[JsonConstructor]
			public Project([JsonProperty(JSON_GUID)] Guid projectGuid, [JsonProperty(JSON_SHORT_NAME)] string shortName, [JsonProperty(JSON_NAME)] string name, [JsonProperty(JSON_STREET)] string street, [JsonProperty(JSON_ZIP_CODE)] string zipCode, [JsonProperty(JSON_CITY)] string city, [JsonProperty(JSON_STADIA)] List<ProjectStadium> stadia)
			{
				#region PROPERTIES

				ProjectGuid = projectGuid;
				ShortName = shortName;
				Name = name;
				Street = street;
				ZipCode = zipCode;
				City = city;
				Stadia = stadia.AsReadOnly();

				#endregion PROPERTIES
			}

			#endregion CONSTRUCTORS

			#region PROPERTIES

			/// <summary>
			/// Order -1 ranks the GUID ahead of Name (1), Kurz (2), Stadt (3), PLZ (4) and Straße
			/// (5).
			/// </summary>
			[JsonProperty(JSON_GUID)]
			[Display(Name = "Guid", Order = -1)]
			public Guid ProjectGuid { get; }

			[JsonProperty(JSON_SHORT_NAME)]
			[Display(Name = "Kurz", Order = 2)]
			public string ShortName { get; }

			[JsonProperty(JSON_NAME)]
			[Display(Name = nameof(Name), Order = 1)]
			public string Name { get; }

			[Display(Name = "Straße", Order = 5)]
			[JsonProperty(JSON_STREET)]
			public string Street { get; }

			[JsonProperty(JSON_ZIP_CODE)]
			[Display(Name = "PLZ", Order = 4)]
			public string ZipCode { get; }

			[JsonProperty(JSON_CITY)]
			[Display(Name = "Stadt", Order = 3)]
			public string City { get; }

			[JsonProperty(JSON_STADIA)]
			[Browsable(false)]
			public IReadOnlyList<ProjectStadium> Stadia { get; }

			/// <summary>
			/// Derived from Stadia and left out of the JSON, but still given Display order 6 so it
			/// comes last.
			/// </summary>
			[Display(Name = "Stadien", Order = 6)]
			[JsonIgnore]
			public int StadiaCount => Stadia.Count;

			#endregion PROPERTIES

			#region METHODS

			public override string ToString()
			{
				return $"{Name} ({Stadia.Count})";
			}

			#endregion METHODS
		}

		/// <summary>
		/// Wraps the Data array of the overview response.
		/// </summary>
		public sealed class ProjectCollection
		{
			#region FIELDS

			private const string JSON_PROJECTS = "Data";

			#endregion FIELDS

			#region CONSTRUCTORS

			[JsonConstructor]
			public ProjectCollection([JsonProperty(JSON_PROJECTS)] List<Project> projects)
			{
				#region PROPERTIES

				Projects = projects.AsReadOnly();

				#endregion PROPERTIES
			}

			#endregion CONSTRUCTORS

			#region PROPERTIES

			[JsonProperty(JSON_PROJECTS)]
			public IReadOnlyList<Project> Projects { get; }

			#endregion PROPERTIES
		}

		/// <summary>
		/// One position as returned by the positions call. ToPostionStufe turns it into the
		/// PositionStufe type that MapOzToPositionGuids and the quantity uploads take.
		/// </summary>
		public sealed class Position
		{
			#region FIELDS

			private const string JSON_POSITION_GUID = "PdsPositionGuid";
			private const string JSON_OZ = "Oz";
			private const string JSON_SHORT_TEXT = "ShortText";
			private const string JSON_LONG_TEXT = "LongText";
			private const string JSON_LV_QUANTITY = "LvQuantity";
			private const string JSON_PRICE_PER_UNIT = "PricePerUnit";
			private const string JSON_UNIT = "Unit";

			#endregion FIELDS

			#region CONSTRUCTORS

			[JsonConstructor]
			public Position([JsonProperty(JSON_POSITION_GUID)] Guid positionGuid, [JsonProperty(JSON_OZ)] string oz, [JsonProperty(JSON_SHORT_TEXT)] string shortText, [JsonProperty(JSON_LONG_TEXT)] string longText, [JsonProperty(JSON_LV_QUANTITY)] double lvQuant, [JsonProperty(JSON_PRICE_PER_UNIT)] double pricePerUnit, [JsonProperty(JSON_UNIT)] string unit)
			{
				#region PROPERTIES

				PositionGuid = positionGuid;
				Oz = oz;
				ShortText = shortText;
				LongText = longText;
				LvQuantity = lvQuant;
				PricePerUnit = pricePerUnit;
				Unit = unit;

				#endregion PROPERTIES
			}

			#endregion CONSTRUCTORS

			#region PROPERTIES

			[JsonProperty(JSON_POSITION_GUID)]
			public Guid PositionGuid { get; }

			[JsonProperty(JSON_OZ)]
			public string Oz { get; }

			[JsonProperty(JSON_SHORT_TEXT)]
			public string ShortText { get; }

			[JsonProperty(JSON_LONG_TEXT)]
			public string LongText { get; }

			[JsonProperty(JSON_LV_QUANTITY)]
			public double LvQuantity { get; }

			[JsonProperty(JSON_PRICE_PER_UNIT)]
			public double PricePerUnit { get; }

			[JsonProperty(JSON_UNIT)]
			public string Unit { get; }

			#endregion PROPERTIES

			#region METHODS

			/// <summary>
			/// The total price is derived rather than read: PricePerUnit 2.5 with LvQuantity 4
			/// gives Gesamtpreis 10. A null or empty Unit leaves Einheit null instead of calling
			/// the parser.
			/// </summary>
			public PositionStufe ToPostionStufe(Leistungsverzeichnis.GAEBOZMask ozMask)
			{
				return new PositionStufe()
				{
					Einheit = !string.IsNullOrEmpty(Unit) ? solvino.Einheiten.Parse(Unit) : null,
					Einzelpreis = PricePerUnit,
					Gesamtpreis = PricePerUnit * LvQuantity,
					Kurztext = ShortText,
					Langtext = LongText,
					Menge = LvQuantity,
					ValueOZ = Oz,
					OZMask = ozMask,
					Guid = PositionGuid,
				};
			}

			#endregion METHODS
		}

		public sealed class PositionCollection
		{
			#region FIELDS

			private const string JSON_POSITIONS = "Data";

			#endregion FIELDS

			#region CONSTRUCTORS

			public PositionCollection([JsonProperty(JSON_POSITIONS)] List<Position> positions)
			{
				#region PROPERTIES

				Positions = positions.AsReadOnly();

				#endregion PROPERTIES
			}

			#endregion CONSTRUCTORS

			#region PROPERTIES

			[JsonProperty(JSON_POSITIONS)]
			public IReadOnlyList<Position> Positions { get; }

			#endregion PROPERTIES

			#region METHODS

			/// <summary>
			/// Builds an OZ mask from the longest segment at each dot-separated level. Every level
			/// but the last becomes its level number repeated to that width, and the last becomes
			/// 'P's, with a trailing '-' when any OZ ends in non-digit characters. Example:
			/// 01.02.0010 and 1.12.5A give widths 2, 2 and 4 plus a suffix, so the mask is
			/// 1122PPPP-.
			/// </summary>
			public static string GenerateMinimalOzMask(IEnumerable<string> ozs)
			{
				#region VALIDATION

				if (ozs == null)
				{
					throw new ArgumentNullException(nameof(ozs));
				}

				if (!ozs.Any())
				{
					throw new ArgumentException($"At least one OZ must be available in {nameof(ozs)}");
				}

				#endregion VALIDATION

				List<string[]> splits = new List<string[]>();
				List<int> maxLengthPerSplit = new List<int>()
				{
					0, // NOTE --> for i = 0, first OZ digit (we don't actually need an entry here)
				};
				bool containsSuffixOz = false;
				foreach (var oz in ozs)
				{
					var split = oz.Split('.');

					#region HANDLE SUFFIX

					var lastPart = split.Last();
					// Keeps only the digits and whitespace of the last segment, so 5A counts as
					// width 1 and flags a suffix.
					var first = new string(lastPart.Where(c => char.IsNumber(c) || char.IsWhiteSpace(c)).ToArray());
					if (split.Last().Length - first.Length != 0)
					{
						containsSuffixOz = true;
					}
					split[split.Length - 1] = first;

					#endregion HANDLE SUFFIX

					#region EXPAND COLLECTION IF REQUIRED

					// Pads the width list with zeros so a deeper OZ gets one slot per level;
					// shallower OZs leave the extra levels as they are.
					if (split.Length > maxLengthPerSplit.Count)
					{
						while (maxLengthPerSplit.Count < split.Length)
						{
							maxLengthPerSplit.Add(0);
						}
					}

					#endregion EXPAND COLLECTION IF REQUIRED

					#region UPDATE MAX

					for (int i = 0; i < split.Length; i++)
					{
						maxLengthPerSplit[i] = Math.Max(maxLengthPerSplit[i], split[i].Length);
					}

					#endregion UPDATE MAX

					splits.Add(split);
				}

				// The last entry is always treated as the position level, whatever the depth, so a
				// single-segment OZ such as 0010 yields just PPPP.
				return string.Join(string.Empty, maxLengthPerSplit
					.Take(maxLengthPerSplit.Count - 1)
					.Select((length, index) => new string((index + 1).ToString()[0], length))
					.Append(new string('P', maxLengthPerSplit.Last()) + (containsSuffixOz ? "-" : string.Empty))
				);
			}

			/// <summary>
			/// Applies the generator to this collection's OZs; an empty Positions list makes it
			/// throw ArgumentException.
			/// </summary>
			public string GetMinimalOzMask()
			{
				return GenerateMinimalOzMask(Positions.Select(p => p.Oz));
			}

			#endregion METHODS
		}

		/// <summary>
		/// Reference-behaviour settings for a stadium; TryConvertRebMode maps the method text to an
		/// export mode.
		/// </summary>
		public sealed class QtyDeterminationInfo
		{
			#region FIELDS

			private const string JSON_ORGANIZATION_ID = "OrganizationId";
			private const string JSON_PROJECT_ID = "ProjectId";
			private const string JSON_PROJECT_STATE_ID = "ProjectStateId";
			private const string JSON_QTY_DETERMINATION_METHOD = "QtyDetermMethod";
			private const string JSON_BEGIN_RANGE = "BeginRange";

			#endregion FIELDS

			#region CONSTRUCTORS

			[JsonConstructor]
			public QtyDeterminationInfo([JsonProperty(JSON_ORGANIZATION_ID)] string organizationId, [JsonProperty(JSON_PROJECT_ID)] Guid projectGuid, [JsonProperty(JSON_PROJECT_STATE_ID)] Guid projectStateGuid, [JsonProperty(JSON_QTY_DETERMINATION_METHOD)] string qtyDeterminationMethod, [JsonProperty(JSON_BEGIN_RANGE)] string beginRange)
			{
				#region PROPERTIES

				OrganizationId = organizationId;
				ProjectGuid = projectGuid;
				ProjectStateGuid = projectStateGuid;
				QtyDeterminationMethod = qtyDeterminationMethod;
				BeginRange = beginRange;

				#endregion PROPERTIES
			}

			#endregion CONSTRUCTORS

			#region PROPERTIES

			[JsonProperty(JSON_ORGANIZATION_ID)]
			public string OrganizationId { get; }

			[JsonProperty(JSON_PROJECT_ID)]
			public Guid ProjectGuid { get; }

			[JsonProperty(JSON_PROJECT_STATE_ID)]
			public Guid ProjectStateGuid { get; }

			[JsonProperty(JSON_QTY_DETERMINATION_METHOD)]
			public string QtyDeterminationMethod { get; }

			[JsonProperty(JSON_BEGIN_RANGE)]
			public string BeginRange { get; }

			#endregion PROPERTIES

			#region METHODS

			/// <summary>
			/// Only the exact, case-sensitive text "nach Text" maps to D11_09. Any other value,
			/// null included, maps to D11_79, and both branches return true.
			/// </summary>
			public bool TryConvertRebMode(out exportREB_Mode mode)
			{
				if (QtyDeterminationMethod == "nach Text")
				{
					mode = exportREB_Mode.D11_09;
					return true;
				}

				mode = exportREB_Mode.D11_79;
				return true;
			}

			#endregion METHODS
		}

		/// <summary>
		/// One row of quantity data sent as JSON. It is built either by deserialization or from a
		/// Datenart11 plus an OZ-to-GUID map.
		/// </summary>
		public sealed class QtyDeterminationData
		{
			#region FIELDS

			private const string JSON_ORDINAL_NUMBER_GUID = "GuidOrdinalNumber";
			private const string JSON_OBJECT_NAME = "ObjectName";
			private const string JSON_SET_OBJECT = "GuidSetObject";
			private const string JSON_COST_BEARER = "GuidCostBearer";
			private const string JSON_FLAG = "Flag";
			private const string JSON_DESCRIPTION = "Description";
			private const string JSON_COMMENT = "Comment";
			private const string JSON_SIGN = "Sign";
			private const string JSON_FACTOR = "Factor";
			private const string JSON_FORMULA = "Formula";
			private const string JSON_VALUES = "Values";
			private const string JSON_ARITHMETIC_SIGNS = "ArithmeticSigns";
			private const string JSON_PAGE_NUMBER = "PageNumber";
			private const string JSON_ROW_ATTRIBUTE = "RowAttribute";

			#endregion FIELDS

			#region CONSTRUCTORS

			[JsonConstructor]
			public QtyDeterminationData(
				[JsonProperty(JSON_ORDINAL_NUMBER_GUID)] Guid ordinalNumberGuid,
				[JsonProperty(JSON_OBJECT_NAME)] string objectName,
				[JsonProperty(JSON_SET_OBJECT)] Guid setObjectGuid,
				[JsonProperty(JSON_COST_BEARER)] Guid costBearerGuid,
				[JsonProperty(JSON_FLAG)] string flag,
				[JsonProperty(JSON_DESCRIPTION)] string description,
				[JsonProperty(JSON_COMMENT)] string comment,
				[JsonProperty(JSON_SIGN)] string sign,
				[JsonProperty(JSON_FACTOR)] double factor,
				[JsonProperty(JSON_FORMULA)] string formula,
				[JsonProperty(JSON_VALUES)] IEnumerable<string> values,
				[JsonProperty(JSON_ARITHMETIC_SIGNS)] IEnumerable<char> arithmeticSigns,
				[JsonProperty(JSON_PAGE_NUMBER)] string pageNumber,
				[JsonProperty(JSON_ROW_ATTRIBUTE)] string rowAttribute
			)
			{
				#region PROPERTIES

				OrdinalNumberGuid = ordinalNumberGuid;
				ObjectName = objectName;
				SetObjectGuid = setObjectGuid;
				CostBearerGuid = costBearerGuid;
				Flag = flag;
				Description = description;
				Comment = comment;
				Sign = sign;
				Factor = factor;
				Formula = formula;
				// Copies the incoming sequences into read-only lists, so later changes to the
				// source sequences do not show here.
				Values = values.ToList().AsReadOnly();
				ArithmeticSigns = arithmeticSigns.ToList().AsReadOnly();
				PageNumber = pageNumber;
				RowAttribute = rowAttribute;

				#endregion PROPERTIES
			}

			/// <summary>
			/// Only d11 is checked for null. ozToGuid and d11.position must also be non-null,
			/// because both are dereferenced below.
			/// </summary>
			public QtyDeterminationData(Datenart11 d11, Dictionary<string, Guid> ozToGuid)
			{
				#region VALIDATION

				if (d11 == null)
				{
					throw new ArgumentNullException(nameof(d11));
				}

				#endregion VALIDATION

				// An OZ missing from the map gives Guid.Empty instead of an exception.
				OrdinalNumberGuid = ozToGuid.TryGetValue(d11.position.oz, out Guid posGuid) ? posGuid : Guid.Empty;
				ObjectName = d11.objectName;
				SetObjectGuid = d11.moID;
				CostBearerGuid = d11.ktID;
				Flag = d11.flag.ToString();
				Description = d11.description;
				Comment = d11.commentText;
				Sign = d11.sign;
				Factor = d11.factor;
				Formula = d11.formula;
				// Values and arithmetic signs come from the Datenart11's own generator as out
				// parameters and are used as returned, without copying.
				d11.GenerateStringValuesBRZ365(out var values, out var arithmeticSigns);
				Values = values;
				ArithmeticSigns = arithmeticSigns;
				PageNumber = d11.pageNumber;
				RowAttribute = d11.RowAttribute.ToString();
			}

			#endregion CONSTRUCTORS

			#region PROPERTIES

			[JsonProperty(JSON_ORDINAL_NUMBER_GUID)]
			public Guid OrdinalNumberGuid { get; }

			[JsonProperty(JSON_OBJECT_NAME)]
			public string ObjectName { get; }

			[JsonProperty(JSON_SET_OBJECT)]
			public Guid SetObjectGuid { get; }

			[JsonProperty(JSON_COST_BEARER)]
			public Guid CostBearerGuid { get; }

			[JsonProperty(JSON_FLAG)]
			public string Flag { get; }

			[JsonProperty(JSON_DESCRIPTION)]
			public string Description { get; }

			[JsonProperty(JSON_COMMENT)]
			public string Comment { get; }

			[JsonProperty(JSON_SIGN)]
			public string Sign { get; }

			[JsonProperty(JSON_FACTOR)]
			public double Factor { get; }

			[JsonProperty(JSON_FORMULA)]
			public string Formula { get; }

			[JsonProperty(JSON_VALUES)]
			public IReadOnlyList<string> Values { get; }

			[JsonProperty(JSON_ARITHMETIC_SIGNS)]
			public IReadOnlyList<char> ArithmeticSigns { get; }

			[JsonProperty(JSON_PAGE_NUMBER)]
			public string PageNumber { get; }

			[JsonProperty(JSON_ROW_ATTRIBUTE)]
			public string RowAttribute { get; }

			#endregion PROPERTIES

			#region METHODS

			public override string ToString()
			{
				return ObjectName;
			}

			#endregion METHODS
		}

		#endregion SCHEMA MODELS

		#endregion NESTED CLASSES
	}
}

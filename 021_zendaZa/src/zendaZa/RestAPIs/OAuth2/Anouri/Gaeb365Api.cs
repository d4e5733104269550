using callator;
using Newtonsoft.Json;
using RestSharp;
using sytaTec;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using zendaZa.RestAPIs.OAuth2.UserNamePassword;

namespace zendaZa.RestAPIs.OAuth2.Anouri;

/// <summary>
/// Client of the GAEB365 web service: projects, their lists of bills of quantities, the details
/// and elements of one bill of quantities, and the program's Leistungsverzeichnis built from them.
/// Host, client keys and sign-in come from the appSettings "Gaeb365ApiBase", "Gaeb365ClientId",
/// "Gaeb365ClientSecret", "Gaeb365UserName" and "Gaeb365Password".
/// </summary>
public sealed class Gaeb365Api : OAuthUsernamePassword
{
    public Gaeb365Api() : base(new StaticLoginCredentialProvider(ConfigurationManager.AppSettings["Gaeb365UserName"] ?? string.Empty, ConfigurationManager.AppSettings["Gaeb365Password"] ?? string.Empty))
    {
    }

    /// <inheritdoc />
    protected override string ClientSecret => ConfigurationManager.AppSettings["Gaeb365ClientSecret"] ?? "CLIENT_SECRET_PLACEHOLDER";

    /// <inheritdoc />
    public override string ClientID => ConfigurationManager.AppSettings["Gaeb365ClientId"] ?? "CLIENT_ID_PLACEHOLDER";

    /// <inheritdoc />
    protected override string ApiBase => ConfigurationManager.AppSettings["Gaeb365ApiBase"] ?? "https://gaeb365.example";

    /// <inheritdoc />
    protected override string TokenName => "gaeb365";

    private string ProjectsURI => ApiEndpoint + "/projects";

    private string BoQsURI => ApiEndpoint + "/boqs";

    private string MwmURI => ApiEndpoint + "/mwm";

    public enum BoQStatus
    {
        [Description("In Bearbeitung")]
        Draft,
        [Description("Freigegeben")]
        Released,
        [Description("Abgeschlossen")]
        Closed
    }

    public class Project
    {
        public Guid UId { get; set; }

        public string Name { get; set; }

        public override string ToString() => Name;
    }

    public class ProjectDetail : Project
    {
        public List<BoQList> BoQLists { get; set; } = new List<BoQList>();
    }

    public class BoQList
    {
        public string Name { get; set; }

        public List<BoQ> BoQs { get; set; } = new List<BoQ>();
    }

    public class BoQ
    {
        public Guid UId { get; set; }

        public string VersionString { get; set; }

        public BoQStatus Status { get; set; }

        public override string ToString() => VersionString;
    }

    public class Address
    {
        public string Name { get; set; }

        public string Street { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }
    }

    public class Party
    {
        public string Name { get; set; }

        public Address Address { get; set; } = new Address();
    }

    public class AwardInfo
    {
        public string Description { get; set; }

        public DateTime? AwardDate { get; set; }
    }

    public class BoQInfo
    {
        public string Name { get; set; }

        /// <summary>
        /// OZ mask of the bill of quantities in the program's notation, for example "11PPPI".
        /// </summary>
        public string OzMask { get; set; }
    }

    public class Award
    {
        public Party Contractor { get; set; } = new Party();

        public Party Owner { get; set; } = new Party();

        public AwardInfo AwardInfo { get; set; } = new AwardInfo();

        public BoQInfo BoQInfo { get; set; } = new BoQInfo();
    }

    public class Totals
    {
        public double Net { get; set; }

        public double Gross { get; set; }
    }

    public class BoQDetails : BoQ
    {
        public Award Award { get; set; } = new Award();

        public Totals Total { get; set; } = new Totals();
    }

    /// <summary>
    /// One entry of a bill of quantities: a group level when IsCategory is set, otherwise a
    /// position with quantity, unit and unit price. Oz is the full ordinal number without
    /// separators.
    /// </summary>
    public class ElementModel
    {
        public string Oz { get; set; }

        public bool IsCategory { get; set; }

        public string ShortText { get; set; }

        public string LongText { get; set; }

        public string Unit { get; set; }

        public double Quantity { get; set; }

        public double UnitPrice { get; set; }
    }

    /// <summary>
    /// Quantity determination project ("Mengenermittlung") that belongs to a bill of quantities.
    /// </summary>
    public class MwmProjectInfo
    {
        public Guid UId { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// Quantity statement of data type 11 for a quantity determination project: one record per
    /// quantity row, its position found by OZ in the given positions as in the BRZ upload.
    /// </summary>
    public class D11
    {
        public D11(IEnumerable<Datenart11> items, IEnumerable<PositionStufe> positions, exportREB_Mode rebMode, MwmProjectInfo projectInfo)
        {
            var ozGuidMap = B2C.BrzApi.MapOzToPositionGuids(positions);
            ProjectUId = projectInfo.UId;
            RebMode = rebMode.ToString();
            Items = items.Select(i => new B2C.BrzApi.QtyDeterminationData(i, ozGuidMap)).ToList();
        }

        public Guid ProjectUId { get; }

        public string RebMode { get; }

        public List<B2C.BrzApi.QtyDeterminationData> Items { get; }
    }

    public async Task<ApiResponse<List<Project>>> GetProjects() => EvalResponse<List<Project>>(await RestClient.ExecuteGetAsync(new RestRequest(ProjectsURI)));

    public async Task<ApiResponse<ProjectDetail>> GetProjectDetail(Guid projectId) => EvalResponse<ProjectDetail>(await RestClient.ExecuteGetAsync(new RestRequest($"{ProjectsURI}/{projectId}")));

    public async Task<ApiResponse<BoQDetails>> GetBoQDetails(Guid boqId) => EvalResponse<BoQDetails>(await RestClient.ExecuteGetAsync(new RestRequest($"{BoQsURI}/{boqId}")));

    public async Task<ApiResponse<List<ElementModel>>> GetBoqElements(Guid boqId) => EvalResponse<List<ElementModel>>(await RestClient.ExecuteGetAsync(new RestRequest($"{BoQsURI}/{boqId}/elements")));

    public async Task<ApiResponse<MwmProjectInfo>> GetMwmProjectInfo(Guid boqId) => EvalResponse<MwmProjectInfo>(await RestClient.ExecuteGetAsync(new RestRequest($"{BoQsURI}/{boqId}/mwm")));

    public async Task<ApiResponse<bool>> UploadMwmQty(D11 quantities, Guid boqId)
    {
        var request = new RestRequest($"{MwmURI}/{quantities.ProjectUId}/boqs/{boqId}/quantities", Method.Post);
        request.AddStringBody(JsonConvert.SerializeObject(quantities), DataFormat.Json);
        return EvalResponse<bool>(await RestClient.ExecuteAsync(request));
    }

    /// <summary>
    /// Reads details and elements of the bill of quantities and builds the Leistungsverzeichnis;
    /// null when the details or the elements cannot be read.
    /// </summary>
    public async Task<Leistungsverzeichnis> CreateLvAsync(Guid boqId)
    {
        var details = await GetBoQDetails(boqId);
        if (!details.Successful)
            return null;
        var elements = await GetBoqElements(boqId);
        if (!elements.Successful)
            return null;
        return CreateLv(details.Value, elements.Value);
    }

    /// <summary>
    /// Group levels and positions are added in the order given, so a group must come before its
    /// positions.
    /// </summary>
    public static Leistungsverzeichnis CreateLv(BoQDetails details, IEnumerable<ElementModel> elements)
    {
        var lv = new Leistungsverzeichnis(' ');
        lv.OZMask.Mask = details?.Award?.BoQInfo?.OzMask ?? string.Empty;
        lv.OZMask.GAEBType = Leistungsverzeichnis.GAEBType.GAEB_XML;
        foreach (var element in elements)
        {
            var stufe = new PositionStufe
            {
                ValueOZ = element.Oz,
                Kurztext = element.ShortText ?? string.Empty,
                Langtext = element.LongText ?? string.Empty
            };
            if (!element.IsCategory)
            {
                stufe.Menge = element.Quantity;
                stufe.Einheit = lv.EinheitenZuweisung.AddEinheit(element.Unit ?? string.Empty);
                stufe.Einzelpreis = element.UnitPrice;
                stufe.Gesamtpreis = element.Quantity * element.UnitPrice;
                stufe.Color = PositionStufe.DefaultColor;
            }
            lv.AddPosition(stufe);
        }
        return lv;
    }
}

/*
 * Wraps a JSON REST service for licenses, releases and announcements behind one HttpClient whose
 * base address and API key header are fixed at construction. Each method builds a relative path,
 * sends the request, and turns the body into model types with Newtonsoft.Json. A non-success
 * status throws through EnsureSuccessStatusCode in every method except the license check, which
 * returns null instead. A shared instance is built by Initialize from application settings and
 * read through Instance, so Initialize has to run first or Instance is null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using telneDor.Client.Models;

public class ApiClient
{
    /// <summary>
    /// This one client is reused for every request, and every call carries the same X-API-Key
    /// header set in the constructor.
    /// </summary>
    private readonly HttpClient _http;

    /// <summary>
    /// This holds null until Initialize runs, and each later Initialize call replaces it with a new
    /// client.
    /// </summary>
    public static ApiClient _instance;
    public static ApiClient Instance { get => _instance; }

    public static void Initialize()
    {
        // Host and key come from the appSettings "ApiBaseUrl" and "ApiKey"; without them the defaults stay.
        _instance = new ApiClient(ConfigurationManager.AppSettings["ApiBaseUrl"] ?? "https://beltevio.example",
                                  ConfigurationManager.AppSettings["ApiKey"] ?? "YOUR_API_KEY");
    }


    public ApiClient(string baseUrl, string apiKey)
    {
        _http = new HttpClient();
        _http.BaseAddress = new Uri(baseUrl);
        _http.DefaultRequestHeaders.Add("X-API-Key", apiKey);
    }

    // 🔹 GET
    public async Task<List<License>> GetLicensesAsync()
    {
        var response = await _http.GetAsync("/api/licenses");
        // Any non-2xx status throws HttpRequestException here, so the caller gets no partial list.
        response.EnsureSuccessStatusCode();

        string json = await response.Content.ReadAsStringAsync();
        // A literal JSON null body gives back null rather than an empty list.
        return JsonConvert.DeserializeObject<List<License>>(json);
    }

    // 🔹 POST
    public async Task<License> AddLicenseAsync(License license)
    {
        string json = JsonConvert.SerializeObject(license);
        // The body is sent as UTF-8 with an application/json content type, the same as every other
        // write call here.
        var content = new StringContent(json, Encoding.UTF8, "application/json");

        var response = await _http.PostAsync("/api/licenses", content);
        response.EnsureSuccessStatusCode();

        string responseJson = await response.Content.ReadAsStringAsync();
        // The License returned is parsed from the response body, not the object passed in.
        return JsonConvert.DeserializeObject<License>(responseJson);
    }


    // 🔹 PUT
    public async Task UpdateLicenseAsync(int id, License license)
    {
        string json = JsonConvert.SerializeObject(license);
        var content = new StringContent(json, Encoding.UTF8, "application/json");

        // The id only selects the path, and the body is serialized with its own Id field
        // unchanged.
        var response = await _http.PutAsync($"/api/licenses/{id}", content);
        response.EnsureSuccessStatusCode();
    }

    /// <summary>
    /// This sends the same POST to "/api/licenses" as AddLicenseAsync and parses the reply the same
    /// way.
    /// </summary>
    public async Task<License> SaveLicenseAsync(License license)
    {
        string json = JsonConvert.SerializeObject(license);
        var content = new StringContent(json, Encoding.UTF8, "application/json");

        var response = await _http.PostAsync("/api/licenses", content);
        response.EnsureSuccessStatusCode();

        string responseJson = await response.Content.ReadAsStringAsync();
        return JsonConvert.DeserializeObject<License>(responseJson);
    }

    // 🔹 DELETE
    public async Task DeleteLicenseAsync(int id)
    {
        var response = await _http.DeleteAsync($"/api/licenses/{id}");
        response.EnsureSuccessStatusCode();
    }

    /// <summary>
    /// The lookup uses the string LicenseId on the check path, not the numeric Id. Any non-success
    /// status yields null, so a missing license and a failed request look the same to the caller.
    /// </summary>
    public async Task<License> GetLicenseByIdAsync(string licenseId)
    {
        var response = await _http.GetAsync("/api/licenses/check/" + licenseId);
        if (!response.IsSuccessStatusCode) return null;

        var json = await response.Content.ReadAsStringAsync();
        return JsonConvert.DeserializeObject<License>(json);
    }


    public async Task<List<ReleaseVersion>> GetReleasesAsync()
    {
        var response = await _http.GetAsync("/api/releases");
        response.EnsureSuccessStatusCode();

        var json = await response.Content.ReadAsStringAsync();
        return JsonConvert.DeserializeObject<List<ReleaseVersion>>(json);
    }


    public async Task<ReleaseVersion> AddReleaseAsync(ReleaseVersion release)
    {
        var json = JsonConvert.SerializeObject(release);
        var content = new StringContent(json, Encoding.UTF8, "application/json");


        var response = await _http.PostAsync("/api/releases", content);
        response.EnsureSuccessStatusCode();

        string responseJson = await response.Content.ReadAsStringAsync();
        return JsonConvert.DeserializeObject<ReleaseVersion>(responseJson);
    }

    public async Task<ReleaseVersion> GetLatestReleaseAsync()
    {
        // The server chooses which release counts as latest, and no ordering happens on this side.
        var response = await _http.GetAsync("/api/releases/latest");
        response.EnsureSuccessStatusCode();

        var json = await response.Content.ReadAsStringAsync();
        return JsonConvert.DeserializeObject<ReleaseVersion>(json);
    }


    public async Task DeleteReleaseAsync(int id)
    {
        var response = await _http.DeleteAsync($"/api/releases/{id}");
        response.EnsureSuccessStatusCode();
    }


    public async Task<List<Announcement>> GetAnnouncementsAsync()
    {
        var response = await _http.GetAsync("/api/announcements");
        response.EnsureSuccessStatusCode();

        var json = await response.Content.ReadAsStringAsync();
        return JsonConvert.DeserializeObject<List<Announcement>>(json);
    }

    public async Task<Announcement> GetLatestAnnouncementAsync()
    {
        // As with releases, "latest" is decided by the server.
        var response = await _http.GetAsync("/api/announcements/latest");
        response.EnsureSuccessStatusCode();

        var json = await response.Content.ReadAsStringAsync();
        return JsonConvert.DeserializeObject<Announcement>(json);
    }

    public async Task<Announcement> AddAnnouncementAsync(Announcement announcement)
    {
        var json = JsonConvert.SerializeObject(announcement);
        var content = new StringContent(json, Encoding.UTF8, "application/json");

        var response = await _http.PostAsync("/api/announcements", content);
        response.EnsureSuccessStatusCode();

        var responseJson = await response.Content.ReadAsStringAsync();
        return JsonConvert.DeserializeObject<Announcement>(responseJson);
    }

    public async Task UpdateAnnouncementAsync(int id, Announcement announcement)
    {
        var json = JsonConvert.SerializeObject(announcement);
        var content = new StringContent(json, Encoding.UTF8, "application/json");

        var response = await _http.PutAsync($"/api/announcements/{id}", content);
        response.EnsureSuccessStatusCode();
    }

    public async Task DeleteAnnouncementAsync(int id)
    {
        var response = await _http.DeleteAsync($"/api/announcements/{id}");
        response.EnsureSuccessStatusCode();
    }


}

/*
 * Talks to a remote web service over HTTP through one shared, lock-guarded instance. The instance
 * loads Base64-encoded user and access data from a configuration file into
 * garvotor_easyGis.Data.Instance. The URL builders read that shared data to assemble
 * index_json.php requests carrying action, project, point, client key and token parameters.
 * registerUser and getAccessCredentials call the register endpoint and write accepted values back
 * into the same shared data. requestDataFromUrl fetches reply text synchronously, while
 * requestDocumentFromURLAsync downloads a file and reports progress and completion through the two
 * events.
 */
using easyLC;
using WelvaNix;
using caldero;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace zendaZa.easyGIS
{
    public class Basisfunktionen
    {
        /// <summary>
        /// Each member's name is sent verbatim as the action query value via ToString(), so
        /// renaming a member changes the request the server receives.
        /// </summary>
        public enum requestAction { register, aktivieren, listprojekte, listpunkte, projektpunktneu, deleteprojektpunkt, updateprojektpunkt, listdokumenteprojektpunkt, listobjekteprojekt, leseBild, updateprojektobjekt, deleteprojektobjekt, projektobjektneu }    

        /// <summary>
        /// Client of the latest asynchronous download; it is replaced on every
        /// requestDocumentFromURLAsync call, so cancelFileDownload and the completion handler act
        /// only on the most recent one.
        /// </summary>
        WebClient wc;

        /// <summary>
        /// Backing delegates for FileDelegate, which receives the saved file path, and
        /// FileProgressDelegate, which receives the percentage; both stay null until a listener is
        /// added.
        /// </summary>
        Action<string> adg;
        Action<int> adh;

        /// <summary>
        /// Built once per instance from the configuration folder; deserializeEasyGisUserData reads
        /// the stored user data from this path.
        /// </summary>
        string fileNameSerializedData = Pfade._Instance._Konfigurationspfad + @"\easyGisUser.cfg";
        /// <summary>
        /// Destination of the current download, kept so the completion handler can pass it to
        /// FileDelegate listeners.
        /// </summary>
        string destFileName = "";

        /// <summary>
        /// Private, so instances come only through Instance; the stored user data is loaded at
        /// construction.
        /// </summary>
        Basisfunktionen()
        {
            deserializeEasyGisUserData();
        }

        static Basisfunktionen instance = null;
        static readonly object padlock = new object();
        /// <summary>
        /// Event, addListener über +=
        /// </summary>
        public event Action<string> FileDelegate
        {
            add { adg += value; }
            remove { adg -= value; }
        }

        /// <summary>
        /// Event, addListener über +=
        /// </summary>
        public event Action<int> FileProgressDelegate
        {
            add { adh += value; }
            remove { adh -= value; }
        }
               

        /// <summary>
        /// Does nothing when the file is missing or holds another type. Otherwise the eight fields
        /// are Base64-decoded one after another into the shared data instance; a field that is not
        /// valid Base64 throws FormatException and stops the load partway, leaving the later fields
        /// unchanged.
        /// </summary>
        private void deserializeEasyGisUserData()
        {
            if (File.Exists(fileNameSerializedData))
            {
                SerializationInterface ser = SerializationContainer.LoadFromFile(fileNameSerializedData);

                if (ser is garvotor_easyGis.Data)
                {
                    garvotor_easyGis.Data serData = (garvotor_easyGis.Data)ser;

                    // das kpw ist Base64 codiert. Um klartext wieder herzustellen muss zuerst der String base64 dekodiert werden
                    // und dann erfolgen und UTF8-Codierung
                    byte[] newBytes = Convert.FromBase64String(serData.Kpw);
                    garvotor_easyGis.Data.Instance.Kpw = Encoding.UTF8.GetString(newBytes);

                    newBytes = Convert.FromBase64String(serData.AccessToken);
                    garvotor_easyGis.Data.Instance.AccessToken = Encoding.UTF8.GetString(newBytes);
                    newBytes = Convert.FromBase64String(serData.AccessUrl);
                    garvotor_easyGis.Data.Instance.AccessUrl = Encoding.UTF8.GetString(newBytes);
                    newBytes = Convert.FromBase64String(serData.Port);
                    garvotor_easyGis.Data.Instance.Port = Encoding.UTF8.GetString(newBytes);
                    newBytes = Convert.FromBase64String(serData.Proxy);
                    garvotor_easyGis.Data.Instance.Proxy = Encoding.UTF8.GetString(newBytes);
                    newBytes = Convert.FromBase64String(serData.UserID);
                    garvotor_easyGis.Data.Instance.UserID = Encoding.UTF8.GetString(newBytes);
                    newBytes = Convert.FromBase64String(serData.UserName);
                    garvotor_easyGis.Data.Instance.UserName = Encoding.UTF8.GetString(newBytes);
                    newBytes = Convert.FromBase64String(serData.UserToken);
                    garvotor_easyGis.Data.Instance.UserToken = Encoding.UTF8.GetString(newBytes);

                    
                }
            }
        }

        /// <summary>
        /// Creates the instance under the lock on first use. Every later access reloads the stored
        /// user data, so in-memory values of the shared data are overwritten from the file whenever
        /// it exists and holds the expected type.
        /// </summary>
        public static Basisfunktionen Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {

                        instance = new Basisfunktionen();
                    }
                    else
                    {
                        instance.deserializeEasyGisUserData();
                    }

                    return instance;
                }
            }
        }



        /// <summary>
        /// Returns the startup drive's serial at exactly 16 characters: "1A2B3C4D" is padded with
        /// '7' to "1A2B3C4D77777777", a longer value is cut to its first 16, and an empty result
        /// gives sixteen zeros.
        /// </summary>
        public string GetVolumeSerial()
        {
            string srcPath = Application.StartupPath;
            string ser = this.GetDriveSerialNumber(srcPath);

            // seriennummer auf 16 Stellen auffüllen
            if (ser != string.Empty)
            {
                int serl = ser.Length;
                if (serl < 16)
                    ser = ser.PadRight(16, '7');
                if (serl > 16)
                    ser = ser.Substring(0, 16);
                return ser;
            }



            return "0000000000000000";
        }

        /// <summary>
        /// Queries WMI Win32_LogicalDisk for the root of the given path, so a path under C:\ has
        /// the root "C:\" reduced to DeviceID "C:". If several objects match, the last one's value
        /// wins, and any exception, including a missing serial value, yields an empty string.
        /// </summary>
        public string GetDriveSerialNumber(string drive)
        {
            try
            {
                // Get drive letter
                string serialNumber = string.Empty;
                string rootPathName = Path.GetPathRoot(drive);
                if (rootPathName == null)
                    return serialNumber;
                string driveLetter = rootPathName.Replace("\\", "");

                // If the drive letter is just one character, concat ":" to it
                if (driveLetter.Length == 1)
                {
                    driveLetter += ":";
                }

                // Single quotes in the drive name are backslash-escaped before being placed inside
                // the WQL string literal.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(string.Format("select * from Win32_LogicalDisk where DeviceID='{0}'", driveLetter.Replace("'", "\\'"))))
                {
                    using (ManagementObjectCollection collection = searcher.Get())
                    {
                        foreach (ManagementObject managementObject in collection.Cast<ManagementObject>())
                        {
                            serialNumber = managementObject["VolumeSerialNumber"].ToString();
                        }
                    }
                }

                return serialNumber;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// erzeugt einen Request für EASY-GIS
        /// </summary>
        public string createURL(requestAction action = requestAction.listprojekte, string projektNummer = "", string punktNummer = "")
        {

            // Example: AccessUrl X, action listpunkte and project "P 1" give
            // X/index_json.php?action=listpunkte&EGproName=P%201, followed by kpw, usetkn and
            // acctkn when they are non-empty. Project and point names are escaped; the client key
            // and tokens are appended as stored.
            string url = garvotor_easyGis.Data.Instance.AccessUrl.ToString();


            // url endet nicht auf index_json.php
            if (!url.EndsWith(@"/index_json.php"))
            {
                url = url + @"/index_json.php";
            }

            // jetzt steht die Aktion im request
            url = url + @"?action=" + action.ToString();

            if (projektNummer != string.Empty)
            {
                url = url + @"&EGproName=" + Uri.EscapeDataString(projektNummer);
            }

            if (punktNummer != string.Empty)
            {
                url = url + @"&EGpktName=" + Uri.EscapeDataString(punktNummer);
            }

            // mandanten schlüssel wird mitübermittelt
            if (garvotor_easyGis.Data.Instance.Kpw.ToString() != string.Empty)
            {
                url = url + @"&kpw=" + garvotor_easyGis.Data.Instance.Kpw.ToString();
            }

            // For a license type accepted by IsThalesLicense the stored user token is sent,
            // otherwise the volume serial; going through Instance here reloads the stored user
            // data first.
            if (easyLC.DongleHelper.IsThalesLicense(easyLC.LicenceManager.Instance.GetActiveLicense().Type))
            {
                url = url + @"&usetkn=" + garvotor_easyGis.Data.Instance.UserToken.ToString();
            }

            else if (Basisfunktionen.Instance.GetVolumeSerial().Replace(" ", "") != string.Empty)
            {
                url = url + @"&usetkn=" + Basisfunktionen.Instance.GetVolumeSerial().Replace(" ", "");
            }
            if (garvotor_easyGis.Data.Instance.AccessToken.ToString() != string.Empty)
            {
                url = url + @"&acctkn=" + garvotor_easyGis.Data.Instance.AccessToken.ToString();
            }



            return url;

        }

        /// <summary>
        /// Picks the action from the last three characters of docString: "plan.PDF" gives
        /// ?action=pdf&amp;dir=&lt;project path&gt;&amp;name=, image endings give action=bmp, and
        /// any other ending such as ".jpeg" returns the bare index_json.php URL. The result ends in
        /// name= so the caller appends the file name, as requestDocumentFromURLAsync does with url
        /// + fileName; a docString shorter than three characters throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string createDocURL(string docString)
        {

            string url = garvotor_easyGis.Data.Instance.AccessUrl.ToString();


            // url endet nicht auf index_json.php
            if (!url.EndsWith(@"/index_json.php"))
            {
                url = url + @"/index_json.php";
            }

            // suche nach dem Dateityp
            string doctype = docString.Substring(docString.Length - 3);
            switch (doctype)
            {
                case "pdf":
                case "Pdf":
                case "PDF":
                    url = url + @"?action=pdf&dir=" + easyGIS.Instance.CurrentProjekt.egp_pfad + @"&name=";
                    break;
                case "bmp":
                case "Bmp":
                case "BMP":
                case "jpg":
                case "Jpg":
                case "JPG":
                case "png":
                case "Png":
                case "PNG":
                    url = url + @"?action=bmp&dir=" + easyGIS.Instance.CurrentProjekt.egp_pfad + @"&name=";
                    break;
            }

            return url;

        }

        /// <summary>
        /// Sets a proxy only when both the proxy host and the port are non-empty; a port that is
        /// not an integer makes int.Parse throw FormatException.
        /// </summary>
        public void registerProxy(WebClient client)
        {

            if (garvotor_easyGis.Data.Instance.Proxy.ToString() != "")
            {
                if (garvotor_easyGis.Data.Instance.Port.ToString() != "")
                {
                    UriBuilder bldr = new UriBuilder();
                    bldr.Host = garvotor_easyGis.Data.Instance.Proxy.ToString();
                    bldr.Port = int.Parse(garvotor_easyGis.Data.Instance.Port.ToString());
                    Uri newUri = bldr.Uri;
                    WebProxy myProxy = new WebProxy(newUri);
                    client.Proxy = myProxy;
                }
            }
        }

        /// <summary>
        /// Reads the whole response at url synchronously and returns it as text; network errors
        /// from OpenRead propagate to the caller.
        /// </summary>
        public string requestDataFromUrl(string url, bool registerProxyClient = false)
        {

            Stream objStream;

            WebClient client = new WebClient();

            // These ServicePointManager settings are process-wide and apply to later connections,
            // not only to this client.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            client.Encoding = Encoding.UTF8;

            if (registerProxyClient)
            {
                registerProxy(client);
            }

            objStream = client.OpenRead(url);

            StreamReader sr = new StreamReader(objStream);
            string line = sr.ReadToEnd();

            objStream.Close();
            sr.Close();

            return line;



        }

        /// <summary>
        /// Starts a background download of url + fileName to destFileName and returns immediately;
        /// progress and completion arrive through the handlers below. Each call overwrites the
        /// stored destination, so with overlapping downloads every completion reports the last
        /// destination.
        /// </summary>
        public void requestDocumentFromURLAsync(string url, string fileName, string destFileName)
        {
            this.destFileName = destFileName;
            string sourceFile = url + fileName;

            wc = new WebClient();
            wc.DownloadFileCompleted += Wc_DownloadFileCompleted;
            wc.DownloadProgressChanged += Wc_DownloadProgressChanged;


            Uri downloadLink = new Uri(sourceFile);
            wc.DownloadFileAsync(downloadLink, destFileName);

        }

        /// <summary>
        /// Forwards the client's percentage to FileProgressDelegate listeners, if there are any.
        /// </summary>
        private void Wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (adh != null)
                adh(e.ProgressPercentage);

        }

        /// <summary>
        /// A cancelled or failed download does not raise FileDelegate, so listeners only receive
        /// the path of a completed file.
        /// </summary>
        void Wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled || e.Error != null)
            {
                wc.Dispose();
                return;
            }

            if (adg != null)
                adg(destFileName);
        }

        /// <summary>
        /// Needs a download started first; before that, wc is still null and the call throws
        /// NullReferenceException.
        /// </summary>
        public void cancelFileDownload()
        {
            wc.CancelAsync();
        }

        /// <summary>
        /// Calls the register endpoint with the token and this machine's volume serial. A reply
        /// containing "Zugriff" counts as a refusal and changes nothing. Any other reply stores the
        /// four arguments in the shared data in memory; this method writes no file.
        /// </summary>
        public bool registerUser(string benutzer, string token, string id, string mandant)
        {

            string url = garvotor_easyGis.Data.Instance.RegisterUrl + @"?action=" + Basisfunktionen.requestAction.register.ToString() + @"&kid=" + token + @"&usetkn=" + Basisfunktionen.Instance.GetVolumeSerial().Replace(" ", "");

            WebClient client = new WebClient();
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            Stream objStream = client.OpenRead(url);

            StreamReader sr = new StreamReader(objStream);
            string line = sr.ReadToEnd();

            objStream.Close();
            sr.Close();

            if (line.Contains("Zugriff"))
                return false;

            garvotor_easyGis.Data.Instance.UserName = benutzer;
            garvotor_easyGis.Data.Instance.UserToken = token;
            garvotor_easyGis.Data.Instance.UserID = id;
            garvotor_easyGis.Data.Instance.Kpw = mandant;

            return true;

        }

        /// <summary>
        /// Requests a new access token for the upper-cased stored user name and the stored token,
        /// then parses the reply by string splitting.
        /// </summary>
        public bool getAccessCredentials(string proxy = "", string port = "")
        {


            string url = garvotor_easyGis.Data.Instance.RegisterUrl + @"?action=NeuesToken&user=" + garvotor_easyGis.Data.Instance.UserName.ToUpper() + @"&kid=" + garvotor_easyGis.Data.Instance.UserToken + @"&usetkn=" + Basisfunktionen.Instance.GetVolumeSerial().Replace(" ", "");


            WebClient client = new WebClient();

            Stream objStream = client.OpenRead(url);
            StreamReader sr = new StreamReader(objStream);
            string line = sr.ReadToEnd();

            objStream.Close();
            sr.Close();

            // ist Kpw oder usertoken falsch, kommt eine Meldung zurück
            if (line.Contains("Zugriff"))
                return false;


            // Example: {"T":"abc","Host":"h","x":"y","S":"0"} loses its braces and splits on ,"
            // into four parts. Each part has its quotes removed and keeps the piece after the
            // first colon, so T:abc gives abc. Any other part count returns false.
            line = line.Replace("{", "");
            line = line.Replace("}", "");
            string del = @"" + ",\"";
            string[] ss = line.Split(new string[] { del }, StringSplitOptions.None);


            // hintere Gänsefüßchen entfernen
            List<string> retval = new List<string>();
            if (ss.Length == 4)
            {
                for (int i = 0; i <= ss.Length - 1; i++)
                {
                    ss[i] = ss[i].Replace(@"""", "");
                    string[] sss = ss[i].Split(':');

                    // Pfad vorhanden!
                    if (ss[i].StartsWith("Host"))
                    {
                        ss[i] = ss[i].Replace("Host: ", "");
                        sss[1] = Encoding.UTF8.GetString(Encoding.Default.GetBytes(ss[i]));
                    }

                    retval.Add(sss[1]);
                }

                // letzter Eintrag darf keinen Fehler enthalten
                if (retval[3].Substring(0, 1) == "0")
                {
                    // Reached only when the fourth value starts with 0: the first value becomes
                    // the access token and the second the access URL. Proxy and port are saved
                    // only on this path and only when non-empty; an empty fourth value makes
                    // Substring throw instead.
                    garvotor_easyGis.Data.Instance.AccessToken = retval[0];
                    garvotor_easyGis.Data.Instance.AccessUrl = retval[1];

                    // Proxy Einstellungen
                    if (proxy != string.Empty)
                        garvotor_easyGis.Data.Instance.Proxy = proxy;
                    if (port != string.Empty)
                        garvotor_easyGis.Data.Instance.Port = port;

                    return true;
                }
            }


            return false;

        }

    }
}

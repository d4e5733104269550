/*
 * Holds one shared downloader that fetches background map images from a WMS or OSM service into a
 * file and reports progress and completion through two events. getMapDataFromURLAsync picks the
 * request: for OSM it converts the extent corners to WGS84 from the project's UTM or Gauss-Krüger
 * coordinates, otherwise it asks the project's WMS service for a URL. The started WebClient feeds
 * the two handlers at the end, which raise FileProgressDelegate and MapDownloaded, so subscribers
 * must attach before a download starts to see it. It also loads the configured service list from
 * JSON and reads WFS feature text synchronously.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using DotSpatial.Projections;
using Newtonsoft.Json;
using GeometrieManager;

namespace zendaZa.garvotor_wms
{
    public sealed class WebMapService
    {
        private Action mapDownloadedCallback;
        private Action<int> fileProgressCallback;
        private WebClient wc;
        private MapService currentWMSService = new MapService();
        private MapService currentOSMService = new MapService();
        private string destFileName = "";

        private WebMapService()
        {

        }

        private static WebMapService instance = null;
        private static readonly object padlock = new object();

        public static WebMapService Instance
        {
            get
            {
                // The lock makes the null check and the creation one step, so concurrent first
                // callers still get a single instance. Every later read also takes the lock.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new WebMapService();
                    }
                    return instance;
                }
            }
        }

        #region Properties

        public MapService CurrentWMSService
        {
            get { return currentWMSService; }
            set { currentWMSService = value; }
        }

        public MapService CurrentOSMService
        {
            get { return currentOSMService; }
            set { currentOSMService = value; }
        }

        public event Action MapDownloaded
        {
            add
            {
                Action observed = this.mapDownloadedCallback;
                Action expected;

                // Builds a new combined delegate from the value read, then swaps it in only if the
                // field still holds that same reference. If another thread changed the field in
                // between, CompareExchange returns the newer value and the loop retries with it.
                do
                {
                    expected = observed;
                    Action updated = (Action)Delegate.Combine(expected, value);
                    observed = System.Threading.Interlocked.CompareExchange<Action>
                        (ref this.mapDownloadedCallback, updated, expected);
                }

                while ((object)observed != (object)expected);
            }
            remove
            {
                Action observed = this.mapDownloadedCallback;
                Action expected;

                // Same retry loop with Delegate.Remove; removing a handler that was never added
                // leaves the list unchanged.
                do
                {
                    expected = observed;
                    Action updated = (Action)Delegate.Remove(expected, value);
                    observed = System.Threading.Interlocked.CompareExchange<Action>
                        (ref this.mapDownloadedCallback, updated, expected);
                }

                while ((object)observed != (object)expected);
            }
        }

        public event Action<int> FileProgressDelegate
        {
            add
            {
                Action<int> observed = this.fileProgressCallback;
                Action<int> expected;

                do
                {
                    expected = observed;
                    Action<int> updated = (Action<int>)Delegate.Combine(expected, value);
                    observed = System.Threading.Interlocked.CompareExchange<Action<int>>
                        (ref this.fileProgressCallback, updated, expected);
                }

                while ((object)observed != (object)expected);
            }
            remove
            {
                Action<int> observed = this.fileProgressCallback;
                Action<int> expected;

                do
                {
                    expected = observed;
                    Action<int> updated = (Action<int>)Delegate.Remove(expected, value);
                    observed = System.Threading.Interlocked.CompareExchange<Action<int>>
                        (ref this.fileProgressCallback, updated, expected);
                }

                while ((object)observed != (object)expected);
            }
        }
        #endregion

        #region Functions

        public String GetFeaturesFromURLAsync(String url)
        {        
            // Runs synchronously: the call blocks until the whole response body has been read and
            // returns it as one string.
            WebClient wc = new WebClient();
            // ServicePointManager settings are process-wide, so forcing TLS 1.2 here also applies
            // to every later request in the application.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            wc.Encoding = System.Text.Encoding.UTF8;
            Stream data = wc.OpenRead(url);
            StreamReader reader = new StreamReader(data);
            String s = reader.ReadToEnd();
            data.Close();
            reader.Close();
            return s;       
        }

        public List<MapService> getServices()
        {
            String filePath = WelvaNix.Pfade._Instance._KonfigurationspfadMisc + @"WMSServices.json";
            // No configuration file means no services, returned as an empty list rather than null.
            if (!File.Exists(filePath))
            {
                return new List<MapService>();
            }

            String json = File.ReadAllText(filePath);
            // JSON of null yields null. Each element is built with MapService's parameterless
            // constructor and public setters.
            return JsonConvert.DeserializeObject<List<MapService>>(json);
        }

        /// <summary>
        /// The source zone is fixed and not read from the project, unlike the zone choice in
        /// UTMToWGS84.
        /// </summary>
        public (double, double) GKToWGS84(GeoPoint geoPoint)
        {
            //Gauß-Krüger Zone 3
            ProjectionInfo pStart = KnownCoordinateSystems.Projected.GausKrugerOther.Pulkovo1942Adj19833DegreeGKZone3;
            //Geographic latitude-longitude WGS84
            ProjectionInfo pEnd = KnownCoordinateSystems.Geographic.World.WGS1984;
            // ReprojectPoints overwrites xy in place; start index 0 and count 1 convert just this
            // one pair, with z holding a single zero height.
            double[] xy = new double[2] { geoPoint.X, geoPoint.Y };
            double[] z = new double[1];
            Reproject.ReprojectPoints(xy, z, pStart, pEnd, 0, 1);
            return (xy[0], xy[1]);
        }

        public (double, double) UTMToWGS84(GeoPoint geoPoint)
        {
            System.Drawing.PointF inPoint = new System.Drawing.PointF((float)geoPoint.X, (float)geoPoint.Y);

            ProjectionInfo pStart;
            // Stripe 32 selects UTM zone 32N; any other value falls back to zone 33N.
            if (WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateStripe == 32)
                pStart = KnownCoordinateSystems.Projected.UtmWgs1984.WGS1984UTMZone32N;
            else
                pStart = KnownCoordinateSystems.Projected.UtmWgs1984.WGS1984UTMZone33N;

            // geographic latitude-longitude WGS84
            ProjectionInfo pEnd = KnownCoordinateSystems.Geographic.World.WGS1984;

            double[] xy = new double[2] { inPoint.X, inPoint.Y };
            double[] z = new double[1];

            Reproject.ReprojectPoints(xy, z, pStart, pEnd, 0, 1);
            return (xy[0], xy[1]);
        }

        public void getMapDataFromURLAsync(String destFileName, GeoExtents ext, ServiceType type)
        {
            this.destFileName = destFileName;
            if (type == ServiceType.OSM)
            {
                (double, double) minPos = (0, 0);
                (double, double) maxPos = (0, 0);
                int pow = 0;
                //UTM is used
                if (WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum == WelvaNix.coordSystem.UTM_System)
                {
                    minPos = (ext.MinPoint.X, ext.MinPoint.Y);
                    maxPos = (ext.MaxPoint.X, ext.MaxPoint.Y);
                    // With PredecimalNorth 7 the X value is reduced modulo 1,000,000, and with 8
                    // or more modulo 10,000,000. For example, 7 and an X of 32,450,000.5 give
                    // 450,000.5. Y is passed through unchanged.
                    if (WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.PredecimalNorth > 6)
                    {
                        pow = WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.PredecimalNorth == 7 ? 1000000 : 10000000;
                        minPos.Item1 = ext.MinPoint.X % pow;
                        maxPos.Item1 = ext.MaxPoint.X % pow;
                    }

                    minPos = UTMToWGS84(new GeoPoint() { X = minPos.Item1, Y = minPos.Item2 });
                    maxPos = UTMToWGS84(new GeoPoint() { X = maxPos.Item1, Y = maxPos.Item2 });
                }
                else if (WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum == WelvaNix.coordSystem.Gauss_Kruger_System)
                {
                    // Gauss-Krüger corners are converted directly; for any other coordinate system
                    // both corners stay at (0, 0).
                    minPos = GKToWGS84(ext.MinPoint);
                    maxPos = GKToWGS84(ext.MaxPoint);
                }
                // The image is always 1000 pixels wide, and its height keeps the extent's aspect
                // ratio, truncated: a 2000 by 1000 extent gives ratio 2 and height 500. A
                // zero-height extent gives an infinite ratio and height 0.
                double ratio = ext.GetWidth() / ext.GetHeight();
                int width = 1000;
                int height = (int)(1000.0 / ratio);

                CultureInfo culInv = CultureInfo.CreateSpecificCulture("en-US");
                // The WGS84 corners are written with seven decimals and an en-US decimal point,
                // and the image is requested as jpg.
                String url = Instance.CurrentOSMService.URL + "?bbox=" + string.Format(culInv, "{0:f7}", minPos.Item1) + "," + string.Format(culInv, "{0:f7}", minPos.Item2) + "," + string.Format(culInv, "{0:f7}", maxPos.Item1) + "," + string.Format(culInv, "{0:f7}", maxPos.Item2) + @"&width=" + width.ToString() + "&height=" + height.ToString() + "&format=jpg";
                               
                wc = new WebClient();
                wc.DownloadFileCompleted += Wc_DownloadFileCompleted;
                wc.DownloadProgressChanged += Wc_DownloadProgressChanged;
                // Returns as soon as the download starts; progress and completion arrive later
                // through the handlers below.
                wc.DownloadFileAsync(new Uri(url), destFileName);
                return;
            }

            // Non-OSM requests use the WMS service stored in the project, not CurrentWMSService.
            // An empty URL means GetServiceURL refused; its message is shown and no download
            // starts.
            String url2 = WelvaNix.Projekt._Instance._Projektinformationen._MapServiceWMS.GetServiceURL(ext, out String mssg);
            if(url2 == "")
            {
                fenreNo.MessageInterface.Instance.ShowMessageBox(mssg, "Error");
                return;
            }

            wc = new WebClient();
            wc.DownloadFileCompleted += Wc_DownloadFileCompleted;
            wc.DownloadProgressChanged += Wc_DownloadProgressChanged;
            wc.DownloadFileAsync(new Uri(url2), destFileName);
        }
        #endregion

        #region Events

        private void Wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Forwards the client's percentage to FileProgressDelegate subscribers; with none, the
            // progress is dropped.
            if (fileProgressCallback != null)
            {
                fileProgressCallback(e.ProgressPercentage);
            }
        }

        private void Wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A cancelled or failed download disposes the client and does not raise MapDownloaded.
            if (e.Cancelled || e.Error != null)
            {
                wc.Dispose();
                return;
            }

            // Subscribers run only for a download that finished without cancellation or error.
            if (mapDownloadedCallback != null)
            {
                mapDownloadedCallback();
            }
        }
      #endregion
    }
}

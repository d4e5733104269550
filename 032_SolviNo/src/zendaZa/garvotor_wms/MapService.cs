/*
 * Describes one web map service (address, country, layer, feature types and service kind) and
 * turns it into request URLs for a map extent. Its fields pass through the SerializationInterface
 * callback in two data versions, and WebMapService also fills instances from JSON through the
 * public setters. GetServiceURL builds a WMS 1.3.0 image request and GetWFSFeatureURL a WFS 1.0.0
 * feature request, both reading the EPSG code from the project singleton.
 */
using System;
using caldero;
using System.Globalization;
using System.Net.Sockets;
using GeometrieManager;

namespace zendaZa.garvotor_wms
{
    public class MapService : SerializationInterface
    {
        private readonly String filePath;
        private ServiceType type;
        private String url = String.Empty;
        private String land = String.Empty;
        private String layer = String.Empty;
        private String featureTypes = String.Empty;

        /// <summary>
        /// Needed for JSON deserialization in WebMapService.getServices, which creates the instance
        /// first and then sets its properties.
        /// </summary>
        public MapService()
        {

        }

        public String FileName
        {
            // The file name comes from the enum member's name, so ServiceType.OSM gives
            // "OSMServer.garvotor". Renaming an enum member changes the file name.
            get { return type.ToString() + @"Server.garvotor"; }
        }

        public String BackgroundLayerName
        {
            get; set;
        }

        public String Land
        {
            get
            {
                return land;
            }
            set
            {
                land = value;
            }
        }

        public String URL
        {
            get
            {
                return url;
            }
            set
            {
                url = value;
            }
        }

        public String Layer
        {
            get
            {
                return layer;
            }
            set
            {
                layer = value;
            }
        }

        public String FeatureTypes
        {
            get
            {
                return featureTypes;
            }
            set
            {
                featureTypes = value;
            }
        }

        public ServiceType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        #region SerializationInterface Members

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            // Each field is assigned from the value the callback returns. Version 2 handles
            // FeatureTypes and the service type first, then the three fields that version 1
            // already had. Version 1 data carries no FeatureTypes or type, so those keep their
            // current values.
            if (cb.SerializationVersion == 2)
            {
                FeatureTypes = cb.AddString(FeatureTypes);
                type = (ServiceType)cb.AddEnum((int)type);
                Land = cb.AddString(Land);
                URL = cb.AddString(URL);
                Layer = cb.AddString(Layer);
            }
            else if (cb.SerializationVersion == 1)
            {
                Land = cb.AddString(Land);
                URL = cb.AddString(URL);
                Layer = cb.AddString(Layer);
            }
        }

        #endregion

        public String GetWFSFeatureURL(GeoExtents ext)
        {
            // The en-US culture fixes the decimal point, so a MinPoint.X of 3500.25 is written as
            // 3500.250 whatever the machine's locale. f3 rounds each bound to three decimals,
            // listed as min X, min Y, max X, max Y.
            CultureInfo culInv = CultureInfo.CreateSpecificCulture("en-US");
            return URL + "?service=WFS&version=1.0.0&request=GetFeature&typename=" + FeatureTypes + "&propertyName=()&srsName=EPSG:" + WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.EPSG + "&bbox=" +
                string.Format(culInv, "{0:f3}", ext.MinPoint.X) + "," + string.Format(culInv, "{0:f3}",ext.MinPoint.Y) + "," + string.Format(culInv, "{0:f3}", ext.MaxPoint.X) + "," + string.Format(culInv, "{0:f3}", ext.MaxPoint.Y);
        }

        public String GetServiceURL(GeoExtents ext, out String mssg)
        {
            mssg = "";
            // An empty EPSG code stops here with an empty return value and a message in mssg. The
            // caller in WebMapService tests for the empty string and shows mssg.
            if (WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.EPSG == "")
            {               
                mssg = "Das Koordinatensystem ist nicht definiert!";
                return "";
            }

            // Same en-US formatting as the WFS URL, so the bbox always uses a decimal point and
            // three decimals.
            CultureInfo culInv = CultureInfo.CreateSpecificCulture("en-US");
            int width = 1687;
            int height = 600;
            // Only the first three characters of Land form the path segment. A Land shorter than
            // three characters returns "" with the reason in mssg, and a null Land leaves the
            // segment empty.
            if (Land != null && Land.Length < 3)
            {
                mssg = "Das Land ist nicht definiert!";
                return "";
            }
            // A Land of "Bayern" puts "Bay" between URL and "/wms". The width and height are fixed
            // and do not follow the extent's aspect ratio.
            return URL + "/" + Land?.Substring(0, 3) + "/" + "wms?service=WMS&version=1.3.0&layers=" + Layer + "&format=image/png" +
                   string.Format("&width={0}", width) + string.Format("&height={0}", height) + "&CRS=EPSG:" + WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.EPSG + "&bbox=" +
                string.Format(culInv, "{0:f3}", ext.MinPoint.X) + "," + string.Format(culInv, "{0:f3}", ext.MinPoint.Y) + "," + string.Format(culInv, "{0:f3}", ext.MaxPoint.X) + "," + string.Format(culInv, "{0:f3}", ext.MaxPoint.Y);
        }

    }
}

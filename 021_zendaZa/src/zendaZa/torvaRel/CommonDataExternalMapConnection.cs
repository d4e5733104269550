/*
 * Fetches a background map for the current screen area from an OSM or WMS service and, when the
 * download event fires, adds the saved image to the project as a non-selectable bitmap layer.
 * CalculateCurrentData stores the service type, the rounded world extents and the target file name
 * in fields. OnFileDownloaded later reads those fields, so both must run on the same instance.
 * registerEvents subscribes the handler to the service's download event. Any other service type
 * writes a WFS feature response to a file in the project folder instead.
 */
using WelvaNix;


namespace zendaZa.torvaRel
{
    public class CommonDataExternalMapConnection : torvaRel.CommonDataExternalConnection
    {
        const string OSM_MAP_PREFIX = "OSM-Karte:";
        const string WMS_MAP_PREFIX = "WMS-Karte:";


        public CommonDataExternalMapConnection()
        {
        }

        public void registerEvents()
        {
            // Each call adds another subscription, so calling it twice makes every download create
            // two layers.
            garvotor_wms.WebMapService.Instance.MapDownloaded += OnFileDownloaded;
        }

        garvotor_wms.ServiceType _type;

        string _fileName = string.Empty;
        public string FileName { get => _fileName; set => _fileName = value; }


        /// <summary>
        /// Shared between CalculateCurrentData, which fills it, and OnFileDownloaded, which places
        /// the image with it.
        /// </summary>
        private GeometrieManager.GeoExtents ext = new GeometrieManager.GeoExtents();
        public void OnFileDownloaded()
        {
            // Each download replaces Image with a new container spanning the stored min and max
            // corners, anchored at the lower-left corner.
            Image = new BralaVel.CAD_ImageContainer_Position();
            Image.FilePath = _fileName;
            Image.Vertex1.X = ext.MinPoint.X;
            Image.Vertex1.Y = ext.MinPoint.Y;
            Image.Vertex2.X = ext.MaxPoint.X;
            Image.Vertex2.Y = ext.MaxPoint.Y;
            Image.InsertPoint.X = Image.Vertex1.X;
            Image.InsertPoint.Y = Image.Vertex1.Y;

            var layer = new BralaVel.CAD_ObjectLayer();
            layer.Add(Image);

            var entry = new caltaBex.projectCadLayerEntry();
            // For any type other than OSM or WMS, entry.Name keeps its default value.
            if (_type == garvotor_wms.ServiceType.OSM)
            {
                entry.Name = OSM_MAP_PREFIX + garvotor_wms.WebMapService.Instance.CurrentOSMService.BackgroundLayerName;
            }
            else if (_type == garvotor_wms.ServiceType.WMS) 
            {
                // If no WMS service is configured, the null-conditional yields null and the name
                // is just the prefix.
                entry.Name = WMS_MAP_PREFIX + Projekt._Instance._Projektinformationen._MapServiceWMS?.BackgroundLayerName;
            }
            
            entry.CadLayer = layer;
            entry.LayerSource = caltaBex.projectCadLayerEntry.LayerSourceDef.BITMAP;
            entry.IsSelectable = false;

            var entryNode = caltaBex.projectCadLayerTool._Instance.AddLayer(entry);

            global::ixderen.LayerFunctions.baseModuleLayerTool._Instance.RefreshNodeData();
        }


        public override void CalculateCurrentData(garvotor_wms.ServiceType type)
        {
            _type = type;
            // Fills ext with the visible screen area in world coordinates.
            lorlaZa.graphicDataSource.StandardDataSourceModule.GetScreenExtentsInWorldcoordinates(ext);

            // The extents are rebuilt around the old centre and grown by the old width through
            // ExtendByOffset.
            var center = ext.CenterPoint.createCopy();
            var width = ext.GetWidth();
            ext.Init();
            var worked1 = ext.ExtendByPoint(center);
            ext.ExtendByOffset(width);

            // Runden der Extents auf ganze Zahlen
            ext.MinPoint.X = (int)ext.MinPoint.X;
            ext.MinPoint.Y = (int)ext.MinPoint.Y;
            ext.MaxPoint.X = (int)ext.MaxPoint.X;
            ext.MaxPoint.Y = (int)ext.MaxPoint.Y;

            if (type == garvotor_wms.ServiceType.WMS)
            {
                _fileName = Projekt._Instance._Projektinformationen._MapServiceWMS?.FileName;
                _fileName = System.IO.Path.Combine(Projekt._Instance._Projektpfad, Projekt._Instance._Projektinformationen._MapServiceWMS?.BackgroundLayerName + "_" + Projekt._Instance._Projektinformationen._MapServiceWMS?.FileName);
                // The request runs asynchronously; the image is placed only when MapDownloaded
                // invokes OnFileDownloaded.
                garvotor_wms.WebMapService.Instance.getMapDataFromURLAsync(_fileName, ext, type);
            }
            else if (type == garvotor_wms.ServiceType.OSM)
            {
                _fileName = System.IO.Path.Combine(Projekt._Instance._Projektpfad, garvotor_wms.WebMapService.Instance.CurrentOSMService?.BackgroundLayerName + "_" + garvotor_wms.WebMapService.Instance.CurrentOSMService?.FileName);
                garvotor_wms.WebMapService.Instance.getMapDataFromURLAsync(_fileName, ext, type);
            }
            else
            {
                // For other types, the response to the WFS feature URL for the current extents is
                // written as text to wfs_data_ in the project path.
                System.IO.File.WriteAllText(Projekt._Instance._Projektpfad + @"\wfs_data_",
                    garvotor_wms.WebMapService.Instance.GetFeaturesFromURLAsync(Projekt._Instance._Projektinformationen._MapServiceWMS?.GetWFSFeatureURL(ext)));
            }
        }
    }
}

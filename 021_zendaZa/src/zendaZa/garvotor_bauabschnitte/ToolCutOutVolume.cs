/*
 * Builds cut-out volumes for a part area. It asks the UI to select 3D bodies inside the part
 * area's polygon, stores them as connected objects, and turns each into a VolumeDescription whose
 * volume is created against that polygon. CreateVolumeWithInterfaceObjectSelection drives the
 * whole path, SetCreatedVolumesFor rebuilds a part area's volume list from its connected objects,
 * and VolumeUpdateBy rebuilds the volume of one description. ForceRefresh is shared state that
 * each volume creation passes on, and ShowErrorMessage controls whether messages are shown.
 */
namespace zendaZa.garvotor_bauabschnitte
{
    using System.Collections.Generic;
    using System.Linq;

    using zendaZa.ixderen.Koerper3DFunctions.BAP;

    using solsaBex;

    using solvino;


    using GeometrieManager;



    public class ToolCutOutVolume
    {
        /// <summary>
        /// Passed to each CreateVolume call; VolumeUpdateBy sets it to true and nothing here resets
        /// it, so later calls on the same instance also force a rebuild.
        /// </summary>
        public bool ForceRefresh = false;


        private bool _showErrorMessage = true;



        public ToolCutOutVolume()
        {
        }



        /// <summary>Gets or sets a value indicating whether show error message.</summary>
        public bool ShowErrorMessage
        {
            get
            {
                return this._showErrorMessage;
            }

            internal set
            {
                this._showErrorMessage = value;
            }
        }



        public void CreateVolumeWithInterfaceObjectSelection()
        {
            // Without a current part area, a new one is used in its place.
            Bauabschnitt_PartArea currentobj = BauabschnittModul._Instance.CurrentPartArea ?? new Bauabschnitt_PartArea();

            Bauabschnitt_PartArea polygon = currentobj;
            BauabschnittSelectVol_ReturnObject result = this.SelectLayersWithinPolygon(polygon.Polyline.Polyline);

            // The outcomes are checked in order: abort, nothing selectable, no volume found; each
            // of these ends without changing the part area.
            if (result.SelectionAbort)
            {
                return;
            }

            if(result.NoSelectableElements)
            {
                if(this._showErrorMessage)
                {
                    garvotorMessageBox.ShowMessage("Es konnte keine auswählbare Ebene im Polygon gefunden werden. Die Zeiträume der Haupt- und Teilflächen müssen komplett innerhalb des Polygons liegen.", "Info");
                }
                return;
            }

            if (result.ReturnList.Count() <= 0)
            {
                if(this._showErrorMessage)
                {
                    var ret = garvotorMessageBox.ShowMessage("Es konnte kein Volumen im Polygon gefunden werden.", "Info");
                }
             
                return;
            }

            List<Bauabschnitt_ConstructionProperty> returnList = result.ReturnList;


            polygon.SetConnectedObjects(returnList);

            // A part area that is not yet calculated takes over the calculation link of the first
            // selected volume.
            if (!polygon.IsCalculated)
            {
                polygon.inheritAZ(returnList.First().VolumeInfo.GetCLink());
            }

            this.SetCreatedVolumesFor(polygon);

            // Node data is refreshed before the UI reloads the tree.
            DataBauabschnittTool.RefreshNodeData(false);
            BauabschnittUI._Instance.ReloadNodes();

        }



        internal void SetCreatedVolumesFor(Bauabschnitt_PartArea currentobj)
        {
            var createdVolumes = this.AddSelectedObjectsToList(currentobj);
            // The created list is replaced, not merged, so volumes from an earlier run do not
            // remain.
            currentobj.CreatedVolumes.Clear();
            currentobj.CreatedVolumes.AddRange(createdVolumes);
            currentobj.SetVolumeProperties();
        }



        private List<VolumeDescription> AddSelectedObjectsToList(Bauabschnitt_PartArea currentobj)
        {
            return this.AddSelectedObjectsToList(currentobj.Polyline, currentobj.ConnectedObjects);
        }



        public List<VolumeDescription> AddSelectedObjectsToList(GeoObjectPolyline polygon, IEnumerable<Bauabschnitt_ConstructionProperty> selectedObjects)
        {
            var tempPolyline = new VolumeDescriptionPolyline
            {
                Polyline = polygon
            };

            var returnList = this.AddSelectedObjectsToList(tempPolyline, selectedObjects);

            return returnList;
        }



        private List<VolumeDescription> AddSelectedObjectsToList(VolumeDescriptionPolyline polyline, IEnumerable<Bauabschnitt_ConstructionProperty> selectedObjects)
        {
            List<VolumeDescription> returnList = new List<VolumeDescription>();

            foreach (Bauabschnitt_ConstructionProperty anobject in selectedObjects)
            {
                VolumeDescription desc;

                // Layer bodies are tested before construction bodies; a body of either kind
                // without volume falls back to a plain VolumeDescription.
                if (anobject.VolumeInfo is ILayerBody layer && layer.HasVolume())
                {
                    desc = new VolumeDescriptionPickedLayer(layer, anobject.LayerInfo);
                }
                else if (anobject.VolumeInfo is IConstructionBody macro && macro.HasVolume())
                {
                    desc = new VolumeDescriptionPickedMacro(macro, anobject.MacroInfo);
                }
                else
                {
                    desc = new VolumeDescription();
                }


                this.SetData(desc, anobject, polyline);

                // Error messages are turned off here; a description whose volume cannot be created
                // is left out, so the result may be shorter than the selection.
                if (this.stampOutHorizonsOnLine(desc, false))
                {
                    returnList.Add(desc);
                }
            }

            return returnList;
        }



        private void SetData(VolumeDescription description, Bauabschnitt_ConstructionProperty layer, VolumeDescriptionPolyline polyline)
        {
            description.SetData(layer, polyline);
        }



        public BauabschnittSelectVol_ReturnObject SelectLayersWithinPolygon(GeoObjectPolyline geoObjectPolyline)
        {
            return this.SelectLayersWithinPolygon(geoObjectPolyline, false);
        }



        public BauabschnittSelectVol_ReturnObject SelectLayersWithinPolygon(GeoObjectPolyline geoObjectPolyline, bool onlyGMLayers)
        {
            int maxcount = 500; //Maximale Anzahl zurückgelieferter Objekte

            return BauabschnittUI._Instance.CallSelectVolumeInformation(maxcount, geoObjectPolyline, onlyGMLayers);
        }



        private bool stampOutHorizonsOnLine(VolumeDescription description, bool showErrorMessage = true)
        {
            if (description == null || description.Originalobject == null)
            {
                return false;
            }

            // Element-specific properties are set before the volume and triangle checks and reset
            // before CreateVolume runs.
            this.EnableSingleElement(description);
            if (!description.Originalobject.HasVolume())
            {
                return false;
            }

            // A body with an empty triangle list gives no volume; the error is listed only when
            // messages are on.
            if (description.Originalobject.VolumeObject._Container.GetCompleteTriangleList().Count < 1)
            {
                if (showErrorMessage)
                {
                    GARVOTOR_errorList._Instance.addError(description + ": keine 3D-Triangles vorhanden!");
                }

                return false;
            }

            this.DisableSingleElement(description);

            return description.CreateVolume(showErrorMessage, this.ForceRefresh);
        }



        /// <summary>
        /// Rebuilds the volume of the description from its current raw data, never from the cache,
        /// and returns it; null when it cannot be built.
        /// </summary>
        public zalroRia.VolumeObject3D VolumeUpdateBy(VolumeDescription description)
        {
            this.ForceRefresh = true;
            if (!this.stampOutHorizonsOnLine(description, this.ShowErrorMessage))
            {
                return null;
            }
            // The volume is read from the description only after its creation succeeded.
            description.GetVolume3D(out zalroRia.VolumeObject3D volume);
            return volume;
        }


        private void EnableSingleElement(VolumeDescription description)
        {
            description.SetSpecificElementProperties();
        }



        private void DisableSingleElement(VolumeDescription description)
        {
            description.ResetSpecificElementProperties();
        }


    }
}

/*
 * Manages the soil-layer module from static entry points. It parses drill-hole layer definitions
 * from text, compares the layer sequences of pavements, refreshes and redraws drill holes, exports
 * their triangle volumes to CPIXML, lets the user pick points, and opens the overview and
 * homogeneous-region forms. The drill holes and regions themselves come from the shared
 * drillHoleContainer singleton. additionalGraphics draws the region border lines and shares the
 * container's ID. homogenRegion is a serializable name and colour pair. printDrillHoles writes
 * every drill hole and its layers into a paged PDF report built on a template.
 */
using System;
using System.Collections.Generic;
using lorlaZa;
using solvino;
using talneRa;
using solbeNia;
using solsaBex;
using caltaBex;
using zalroRia;
using GeometrieManager;
using bridaVik;
using prirozo;
using zendaZa;
using telsaLor;
using briraVik.isl_soilLayers;

namespace briraVik.garvotor_soilLayers
{
    public static class garvotor_Fachkonzept
    {
        public static bool isCapturingByDepth = false;

        /// <summary>
        /// The string form of volumeType.Baugrund; delHorizonGoup uses it as the horizon group name
        /// to remove.
        /// </summary>
        public static String groupName = zalroRia.volumeType.Baugrund.ToString();
        
        /// <summary>
        /// A single shared additionalGraphics instance that draws the region borders of
        /// drillHoleContainer.
        /// </summary>
        public static additionalGraphics myGraphics = new additionalGraphics();



        /// <summary>
        /// Compares every pavement with every other pavement and returns one text line for each
        /// ordered pair with the same layer sequence. A matching pair A, B therefore appears twice,
        /// as (A, B) and as (B, A). Pairs with equal IDs are skipped, so a pavement is never
        /// compared with itself.
        /// </summary>
        public static List<String> testLayerTypes() {
            //Aufbauten aus Oberbaumodul, ob mehrere die Gleiche Schichtenabfolge haben
            List<string> strList = new List<string>();

            var Pavements = solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.GetOberbauten();
            foreach (var pav1 in Pavements)
            {
                foreach (var pav2 in Pavements)
                {
                    if (pav1.ID.Equals(pav2.ID)) continue;
                    if (isEqualType(pav1, pav2))
                    {
                        strList.Add("Aufbau mit ID " + pav1.Name + ": und ID " + pav2.Name);
                    }
                }
            }
            return strList;
        }

        private static bool isEqualType(garvotor_interface_oberbauten3D_oberbau pavment1, garvotor_interface_oberbauten3D_oberbau pavment2)
        {
            // Checking the counts first keeps layers2[i] in range inside the loop. Layers are then
            // matched by name, position by position, so the order of the layers matters.
            if (pavment1.IF_getSchichtenCount() != pavment2.IF_getSchichtenCount()) return false;
            List<garvotor_interface_oberbauten3D_schicht> layers1 = pavment1.IF_GetSchichten();
            List<garvotor_interface_oberbauten3D_schicht> layers2 = pavment2.IF_GetSchichten();
            for (int i = 0;i < layers1.Count; i++)
                if (layers1[i].IF_GetName() != layers2[i].IF_GetName()) return false;

            return true;
        }


        /// <summary>
        /// Parses groups of four fields separated by "#" or ":": a number, two identifiers passed
        /// to createOrFindLayer, and a homogeneous-region name. On any failure it returns false,
        /// and tempList keeps the layers parsed before the failing group.
        /// </summary>
        public static bool createLayerList(String inputString, out List<baseSoilLayer> tempList, bool isThickness, layerType stoneType, out string mssg)
        {
            mssg = "";
            tempList = new List<baseSoilLayer>();
            
            
            baseSoilLayer bSL;
            String[] sepA = { "#" , ":"};
            String[] tempA = inputString.Split(sepA,StringSplitOptions.None);
            int count = tempA.Length;
            // The total number of fields must be a multiple of four. An empty input splits into
            // one empty field, so it fails here.
            if (count % 4 != 0) {
                mssg = "Zahl der Einträge falsch";
                return false;
            }

            double cT;
            // Holds the lower coordinate of the previous layer, starting at 0, for
            // coordinate-based input.
            double lL = 0;
            for (int i = 0; i < count; i += 4)
            {

                // The decimal point is replaced by the current culture's decimal separator. A parse
                // failure returns false with mssg still empty.
                if (!Double.TryParse(tempA[i].Trim().Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out cT)) return false;
                // A null result means the two identifiers match no layer for this stoneType, and
                // the whole input is rejected.
                bSL = allSoilLayers._Instance.createOrFindLayer(stoneType, tempA[i + 1], tempA[i + 2]);
                if (bSL == null) {
                    mssg = "Einträge " + inputString + " konnten nicht zu einem Booden eingeordnet werden!";
                    return false;
                }
                // With isThickness the number is the thickness itself. Otherwise it is a lower
                // coordinate, and the thickness is the difference from the previous one. Example:
                // "1.5#a#b#R1#4#c#d#R2" gives thicknesses 1.5 and 2.5, while a second value of 1.0
                // would give -0.5 and be rejected.
                if (isThickness)
                {
                    bSL.Thickness = cT;
                }
                else
                {
                    bSL.Thickness = cT - lL;
                    if (bSL.Thickness < 0.0)
                    {
                        mssg = "Untere Bodenschichtkoordinate Schicht " + tempA[i + 1] + " ergibt negative Schichtdicke!";
                        return false;
                    }
                    else lL = cT;
                }
                bSL.HomogenRegionName = tempA[i + 3];
                tempList.Add(bSL);
            }

            return true;
        }

        /// <summary>
        /// Modell aktualisieren
        /// </summary>
        public static void refreshModel(garvotor_drillHole newDrillHole)
        {
            // The lower levels are set before the 3D layers are built. The hole is then added as a
            // buffered object, its buffer is redrawn, and the module's buffered nodes are
            // refreshed.
            if (newDrillHole == null) return;
            newDrillHole.setMyLowerLevels();
            newDrillHole.createAllLayers3D();
            dgmModuleInterface._Instance.GC.GL.AddBufferedObject((garvotor_interface_bufferedDrawable)newDrillHole);
            newDrillHole.GetDrawDataBuffer().Redraw();
            reDrawModule();
        }

        public static void drawAll(localDisplayList GL)
        {
            drillHoleContainer._Instance.draw2D3D(GL);
        }

        /// <summary>
        /// Refreshes only the buffered nodes of the current project, while reDrawAll rebuilds the
        /// complete graphic.
        /// </summary>
        public static void reDrawModule()
        {
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }

        public static void reDrawAll()
        {
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }

        /// <summary>
        /// Builds one root per drill hole and one volume per triangle container. Each volume gets a
        /// new GUID, a material taken from its colour, three string properties and its triangles.
        /// It returns true in every case.
        /// </summary>
        public static bool cpiExport(CpixmlExportTool tool, string rootName, ICPIXMLExportOptions options)
        {
            CpixmlExportTool.Part myPart = null;
            string someErrorMessage = null;

            foreach (garvotor_drillHole curHole in briraVik.garvotor_soilLayers.drillHoleContainer._Instance.DrillHoles)
            {
                myPart = tool.NewRoot(curHole.MyName);
                myPart.GlobalID = Guid.NewGuid();

                foreach (locTriangleContainer item in curHole.triangleContainerList)
                {
                    CpixmlExportTool.Volume myVolume = myPart.NewVolume(item.ToString());
                    myVolume.GlobalID = Guid.NewGuid();
                    myVolume.Material = tool.AddOrGetTempMaterialByColor(item.myColor);

                    myVolume.AddPropertyString("Bodenart", item.myType, options.PropertyPrefix, null);
                    myVolume.AddPropertyString(item.att1.attribName, item.att1.attribVal, options.PropertyPrefix, null);
                    myVolume.AddPropertyString(item.att2.attribName, item.att2.attribVal, options.PropertyPrefix, null);
                    myVolume.AddTriangles(item.tC);
                }
            }
            // Output is written only when the file-name dialog returns true. Its message is passed
            // on to the output call.
            if (CpixmlExportTool.GetCpiFileName("Bodenmodell nach RAF Fachkonzept", out someErrorMessage, null))
            {
                tool.PerformOutputWithRootnode(rootName, "CpixmlExportDummy", someErrorMessage);
            }
            return true;
        }
        public static void addDGMHor(global::bridaVik.DataStructures.dgmHorizon newHor)
        {
            // Adding the horizon is followed by a complete refresh so that the new horizon is
            // displayed.
            global::bridaVik.dgmModuleInterface._Instance.AddHorizonNode(newHor);
            global::bridaVik.dgmModuleInterface._Instance.PerformCompleteRefresh();
        }

        public static void delHorizonGoup()
        {
            // Only a No answer cancels; any other dialog result goes on to delete both the
            // horizons in groupName and all volume objects of type Baugrund.
            if (garvotorMessageBox.ShowMessage("Alle Bodenschichten löschen?", null) == System.Windows.Forms.DialogResult.No) return;
            dgmModuleInterface._Instance.RemoveHorizonbyGroup(groupName);

            bool isSuccesfulDeleted = VolumeObjectStorage.Default.DeleteVolumeObjectByProperty(v=>v.VolumeObject3D.myType,volumeType.Baugrund);
            projectManagermentInterface.PerformGraphicRefresh();
        }

        public static GeoPoint3D pickPoint(string userInfoText)
        {
            GeoPoint3D hP = null;
            graphicInteractiveContext gC_temp = global::bridaVik.dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            gC_temp.InitSelection();
            gC_temp.AddSelectionByType(typeof(InterfacePointBase));
            gC_temp.DisplayText(userInfoText);
            // Selecting an existing point gives its full X, Y, Z. A typed coordinate gives X and Y
            // rounded to three decimals with Z set to 0. Any other input leaves the result null.
            // The context is closed in all three cases.
            InputKind input_temp = gC_temp.InputCoordAndSelect();
            if (input_temp == InputKind.InputSelect)
            {
                InterfacePointBase p = (InterfacePointBase)gC_temp.SelectedObject;
                hP = new GeoPoint3D(p.X, p.Y, p.Z);
            }
            else if (input_temp == InputKind.InputCoord)
            {
                hP = new GeoPoint3D(System.Math.Round(gC_temp.SelectedCoordX, 3), System.Math.Round(gC_temp.SelectedCoordY, 3), 0);
            }
            gC_temp.CloseContextOnly();
            return hP;
        }

        public static void starteBohrlochUebersichtForm()
        {
            // The container's data is prepared and drawn before the overview form is shown. Show
            // does not block, so the method returns while the form stays open.
            drillHoleContainer._Instance.setDataAfterLoad();

            drawAll(dgmModuleInterface._Instance.graphicConnection.GL);

                frmAllDrillHoles aF = new frmAllDrillHoles();
                aF.Show();
        }

        public static void starteHomogenBereicheForm()
        {
            // Without border definitions on the main region there are no homogeneous regions, so
            // the user is told and no form opens.
            if (!drillHoleContainer._Instance.mainRegion.hasBorderDef()) {
                var variableToStoreResult = garvotorMessageBox.ShowMessage("Es sind keine Homogenbereiche definiert!",
                    "Homogenbereiche nicht verfügbar!", null);
                return;
            }
            xFrmLayerOptions aF = new xFrmLayerOptions();
            aF.ShowDialog();
            drillHoleContainer._Instance.setDataAfterLoad();

            // Runs after the modal dialog closes, with no check of the dialog result. The dialog's
            // isDGM and isVol flags choose what createAllDGMHorizons builds.
            drillHoleContainer._Instance.createAllDGMHorizons(aF.isDGM, aF.isVol);
            
       }
    }

   

    /// <summary>
    /// Drawable wrapper that draws the border polyline of every region in drillHoleContainer. It
    /// reports the container's ID as its own.
    /// </summary>
    public class additionalGraphics : InterfaceReferenceGUID, garvotor_interface_drawable, garvotor_interface_bufferedDrawable
    {

        private DrawDataBuffer dataBuffer = new DrawDataBuffer();

        public additionalGraphics()
        {
        }

        public GUIDReferenceID GetID() { return drillHoleContainer._Instance.GetID(); }

       
        public bool drawObject(localDisplayList graphiclist)
        {
            // For each region in regionList, the border line is converted to a 2D polyline and
            // added to the display list.
            graphiclist.AddBorderFillModes(true, false);

            foreach (geolocigRegion iR in drillHoleContainer._Instance.regionList)
                graphiclist.AddPolyline2D(iR.Borderline.CreatePolyline2D(),0.01);
            return true;
        }

        public DrawDataBuffer GetDrawDataBuffer()
        {
            return dataBuffer;
        }
        
        
    }

    /// <summary>
    /// A named colour for a homogeneous region that can be serialized through caldero.
    /// </summary>
    public class homogenRegion : caldero.SerializationInterface {
        
        public String myName = "";
        public System.Drawing.Color myColor = System.Drawing.Color.Brown;

        public homogenRegion() { }

        public homogenRegion(String newName, System.Drawing.Color newColor)
        {
            myName = newName;
            myColor = newColor;
        }

        public override string ToString()
        {
            // A named colour is appended with no separator, so "A" with Brown gives "ABrown".
            // Other colours use ":" and Color.ToString, for example "A:Color [A=255, R=10, G=20,
            // B=30]".
            if (myColor.IsNamedColor) return myName + myColor.Name;
            return myName + ":" + myColor.ToString();
        }

        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // Declares version 1 and then handles the name and the colour in that order. Both are
            // passed by reference, so the callback can assign them.
            cb.HandleVersion(1);
            cb.AddString(ref myName);
            cb.AddColor(ref myColor);
        }
    }


    /// <summary>
    /// PDF report listing each drill hole with its centre Z value, followed by one row per layer
    /// with name, thickness and lower level.
    /// </summary>
    class printDrillHoles : Root.Reports.Report
    {
        /// <summary>
        /// Datum der Änderung
        /// </summary>
        string datum;
        /// <summary>
        /// Seitenzähler
        /// </summary>
        public int pageCounter;
        /// <summary>
        /// Seite im PDF-Dokument
        /// </summary>
        private Root.Reports.Page page;
    /// <summary>
    /// Nachfolgende Variablen werden zum Einlesen und Ausgeben der Hintergrundesen-Zeichnung benötigt.
    /// </summary>
        private Root.Reports.FontDef fd;
        private Root.Reports.FontProp fp;
        private Root.Reports.FontProp fp_Title;
        private double firstRowY;
        private double lastRowY;
        /// <summary>
        /// X positions in millimetres of the three columns: name, second value and lower level.
        /// </summary>
        private double rX = 27;
        private double rXTab2 = 60;
        private double rXTab3 = 100;
        /// <summary>
        /// Current row position in millimetres. The first newPage call replaces it with firstRowY.
        /// </summary>
        private double rY = 50;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public printDrillHoles(string datum)
        {
            this.datum = datum;
        }
        /// <summary>
        /// Schreibt die Sondierbohrungen in das Protokoll
        /// </summary>
        protected override void Create()
        {

            // Helvetica at 1.9 mm for the rows and 2.5 mm bold for the titles.
            fd = new Root.Reports.FontDef(this, Root.Reports.FontDef.StandardFont.Helvetica);
            fp = new Root.Reports.FontPropMM(fd, 1.9);
            fp_Title = new Root.Reports.FontPropMM(fd, 2.5);
            fp_Title.bBold = true;
            string message = "";
            // A template result of 2 shows the message and stops before any page is created.
            if (2 == (int)RalleVia.pdfTools._Instance.readTemplateFromFile(this,fd,  RalleVia.garvotor_templateType.bodenmodell, out firstRowY, out lastRowY, out message))
            {
                garvotorMessageBox.ShowMessage(message, "Achtung", null);
                return;
            }
            // The first row starts one and a half title line feeds below the template's first row.
            firstRowY += fp_Title.rLineFeedMM * 1.5;
            newPage();

            foreach (garvotor_drillHole iDH in drillHoleContainer._Instance.DrillHoles)
            {
                // A new page is started whenever rY has moved past lastRowY.
                if (this.rY > lastRowY) newPage();
                page.AddMM(this.rX,this.rY ,new Root.Reports.RepString(fp_Title, iDH.MyName));
                page.AddMM(this.rXTab2,this.rY ,new Root.Reports.RepString(fp,"Mittelpunkt Z-Koordinate:"+talneRa.formatTool.formatedStr(iDH.CenterPoint.Z,3)+"m"));
                this.rY += fp_Title.rLineFeedMM * 1.5;


                foreach (baseSoilLayer garvoTor in iDH.LayerDefList)
                {
                    // The break test runs before each row, so a row may still start exactly at
                    // lastRowY on the current page.
                    if (this.rY > lastRowY) newPage();
                    page.AddMM(rX,this.rY, new Root.Reports.RepString(fp, garvoTor.LayerName));
                    page.AddMM(rXTab2, this.rY, new Root.Reports.RepString(fp, "Dicke:"+talneRa.formatTool.formatedStr(garvoTor.Thickness, 3)+"mm"));
                    page.AddMM(rXTab3, this.rY, new Root.Reports.RepString(fp, "unten:" + talneRa.formatTool.formatedStr(garvoTor.LowerLevel, 3) + "m"));
                    this.rY += fp.rLineFeedMM;
                }


                // Leaves one and a half title line feeds of space before the next drill hole.
                this.rY += fp_Title.rLineFeedMM * 1.5;


            }
            

                       
        }
        /// <summary>
        /// Um ein neues Abschnitt zu beginne nutze ich diese Methode
        /// </summary>
        private void newPage()
        {
            // pageCounter starts at 0, so the first page printed by the template is numbered 1.
            // Resetting rY to firstRowY makes writing continue at the top of the new page.
            page = new Root.Reports.Page(this);
            pageCounter++;
            RalleVia.pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, "Bodenmodell");
            rY = firstRowY;
        }
    }



}

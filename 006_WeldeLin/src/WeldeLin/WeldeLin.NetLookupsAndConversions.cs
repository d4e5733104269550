/*
 * Collects helper operations on the drainage network held in dictManholes, dictPipes and
 * dictConnectors: queries, bulk edits, validation and text-to-enum conversions. Several methods
 * read options or call network actions through Get() rather than this, so they depend on the
 * object that Get() returns. The larger routines are sequences of passes over the dictionaries.
 * DeleteDoublePipes groups pipes, checks them, deletes, refreshes and then removes orphaned
 * manholes. LinkConnectorsToParent attaches connectors to pipes by manhole, by distance and
 * finally to other connectors. Validation and elevation routines clear the shared
 * GARVOTOR_errorList, fill it, then show it through errorTool.ShowErrors.
 */
using sytaTec;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GeometrieManager;
using solsaBex;
using torvaRel;
using lorlaZa;

namespace WeldeLin
{
    public partial class WeldeLin : graphicInteractivePropertyDataBase
    {
        /// <summary>
        /// Rewrites the three position columns of every row by passing each current value as text
        /// through UpdateLOrdinalNumber with the same oldToNew map. Rows are changed in place, so
        /// the caller's table is modified directly.
        /// </summary>
        private void UpdateLOrdinalNumbersInTables(
      IReadOnlyDictionary<string, PositionStufe> oldToNew, DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                row["lv_pos"] = this.UpdateLOrdinalNumber(oldToNew, row["lv_pos"].ToString());
                row["lv_pos_h"] = (object)this.UpdateLOrdinalNumber(oldToNew, row["lv_pos_h"].ToString());
                row["lv_pos_l"] = (object)this.UpdateLOrdinalNumber(oldToNew, row["lv_pos_l"].ToString());
            }
        }

        /// <summary>
        /// Treats a point as having 2D coordinates when either X or Y is non-zero. For example (0,
        /// 5) gives true, but a point exactly at the origin (0, 0) gives false.
        /// </summary>
        public static bool HasCoordinates2D(InterfacePointBase point)
        {
            if (point.X != 0.0)
                return true;
            return point.Y != 0.0;
        }

        /// <summary>
        /// Classifies the whole network by counting manholes whose EntwaesserungsTyp is
        /// Mischwasser. If all are Mischwasser the result is Mixed, if none are it is Seperated,
        /// and a mix gives Undefined. An empty dictManholes gives count 0 == Count 0, so it returns
        /// Mixed.
        /// </summary>
        public FbsManholeOrder.SewerSystems GetGlobalSystem()
        {
            int count = this.dictManholes.Values.ToList<GarvotorSchacht>().Where<GarvotorSchacht>((Func<GarvotorSchacht, bool>)(c => c.EntwaesserungsTyp == entwTypeList.Mischwasser)).Count<GarvotorSchacht>();
            if (count == this.dictManholes.Count)
                return FbsManholeOrder.SewerSystems.Mixed;
            return count != 0 ? FbsManholeOrder.SewerSystems.Undefined : FbsManholeOrder.SewerSystems.Seperated;
        }

        /// <summary>
        /// Shows an explanatory Yes/No dialog whose button captions are replaced through a
        /// DynamicLocalizer. Returns true only when the Yes button ("Rohrlauf wählen") is chosen;
        /// the other button or any other result gives false.
        /// </summary>
        public static bool ShowSyncByPipe() => garvotorMessageBox.ShowMessage("Importieren von DGM-Daten am anzugebenden Rohrlauf informiert sich über die im DGM abgelegte Geländehöhe und überträgt die Werte auf die Schächte des Rohrlaufs. Die Angabe anliegender Haltungen wird fortgeführt und fest gesetzt. Die restlichen Rohrläufe erhalten eine eindeutige Ziellinie zur Überprüfung und Angabe relevanter Werte.", "Funktion erklärt", new DialogResult[2]
        {
      DialogResult.Yes,
      DialogResult.No
        }, fenreNo.IconTypes.Frage, new DynamicLocalizer(DevExpress.XtraEditors.Controls.Localizer.Active)
        {
            [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxYesButtonText] = "Rohrlauf wählen",
            [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxNoButtonText] = "Einzelselektion"
        }, (IWin32Window)null) == DialogResult.Yes;

        /// <summary>
        /// Starts from optVerbauUeberstand and switches to optVerbauUeberstand2 only when is4124Neu
        /// is set and midDepth exceeds 1.999. For example, a depth of 2.0 uses the second value,
        /// while 1.999 keeps the first.
        /// </summary>
        public double GetTrenchShoringOverhang(double midDepth)
        {
            double trenchShoringOverhang = Get().optVerbauUeberstand;
            if (Get().is4124Neu && midDepth > 1.999)
                trenchShoringOverhang = Get().optVerbauUeberstand2;
            return trenchShoringOverhang;
        }

        /// <summary>
        /// Copies the street name and street key of actManhole to every pipe whose Manhole2 is that
        /// manhole. Pipes that only have it as Manhole1 are left unchanged.
        /// </summary>
        public void InheritStrKey(GarvotorSchacht actManhole)
        {
            foreach (GarvotorHaltung garvotorHaltung in this.dictPipes.Values)
            {
                if (garvotorHaltung.Manhole2.Equals((object)actManhole))
                {
                    garvotorHaltung.Strassenname = actManhole.Strassenname;
                    garvotorHaltung.Strassenschluessel = actManhole.Strassenschluessel;
                }
            }
        }

        /// <summary>
        /// The name is used as both key and value. An existing name is skipped, so Add is never
        /// called with a duplicate key.
        /// </summary>
        public void AddGerinneTyp(string typeName)
        {
            if (this.gerinneTypen.ContainsKey(typeName))
                return;
            this.gerinneTypen.Add(typeName, typeName);
        }

        /// <summary>
        /// Returns the first connector of the requested type that has an endManhole, in the
        /// enumeration order of dictConnectors. Returns null when no connector qualifies.
        /// </summary>
        public GarvotorHausanschluss getTemplateConn(GarvotorHausanschluss.haTypeList type)
        {
            foreach (GarvotorHausanschluss garvotorHausanschluss in this.dictConnectors.Values)
            {
                if (garvotorHausanschluss.anschlussType == type && garvotorHausanschluss.endManhole != null)
                    return garvotorHausanschluss;
            }
            return (GarvotorHausanschluss)null;
        }

        /// <summary>
        /// Applies the same slope flag and slope value to every pipe in the network, whatever their
        /// current settings.
        /// </summary>
        public void setPipeSlope(bool isSlope, double slope)
        {
            foreach (GarvotorHaltung garvotorHaltung in this.dictPipes.Values)
            {
                garvotorHaltung.IsPitSlope = isSlope;
                garvotorHaltung.Neigung = slope;
            }
        }

        /// <summary>
        /// Checks manholes, then pipes, then connectors, and returns at the first object with
        /// IsFinalizedReal set. It returns false only after all three collections are checked.
        /// </summary>
        public bool hasAnyFinalDates()
        {
            foreach (GarvotorSchacht garvotorSchacht in this.dictManholes.Values)
            {
                if (garvotorSchacht.IsFinalizedReal)
                    return true;
            }
            foreach (GarvotorHaltung garvotorHaltung in this.dictPipes.Values)
            {
                if (garvotorHaltung.IsFinalizedReal)
                    return true;
            }
            foreach (GarvotorHausanschluss garvotorHausanschluss in this.dictConnectors.Values)
            {
                if (garvotorHausanschluss.IsFinalizedReal)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 2D overload: lifts the point to Z = 0 and delegates to the GeoPoint3D overload.
        /// </summary>
        public double getPointDistSegement(GeometrieManager.GeoLine gl, GeometrieManager.GeoPoint gp)
        {
            return this.getPointDistSegement(gl, new GeometrieManager.GeoPoint3D(gp.X, gp.Y, 0.0));
        }

        /// <summary>
        /// Returns the distance from gp to the segment SP to EP only when CheckPointOnLineDistance
        /// reports MeetAbsolute. Every other result gives 999.0. crossPoint is filled by the call
        /// but not used here.
        /// </summary>
        public double getPointDistSegement(GeometrieManager.GeoLine gl, GeometrieManager.GeoPoint3D gp)
        {
            double distance = 0.0;
            GeometrieManager.GeoPoint crossPoint = new GeometrieManager.GeoPoint();
            return GeometrieManager.GeoTool.Get().CheckPointOnLineDistance((InterfacePointBase)gl.SP, (InterfacePointBase)gl.EP, (InterfacePointBase)gp, ref crossPoint, out distance) == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute ? distance : 999.0;
        }

        /// <summary>
        /// Builds a letter suffix for a connector from its position among the children of parent.
        /// Counting starts at character code 97 ('a') and goes up by one for each sibling met
        /// before currentConnector, in dictConnectors order. The first child gets "a" and the third
        /// gets "c". If currentConnector is not among the children, the letter after the last
        /// sibling is returned. A 27th sibling would get character code 123, which is past 'z'.
        /// </summary>
        public string GetExtraNumberLinkedConn(
          GarvotorHausanschluss currentConnector,
          GarvotorHausanschluss parent)
        {
            int letterCode = 97;
            foreach (GarvotorHausanschluss garvotorHausanschluss in this.dictConnectors.Values)
            {
                if (garvotorHausanschluss.ParentConnector != null && garvotorHausanschluss.ParentConnector.Equals((object)parent))
                {
                    if (garvotorHausanschluss.Equals((object)currentConnector))
                        break;
                    ++letterCode;
                }
            }
            return ((char)letterCode).ToString();
        }

        /// <summary>
        /// Groups pipes by the numbers of their two manholes regardless of direction. A pipe S2→S1
        /// joins an existing "S1 - S2" group under that first-seen key. The groups are built
        /// completely before any deletion starts.
        /// </summary>
        public void DeleteDoublePipes(bool deleteUpper)
        {
            Dictionary<string, List<GarvotorHaltung>> dictionary = new Dictionary<string, List<GarvotorHaltung>>();
            foreach (GarvotorHaltung garvotorHaltung in this.dictPipes.Values)
            {
                string key = garvotorHaltung.Manhole1.Nummer + " - " + garvotorHaltung.Manhole2.Nummer;
                if (dictionary.ContainsKey(key))
                {
                    dictionary[key].Add(garvotorHaltung);
                }
                else
                {
                    string key2 = garvotorHaltung.Manhole2.Nummer + " - " + garvotorHaltung.Manhole1.Nummer;
                    if (dictionary.ContainsKey(key2))
                    {
                        dictionary[key2].Add(garvotorHaltung);
                    }
                    else
                    {
                        List<GarvotorHaltung> garvotorHaltungList = new List<GarvotorHaltung>();
                        garvotorHaltungList.Add(garvotorHaltung);
                        dictionary.Add(key, garvotorHaltungList);
                    }
                }
            }
            // Any group with more than two pipes aborts the whole tool with a message before
            // anything is deleted.
            foreach (KeyValuePair<string, List<GarvotorHaltung>> keyValuePair in dictionary)
            {
                if (keyValuePair.Value.Count > 2)
                {
                    garvotorMessageBox.ShowMessage("Für die Haltung \"" + keyValuePair.Key + Environment.NewLine + "\" sind mehr als 2 Haltungsdaten vorhanden. Damit dieses Werkzeug funktioniert bereinigen Sie zunächst den redundanten Datenbestand!", "Funktion kann nicht verwendetn werden", (IWin32Window)null);
                    return;
                }
            }
            int deletedCount = 0;
            // With deleteUpper false, pipes in single-member groups (pipes with no duplicate) are
            // also deleted and counted.
            if (!deleteUpper)
            {
                foreach (List<GarvotorHaltung> garvotorHaltungList in dictionary.Values)
                {
                    if (garvotorHaltungList.Count == 1)
                    {
                        Get().DeletePipe(garvotorHaltungList[0], false);
                        ++deletedCount;
                    }
                }
            }
            // For each pair, GetSearchedPipe picks the member to delete according to deleteUpper.
            foreach (List<GarvotorHaltung> tmpList in dictionary.Values)
            {
                if (tmpList.Count == 2)
                {
                    GarvotorHaltung searchedPipe = this.GetSearchedPipe(tmpList, deleteUpper);
                    Get().DeletePipe(searchedPipe, false);
                    ++deletedCount;
                }
            }
            Get().RefreshPipeSources();
            // Orphaned manholes are removed only in the deleteUpper == false mode, after
            // RefreshPipeSources has run. They are first collected into a separate list, so the
            // loop over dictManholes ends before any DeleteManhole call.
            if (!deleteUpper)
            {
                List<GarvotorSchacht> garvotorSchachtList = new List<GarvotorSchacht>();
                foreach (GarvotorSchacht garvotorSchacht in this.dictManholes.Values)
                {
                    if (garvotorSchacht.ConnectedPipeList.Count == 0)
                        garvotorSchachtList.Add(garvotorSchacht);
                }
                foreach (GarvotorSchacht garvotorSchacht in garvotorSchachtList)
                {
                    Get().DeleteManhole(garvotorSchacht);
                }
            }
            string text = "";
            // deletedCount includes the singleton deletions from the deleteUpper == false mode, so
            // the reported number can exceed the number of pairs found.
            string tt = deletedCount == 0 ? text + "Keine doppelten Haltungen gefunden! Sind 3D-Objekte oder Verrohrungen angelegt, werden diese nicht weiter berücksichtigt!" : text + deletedCount.ToString() + " doppelte Haltungen gelöscht! Bitte prüfen Sie das Ergebnis auf korrekte Funktion, bevor Sie das Projekt sichern... passiert es nicht?";
            garvotorMessageBox.ShowMessage(tt, "Löschen beendet!", (IWin32Window)null);
        }

        /// <summary>
        /// Compares the Z of Haltungsanfang for the two pipes. deleteUpper returns the higher one
        /// and otherwise the lower one. For example, with Z values of 10 and 12, deleteUpper picks
        /// the 12 pipe and the other mode picks the 10 pipe. On equal Z both modes return
        /// tmpList[1].
        /// </summary>
        private GarvotorHaltung GetSearchedPipe(List<GarvotorHaltung> tmpList, bool deleteUpper)
        {
            if (deleteUpper)
                return tmpList[0].Haltungsanfang.Z <= tmpList[1].Haltungsanfang.Z ? tmpList[1] : tmpList[0];
            return tmpList[0].Haltungsanfang.Z >= tmpList[1].Haltungsanfang.Z ? tmpList[1] : tmpList[0];
        }

        /// <summary>
        /// Three passes over connectors that have no Haltung. Pass one handles connectors through
        /// their manhole, pass two by distance to pipes, and pass three by distance to other
        /// connectors. Problems are reported to GARVOTOR_errorList.
        /// </summary>
        public void LinkConnectorsToParent()
        {
            List<global::WeldeLin.pipeSort> pipeSortList = new List<global::WeldeLin.pipeSort>();
            global::WeldeLin.pipeSort pipeSort = null;
            double distance = 0.0;
            double captureRadius = 0.0;
            List<GarvotorHausanschluss> garvotorHausanschlussList = new List<GarvotorHausanschluss>();
            foreach (GarvotorHausanschluss garvotorHausanschluss in this.dictConnectors.Values)
            {
                // Connectors without a manhole are queued for the geometric search. If the manhole
                // has pipes, its first connected pipe is assigned and the assignment is reported
                // as an error to check. If the manhole has no pipes, only an error is added.
                if (garvotorHausanschluss.Haltung == null)
                {
                    if (garvotorHausanschluss.ConnectedManhole == null)
                        garvotorHausanschlussList.Add(garvotorHausanschluss);
                    else if (garvotorHausanschluss.ConnectedManhole.ConnectedPipeList.Count > 0)
                    {
                        if (garvotorHausanschluss.Haltung == null)
                        {
                            garvotorHausanschluss.Haltung = garvotorHausanschluss.ConnectedManhole.ConnectedPipeList[0];
                            solvino.GARVOTOR_errorList._Instance.addError2D(string.Format("FB Entwässerung (3.5) Der Anschluss {0} am Schacht {1} ist keiner Haltung \"physisch\" zugeordnet. Es konnte jedoch {2} angebunden werden. Prüfen Sie die Netzgeometrie!", (object)garvotorHausanschluss, (object)garvotorHausanschluss.ConnectedManhole, (object)garvotorHausanschluss.Haltung), (InterfacePointBase)garvotorHausanschluss.ConnectedManhole.Schachtmitte, solvino.ISL_ErrorTyp.Fehler);
                        }
                    }
                    else
                        solvino.GARVOTOR_errorList._Instance.addError2D(string.Format("FB Entwässerung (3.5) Der Anschluss {0} am Schacht {1} ist keiner Haltung zugewiesen. Daher wäre der Anschluss nicht als vollständiger Kanalstrang zu parametrieren!", (object)garvotorHausanschluss, (object)garvotorHausanschluss.ConnectedManhole), (InterfacePointBase)garvotorHausanschluss.ConnectedManhole.Schachtmitte, solvino.ISL_ErrorTyp.Fehler);
                }
            }
            // pipeSortList is reused and cleared for each queued connector, so candidates from
            // earlier connectors never carry over.
            foreach (GarvotorHausanschluss garvotorHausanschluss in garvotorHausanschlussList)
            {
                pipeSortList.Clear();
                foreach (GarvotorHaltung garvotorHaltung in this.dictPipes.Values)
                {
                    // Capture radius is half the pipe width plus 0.2. For example, BreiteM 0.3
                    // gives 0.35, so a connecting point 0.30 away qualifies.
                    captureRadius = garvotorHaltung.BreiteM / 2.0 + 0.2;
                    distance = garvotorHaltung.getPointDist(garvotorHausanschluss.ConnectingPoint);
                    if (distance < captureRadius)
                    {
                        pipeSort = new global::WeldeLin.pipeSort(garvotorHaltung, distance);
                        pipeSortList.Add(pipeSort);
                    }
                }
                // The candidate at index 0 after sorting with pipeSort's own ordering becomes the
                // connector's pipe. Its dewatering type and the station of the connecting point
                // along the pipe are then set from it.
                pipeSortList.Sort();
                if (pipeSortList.Count > 0)
                {
                    garvotorHausanschluss.Haltung = pipeSortList[0].pipe;
                    garvotorHausanschluss.entwaesserungsType = pipeSortList[0].pipe.GetDewateringTypeParent();
                    garvotorHausanschluss.Station = garvotorHausanschluss.Haltung.GetStationBySidePoint((GeometrieManager.GeoPoint3D)garvotorHausanschluss.ConnectingPoint);
                }
            }
            // Connectors still without a pipe, including those from the manhole-without-pipes
            // case, are matched against the axes of all other connectors. The capture radius is
            // half the other connector's diameter plus 0.2.
            foreach (GarvotorHausanschluss garvotorHausanschluss1 in this.dictConnectors.Values)
            {
                if (garvotorHausanschluss1.Haltung == null)
                {
                    foreach (GarvotorHausanschluss garvotorHausanschluss2 in this.dictConnectors.Values)
                    {
                        if (!garvotorHausanschluss2.Equals((object)garvotorHausanschluss1))
                        {
                            captureRadius = garvotorHausanschluss2.DurchmesserM / 2.0 + 0.2;
                            distance = garvotorHausanschluss2.PipeAxis3D.getPointDist(garvotorHausanschluss1.PipeAxis3D.ConnectingPoint);
                            // The inner loop does not stop at a match, so setLink and
                            // SetEntwaesserungsType run once for every connector within range.
                            if (distance < captureRadius)
                            {
                                garvotorHausanschluss1.setLink(garvotorHausanschluss2);
                                garvotorHausanschluss1.SetEntwaesserungsType();
                            }
                        }
                    }
                    // An error is added only when neither a pipe nor a parent connector was
                    // obtained.
                    if (garvotorHausanschluss1.Haltung == null && garvotorHausanschluss1.ParentConnector == null)
                        solvino.GARVOTOR_errorList._Instance.addError2D(string.Format("FB Entwässerung (3.5) Der Anschluss {0} konnte keiner Haltung zugeordnet werden. Die Netz-Informationen des Netzes sind unvollständig. Bitte korrigieren Sie!", (object)garvotorHausanschluss1), (InterfacePointBase)garvotorHausanschluss1.PipeAxis3D.ConnectingPoint, solvino.ISL_ErrorTyp.Fehler);
                }
            }
        }

        /// <summary>
        /// Beta status depends only on whether the file behind BetaINI exists.
        /// </summary>
        public bool isBetaTester()
        {
            return fennoNor.fenreNo.BetaINI.FileExists();
        }

        /// <summary>
        /// Builds a DataTable.Select filter on diameter and material. Single quotes in material are
        /// doubled so the string literal in the filter stays intact, and a null material is treated
        /// as "". Returns true when at least one row matches.
        /// </summary>
        public bool hasBranches(double diamMain, string material)
        {
            return Get().dtOptionsPipeBranches.Select("diameter = " + diamMain.ToString() + " and material = '" + (material ?? "").Replace("'", "''") + "'").Length != 0;
        }

        /// <summary>
        /// Looks up a branch row by both diameters, material and the rectangular flag, which
        /// bool.ToString writes as "True" or "False". Only the first matching row is used. With no
        /// match it returns Guid.Empty with length and massE left at 0.
        /// </summary>
        public Guid getBranchByValues(
          double diamMain,
          double diameter,
          string material,
          bool isRectAngle,
          out double length,
          out double massE)
        {
            Guid empty = Guid.Empty;
            massE = 0.0;
            length = 0.0;
            DataRow[] dataRowArray = Get().dtOptionsPipeBranches.Select("diameter = " + diamMain.ToString() + " and diameter2 = " + diameter.ToString() + " and material = '" + (material ?? "").Replace("'", "''") + "' and isTRectangular = '" + isRectAngle.ToString() + "'");
            if (dataRowArray.Length != 0)
            {
                empty = (Guid)dataRowArray[0]["item_id"];
                // The cell text has '.' replaced by ',' before double.TryParse with the current
                // culture. A failed parse leaves the output at 0.
                double.TryParse(dataRowArray[0]["length_mm"].ToString().Replace(".", ","), out length);
                double.TryParse(dataRowArray[0]["lengthbyextension_mm"].ToString().Replace(".", ","), out massE);
            }
            return empty;
        }

        /// <summary>
        /// Clears the shared error list, then adds entries for connectors and pipes with an empty
        /// Material. It also adds warnings for fiktiv manholes that have no pipes or more than two.
        /// The result is false whenever hasMessages is set after these checks. Because the list was
        /// cleared first, only entries added here can affect it.
        /// </summary>
        public bool IsNetCorrect()
        {
            bool flag = true;
            solvino.GARVOTOR_errorList._Instance.clearErrors();
            foreach (GarvotorHausanschluss garvotorHausanschluss in this.dictConnectors.Values)
            {
                if (garvotorHausanschluss.Material == "")
                    solvino.GARVOTOR_errorList._Instance.addError(garvotorHausanschluss.ToString() + " hat noch kein Material zugewiesen!");
            }
            foreach (GarvotorHaltung garvotorHaltung in this.dictPipes.Values)
            {
                if (garvotorHaltung.Material == "")
                    solvino.GARVOTOR_errorList._Instance.addError(garvotorHaltung.ToString() + " hat noch kein Material zugewiesen!");
            }
            foreach (GarvotorSchacht garvotorSchacht in this.dictManholes.Values)
            {
                if (garvotorSchacht.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
                {
                    string text = string.Empty;
                    if (garvotorSchacht.ConnectedPipeList.Count == 0)
                        text = string.Format("Der fiktive Schacht ohne Haltung mit der Größe von{0} würde bei der Berechnung zu unerwünschten Effekten führen und muss gelöscht werden! Das Netz ist fehlerhaft und ist vor Weiterverarbeitung zu prüfen!", (object)garvotorSchacht);
                    else if (garvotorSchacht.ConnectedPipeList.Count > 2)
                        text = string.Format("Der fiktive Schacht von{0} wird mehr als von 2 Haltungen genutzt. Dies ist nicht korrekt. Schacht muss als reeller Schacht kategorisiert werden!", (object)garvotorSchacht);
                    if (!string.IsNullOrEmpty(text))
                        solvino.GARVOTOR_errorList._Instance.addError2D(text, (InterfacePointBase)garvotorSchacht.Schachtmitte, solvino.ISL_ErrorTyp.Warnung);
                }
            }
            if (solvino.GARVOTOR_errorList._Instance.hasMessages)
            {
                flag = false;
                errorTool.ShowErrors("FB Entwässerung (3.5) Aufgrund des Auftretens fehlerhafter Daten, kann teilweise keine Simulation gestartet werden. Im schlechtesten Fall können Fehlergebnisse entstehen! Prüfen und Beheben Sie bitte die gemeldeten Fehler.", true, true);
            }
            return flag;
        }

        /// <summary>
        /// Returns a sample object of the requested kind: the first existing one, or a new default
        /// object when the collection is empty. A default pipe gets length 30.0 and a default
        /// connector gets 3D length 5.0. SchachtAnAnschluß returns null when
        /// getManholesAtConnectors finds nothing, as does any type not listed.
        /// </summary>
        public weldelinObjekt getObjektByType(global::WeldeLin.FilterObjectTypes type)
        {
            weldelinObjekt objektByType = null;
            switch (type)
            {
                case global::WeldeLin.FilterObjectTypes.Schacht:
                    objektByType = this.dictManholes.Count <= 0 ? (weldelinObjekt)new GarvotorSchacht() : (weldelinObjekt)Get().dictManholes.Values.First<GarvotorSchacht>();
                    break;
                case global::WeldeLin.FilterObjectTypes.Haltung:
                    if (this.dictPipes.Count > 0)
                    {
                        objektByType = (weldelinObjekt)Get().dictPipes.Values.First<GarvotorHaltung>();
                        break;
                    }
                    objektByType = (weldelinObjekt)new GarvotorHaltung();
                    ((GarvotorHaltung)objektByType).Haltungslaenge = 30.0;
                    break;
                case global::WeldeLin.FilterObjectTypes.Anschluß:
                    if (this.dictConnectors.Count > 0)
                    {
                        objektByType = (weldelinObjekt)Get().dictConnectors.Values.First<GarvotorHausanschluss>();
                        break;
                    }
                    objektByType = (weldelinObjekt)new GarvotorHausanschluss();
                    ((GarvotorHausanschluss)objektByType).setLength3D(5.0);
                    break;
                case global::WeldeLin.FilterObjectTypes.SchachtAnAnschluß:
                    List<GarvotorSchacht> connectorsAtManholes = Get().getManholesAtConnectors();
                    if (connectorsAtManholes.Count > 0)
                    {
                        objektByType = (weldelinObjekt)connectorsAtManholes.First<GarvotorSchacht>();
                        break;
                    }
                    break;
            }
            return objektByType;
        }

        /// <summary>
        /// Aushub maps to the "alt" quantity types and any other cutFillType maps to the "neu"
        /// types. Within each, Asphaltschicht selects the Asph type and every other layer type
        /// selects FSS.
        /// </summary>
        public QtoTypes getPavemntMassType(
          solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp sType,
          cutOrFill cutFillType)
        {
            if (cutFillType == cutOrFill.Aushub)
                return sType != solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp.Asphaltschicht ? QtoTypes.Oberbau_FSS_alt : QtoTypes.Oberbau_Asph_alt;
            return sType != solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp.Asphaltschicht ? QtoTypes.Oberbau_FSS_neu : QtoTypes.Oberbau_Asph_neu;
        }

        /// <summary>
        /// Linear search through every strang's pipe list. Returns the first strang that contains
        /// pipe, or null when none does.
        /// </summary>
        public WeldeLinstrang getStrangOfPipe(GarvotorHaltung pipe)
        {
            foreach (WeldeLinstrang strang in this.strangListe)
            {
                foreach (GarvotorHaltung garvotorHaltung in strang.haltungsliste)
                {
                    if (garvotorHaltung.Equals((object)pipe))
                        return strang;
                }
            }
            return (WeldeLinstrang)null;
        }

        /// <summary>
        /// Exact, case-sensitive match on two texts. Any other text, null included, gives
        /// Schachtaussenkante.
        /// </summary>
        public ObjektLength getLenthTypeByText(string sText)
        {
            if (sText == "Schachtinnenkante")
                return ObjektLength.Schachtinnenkante;
            if (sText == "Schachtmitte")
                return ObjektLength.Schachtmitte;
            return ObjektLength.Schachtaussenkante;
        }

        public void changePipesElevationNet()
        {
            this.changePipesElevationList(this.dictPipes.Values.ToList<GarvotorHaltung>());
        }

        /// <summary>
        /// Collects the connected pipes of every given manhole without removing duplicates. A pipe
        /// between two listed manholes is interpolated twice. With no pipes it returns early, so
        /// the error list is neither cleared nor shown.
        /// </summary>
        public void changePipesElevationofManholeList(List<GarvotorSchacht> manholeList)
        {
            List<GarvotorHaltung> garvotorHaltungList = new List<GarvotorHaltung>();
            foreach (GarvotorSchacht manhole in manholeList)
            {
                foreach (GarvotorHaltung connectedPipe in manhole.ConnectedPipeList)
                    garvotorHaltungList.Add(connectedPipe);
            }
            if (garvotorHaltungList.Count <= 0)
                return;
            this.changePipesElevationList(garvotorHaltungList);
        }

        /// <summary>
        /// A null list means every pipe in the network. Each pipe's elevation is interpolated. An
        /// empty sError produces a success info and anything else is stored as the info text. All
        /// results are shown in one dialog at the end.
        /// </summary>
        public void changePipesElevationList(List<GarvotorHaltung> pipeList)
        {
            solvino.GARVOTOR_errorList._Instance.clearErrors();
            foreach (GarvotorHaltung garvotorHaltung in pipeList ?? this.dictPipes.Values.ToList<GarvotorHaltung>())
            {
                string sError;
                garvotorHaltung.interpolPipeElevation(out sError, false);
                if (sError == "")
                    solvino.GARVOTOR_errorList._Instance.addInfo(garvotorHaltung.ToString() + " wurde korrekt fortgeführt");
                else
                    solvino.GARVOTOR_errorList._Instance.addInfo(sError);
            }
            errorTool.ShowErrors("Haltungsindividuelle Geländehöhen Erzeugung", true, false);
        }

        /// <summary>
        /// Trims and parses case-insensitively. Any text that is not a valid garvotor_Decision
        /// falls back to ja. A null text throws at Trim.
        /// </summary>
        public WeldeLin.garvotor_Decision GetDecisionFromText(string text)
        {
            WeldeLin.garvotor_Decision result;
            return Enum.TryParse<WeldeLin.garvotor_Decision>(text.Trim(), true, out result) ? result : WeldeLin.garvotor_Decision.ja;
        }

        /// <summary>
        /// Same pattern as GetDecisionFromText, with Promille as the fallback unit.
        /// </summary>
        private WeldeLin.garvotor_GefaelleEinheit GetSlopeUnitFromText(string text)
        {
            WeldeLin.garvotor_GefaelleEinheit result;
            return Enum.TryParse<WeldeLin.garvotor_GefaelleEinheit>(text.Trim(), true, out result) ? result : WeldeLin.garvotor_GefaelleEinheit.Promille;
        }

        /// <summary>
        /// Tries DisplayOption names first. Failing that, a garvotor_Decision value maps ja to Yes
        /// and any other decision to No. Unparsable text also gives No, so "ja" gives Yes and "xyz"
        /// gives No.
        /// </summary>
        public DisplayOption GetDisplayOptionFromText(string text)
        {
            DisplayOption result;
            if (Enum.TryParse<DisplayOption>(text.Trim(), true, out result))
                return result;
            WeldeLin.garvotor_Decision result1;
            return !Enum.TryParse<WeldeLin.garvotor_Decision>(text.Trim(), true, out result1) ? DisplayOption.No : (result1 == WeldeLin.garvotor_Decision.ja ? DisplayOption.Yes : DisplayOption.No);
        }

        public WeldeLin.garvotor_Decision getDecisionByFlag(bool isChecked)
        {
            return isChecked ? WeldeLin.garvotor_Decision.ja : WeldeLin.garvotor_Decision.nein;
        }

        /// <summary>
        /// Returns the position number of the layer's first volume position, or "" when the layer
        /// has no volume positions.
        /// </summary>
        public string getOZbyPavementLayer(garvotor_interface_oberbauten3D_schicht s)
        {
            return s.IF_GetPositionlistVolumen().IF_GetPositionCount() <= 0 ? "" : s.IF_GetPositionlistVolumen().IF_GetPosition(0).IF_GetPosNr();
        }
    }
}

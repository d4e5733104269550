/*
 * Keeps an ordered list of line groups holding named lines, and acts for them as a tree node,
 * serializable object, property source and spatial-filter target. Lookups by name or GUID walk the
 * groups in list order and return the first match, so a duplicate name resolves to the earliest
 * group. Appending a group raises GroupAdded. Removing one raises GroupRemoving, sends the group
 * to the undo recycle bin, clears its draw buffer and deletes the linked axis-track width items.
 * Shape export splits the chosen groups' lines into open and closed sets and writes each set to
 * its own polyline shape file named after the project.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using GeometrieManager;
using solsaBex;
using talbeNia;
using solvino;
using lorlaZa;
using telsaLor;
using caldero;
using bridaVo;
using talneRa;
using shapeExport;
using Color = System.Drawing.Color;

namespace torvaRel
{
    public class CommonDataLineSource : InterfaceReferenceGUID, SerializationInterface, isl_interface_property, garvotor_interface_drawable, garvotor_interface_node_displayname, INodeCheckVisibility, garvotor_interface_node_sortEnabled, garvotor_interface_node_iconname, IF_filterSpatialStandardCategories, talbeNia.filterFramework.IFilterBase
    {
        /// <summary>
        /// Raised after AddLineGroup appends a group, including groups created on demand by
        /// GetOrCreateLineGroupByName.
        /// </summary>
        public event Action<CommonDataLineGroupBase> GroupAdded;
        /// <summary>
        /// Raised by RemoveLinegroup before the group leaves the list, so handlers can still see it
        /// in LineGroupList.
        /// </summary>
        public event Action<CommonDataLineGroupBase> GroupRemoving;
        /// <summary>
        /// Identity returned by GetID; it is read or written only under serialization version 2,
        /// otherwise it keeps the value created with this object.
        /// </summary>
        private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();

        /// <summary>
        /// Kept in insertion order; that order decides which match every lookup returns first.
        /// </summary>
        List<CommonDataLineGroupBase> lineGroupList = new List<CommonDataLineGroupBase>();

        /// <summary>
        /// Attribute column names that CreateLineShape declares as fields and fills for each
        /// exported line.
        /// </summary>
        public const string SHAPE_COLUMN_NAME = "Linienname";
        public const string SHAPE_COLUMN_CODE = "Liniencode";
        public const string SHAPE_COLUMN_GROUP = "L.-gruppe";

        /// <see cref="solsaBex.garvotor_interface_node_displayname"/>
        public string GetNodeDisplayName() { return "Längsschnitt Linienverweis"; }
        /// <see cref="solsaBex.garvotor_interface_node_iconname"/>
        public string GetNodeIconName() { return "Längsschnitt Linien"; }

        /// <see cref="telsaLor.InterfaceReferenceGUID.GetID"/>
        public GUIDReferenceID GetID() { return _internalReferenceID; }

        /// <see cref="caldero.SerializationInterface.DefineSerializationData"/>

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // When the stream reports version 2, the reference ID comes before the group list; any
            // other version handles only the group list. Reading and writing depend on this order
            // matching.
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                var id = cb.AddObject(_internalReferenceID);
                cb.AddGenericObjectList(lineGroupList);
            }
            else
            {
                cb.AddGenericObjectList(lineGroupList);
            }
        }

        /// <summary>
        /// The node argument is not consulted; the node shows only while some group holds at least
        /// one line, so an empty list or only empty groups hide it.
        /// </summary>
        public bool CheckNodeVisibility(isl_interface_commonData_ObjectNode node)
        {
            foreach (var item in lineGroupList)
            {
                if (item.GetLineCount() > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <see cref="solsaBex.garvotor_interface_node_sortEnabled.IF_GetNodeSortString"/>
        public string IF_GetNodeSortString() { return "10"; }

        /// <summary>
        /// Sums the line counts of all groups, active or not; with no groups it returns 0.
        /// </summary>
        public int getLineCount()
        {
            var lc = 0;

            foreach (var item in this.LineGroupList)
            {
                var grp = item;
                lc += grp.GetLineCount();
            }

            return lc;
        }

        /// <summary>
        /// Each get returns a new read-only wrapper over the list, so callers cannot add or remove
        /// through it but do see later changes.
        /// </summary>
        public IReadOnlyList<CommonDataLineGroupBase> LineGroupList { get => lineGroupList.AsReadOnly(); }

        /// <summary>
        /// There is no duplicate check: the same group, or a second group with an equal name, can
        /// be appended.
        /// </summary>
        public void AddLineGroup(CommonDataLineGroupBase group)
        {
            lineGroupList.Add(group);

            GroupAdded?.Invoke(group);
        }

        /// <summary>
        /// The group named "Standard" is created and appended on first use, which raises
        /// GroupAdded; later calls return the same object.
        /// </summary>
        public CommonDataLineGroupInternal GetStandardLinegroup()
        {
            var retVal = GetOrCreateLineGroupByName("Standard");
            return retVal;
        }

        /// <summary>
        /// A newly created group gets only its name set before it is appended through AddLineGroup.
        /// </summary>
        public CommonDataLineGroupInternal GetOrCreateLineGroupByName(string name)
        {
            var lineGroup = GetGroupByName(name);

            if (lineGroup != null)
            {
                return lineGroup;
            }

            lineGroup = new CommonDataLineGroupInternal();

            lineGroup.Name = name;

            AddLineGroup(lineGroup);

            return lineGroup;

        }

        /// <summary>
        /// Returns the first group whose name compares equal, or null when none does; the cast
        /// assumes every group in the list is a CommonDataLineGroupInternal.
        /// </summary>
        public CommonDataLineGroupInternal GetGroupByName(string name)
        {
            CommonDataLineGroupInternal retVal = null;

            foreach (var item in lineGroupList)
            {
                var grp = item;

                // string.CompareTo compares by culture and distinguishes case, so "standard" does
                // not match "Standard".
                if (grp.Name.CompareTo(name) == 0)
                {
                    retVal = (CommonDataLineGroupInternal)grp;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Groups are searched in list order, so a line name used in several groups resolves to the
        /// earliest group; returns null if no group has it.
        /// </summary>
        public CommonDataNamedLine GetLineByName(string lineName)
        {
            CommonDataNamedLine retVal = null;

            foreach (var item in lineGroupList)
            {
                var grp = (CommonDataLineGroupInternal)item;

                retVal = grp.GetLineByName(lineName);

                if (retVal != null) break;
            }
            return retVal;
        }

        /// <summary>
        /// When the named group exists, only that group is searched, and a line missing from it
        /// gives null. The search covers all groups only when no group has that name.
        /// </summary>
        public CommonDataNamedLine GetLineByName(string lineName, string groupName)
        {
            CommonDataNamedLine retVal = null;

            var grp = GetGroupByName(groupName);

            if (grp != null)
            {
                retVal = grp.GetLineByName(lineName);
            }
            else
            {
                retVal = GetLineByName(lineName);
            }

            return retVal;
        }

        /// <summary>
        /// Compares each group's GUID and needs no cast, so unlike the other lookups it works on
        /// any CommonDataLineGroupBase.
        /// </summary>
        public CommonDataLineGroupBase GetGroupByGuid(Guid ID)
        {

            foreach (var item in lineGroupList)
            {
                var grp = item;

                if (grp.GetID().GetGUID().Equals(ID))
                {
                    return grp;
                }
            }

            return null;

        }

        /// <summary>
        /// The first group holding a line with this GUID wins; returns null if none does.
        /// </summary>
        public CommonDataNamedLine GetLineByGuid(Guid ID)
        {
            CommonDataNamedLine retVal = null;

            foreach (var item in lineGroupList)
            {
                var grp = (CommonDataLineGroupInternal)item;

                retVal = grp.GetLineByGuid(ID);

                if (retVal != null) break;
            }

            return retVal;
        }
        /// <summary>
        /// Stops at the first group whose ContainsLine reports true.
        /// </summary>
        public bool ContainsLine(CommonDataNamedLine line)
        {
            foreach (var item in lineGroupList)
            {
                var grp = (CommonDataLineGroupInternal)item;

                if (grp.ContainsLine(line))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A group not in the list is ignored. Otherwise the steps run in this order: notify
        /// GroupRemoving, hand the group to the undo recycle bin, drop it from the list, remove its
        /// draw buffer, then delete the axis-track width item for each of its lines by line name
        /// and group name.
        /// </summary>
        public void RemoveLinegroup(CommonDataLineGroupInternal group)
        {
            var i = lineGroupList.IndexOf(group);
            if (i >= 0)
            {
                GroupRemoving?.Invoke(group);

                ixderen.UndoFunctions.garvotor_lineUndoTool.Instance.AddItemToRecycleBin(group, "");

                lineGroupList.RemoveAt(i);

                group.GetDrawDataBuffer().Remove();

                foreach (var line in group.LineList)
                {
                    var result1 = InterfaceModuleAM._Instance.IF_DeleteAxisTrackWidthItemByLine(line.Name, group.Name);
                }
            }
        }

        /// <summary>
        /// Collects every line with at least one vertex inside the selection polygon, highlights
        /// those lines in magenta on the temporary display list and asks for confirmation. No
        /// clears the highlight and returns false; any other answer removes the lines, clears the
        /// highlight and redraws everything.
        /// </summary>
        public bool removeLines(GeoObjectPolyline selectionPoly)
        {
            List<CommonDataNamedLine> lineToRemoveList = new();
            GeoToolInside tool = new GeoToolInside();
            var iResult = tool.AddLine(selectionPoly);

            foreach (var item in lineGroupList)
            {

                foreach (var line in ((CommonDataLineGroupInternal)item).LineList)
                {
                    foreach (var point in line.VertexList)
                    {
                        if (tool.CheckPointInside(point))
                        {
                            lineToRemoveList.Add(line);
                            // One vertex inside is enough, and the break keeps a line from being
                            // added once per inside vertex.
                            break;
                        }
                    }
                }
            }

            ixderen.baseModuleInterface._Instance.GC.TGL.AddColorDef(Color.Magenta);
            foreach (var line in lineToRemoveList)
            {
                line.drawObject(ixderen.baseModuleInterface._Instance.GC.TGL);
            }
            ixderen.baseModuleInterface._Instance.GC.RedrawTemp();

            var iRes = garvotorMessageBox.ShowMessage("Es wurden '" + lineToRemoveList.Count + "' im markierten Bereich gefunden.\n Sollen die Linien gelöscht werden?");
            if (iRes == System.Windows.Forms.DialogResult.No)
            {
                ixderen.baseModuleInterface._Instance.GC.TGL.Clear();
                ixderen.baseModuleInterface._Instance.GC.RedrawTemp();
                return false;
            }

            // RemoveLine searches the group list again to find each line's owning group.
            foreach (var line in lineToRemoveList)
            {
                RemoveLine(line);
            }

            ixderen.baseModuleInterface._Instance.GC.TGL.Clear();
            ixderen.baseModuleInterface._Instance.GC.RedrawAll();

            return true;
        }

        /// <summary>
        /// Asks each group in order to remove the line and stops at the first that succeeds; that
        /// group's name is then used to delete the axis-track width item. If no group held the
        /// line, nothing else happens.
        /// </summary>
        public void RemoveLine(CommonDataNamedLine line)
        {
            CommonDataLineGroupBase grp2Remove = null;
            foreach (var grp in lineGroupList)
            {
                if (grp.RemoveLine(line))
                {
                    grp2Remove = grp;

                    break;
                }
            }

            if( grp2Remove != null)
            {
                var result1 = InterfaceModuleAM._Instance.IF_DeleteAxisTrackWidthItemByLine(line.Name, grp2Remove.Name);
            }
        }

        /// <summary>
        /// Exports only groups that are both in the list and in the given set, in list order.
        /// IsClosed decides which of the two files each line goes to. Returns true whether or not
        /// writing succeeded.
        /// </summary>
        public bool ExportShape(HashSet<CommonDataLineGroupBase> groupListToExport)
        {
            List<ShapeWrapper> closedLineList = [];
            List<ShapeWrapper> openLineList = [];
            // Cleared first so that the error dialog at the end shows only messages from this
            // export.
            GARVOTOR_errorList._Instance.clearErrors();

            foreach (var group in lineGroupList)
            {
                if (groupListToExport.Contains(group))
                {
                    foreach (var line in group.GetAllLines())
                    {
                        if (line.IsClosed())
                        {
                            closedLineList.Add(new ShapeWrapper(group.Name, line, 5));
                        }
                        else
                        {
                            openLineList.Add(new ShapeWrapper(group.Name, line, 5));
                        }
                    }
                }
            }
            // The text is built as open count, then closed count, then the question. A write error
            // replaces the whole text, and an export with no lines replaces it again, so that case
            // wins. For example, with 3 open and no closed lines written, only the open-line
            // sentence and the question remain.
            var str = "";
            var title = "Längsschnitt-Linien exportieren???";
            var bFisError = false;
            if (openLineList.Any())
            {
                if (CreateLineShape(openLineList, "Längsschnitt-Linien"))
                {
                    str = $"Es wurden '{openLineList.Count}' nicht geschlossene Linien exportiert. \n\n";
                }
                else
                {
                    bFisError = true;
                }
            }
            if (closedLineList.Any())
            {
                if (CreateLineShape(closedLineList, "Längsschnitt-Linien_geschlossen"))
                {
                    if (str.Length > 0)
                    {
                        str += "\n";
                    }
                    str += $"Es wurden '{closedLineList.Count}' geschlossene Linien exportiert. \n\n";
                }
                else
                {
                    bFisError = true;
                }

            }
            str += "Ist das in Ordnung?";

            if (bFisError)
            {
                title = "Hinweis";
                str = $"Beim Schreiben der Shape-Datei sind Fehler augetreten. Bitte schauen sie sich das Protokoll an.";
            }

            if (!openLineList.Any() && !closedLineList.Any())
            {
                title = "Hinweis";
                str = $"Es wurden keine Linien exportiert.";
            }


            var iRes = garvotorMessageBox.ShowMessage(str, title);

            // Messages collected during the export are shown in an error dialog after the summary
            // box.
            if (GARVOTOR_errorList._Instance.hasMessages)
            {
                frmErrorMessg frm = new frmErrorMessg("EBD", "Fehler beim PointCode-Export", true);
                var iRes2 = frm.ShowDialog();
            }

            return true;
        }

        /// <summary>
        /// Creates a polyline shape named from the project designation, "_" and fileType, so
        /// designation "P1" with "Längsschnitt-Linien" gives "P1_Längsschnitt-Linien". One record
        /// is added per line, carrying its name, code and group name, and then all shapes are
        /// written to the project path. A write failure shows the returned message and gives false.
        /// </summary>
        private bool CreateLineShape(List<ShapeWrapper> lineList, string fileType)
        {
            List<string> fields = new List<string>();
            fields.Add(SHAPE_COLUMN_NAME);
            fields.Add(SHAPE_COLUMN_CODE);
            fields.Add(SHAPE_COLUMN_GROUP);

            var polyShapeFile = clsShapeExportTools.CreatePolyLineShape(WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung + "_" + fileType, fields);

            foreach (var item in lineList)
            {
                List<shapeAttribute> shapeAttributes = new();
                shapeAttributes.Add(new(SHAPE_COLUMN_NAME, item.Line.Name));
                shapeAttributes.Add(new(SHAPE_COLUMN_CODE, item.Line.LineCode));
                shapeAttributes.Add(new(SHAPE_COLUMN_GROUP, item.Groupname));
                polyShapeFile.AddPolygon(item.Line, shapeAttributes);
            }

            if (!clsShapeExportTools.WriteAllShapes(WelvaNix.Projekt._Instance._Projektpfad, out string msg2))
            {
                System.Windows.Forms.DialogResult dr = garvotorMessageBox.ShowMessage(msg2, "Speichern der Shape-File");
                return false;
            }

            return true;
        }


        /// <see cref="solsaBex.isl_interface_property.GetPropertyData"/>
        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            // Builds one property group whose selected object reports a fixed name and the current
            // number of groups.
            graphicInteractivePropertyData retVal = new graphicInteractivePropertyData();

            graphicInteractivePropertyGroup grpProperty = new graphicInteractivePropertyGroup();
            retVal.AddGroup(grpProperty);
            PropertyData propertyData = new PropertyData();
            grpProperty.SelectedObject = propertyData;
            propertyData.Name = "Linienverweis";
            propertyData.GroupCount = LineGroupList.Count;

            return retVal;
        }

        /// <summary>
        /// The attributes keep Name out of the grid and show GroupCount, read-only, under
        /// statistics.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyData : graphicInteractivePropertyDataBase
        {
            public string _name;
            public PropertyData() { }

            [ReadOnly(true)]
            [Browsable(false)]
            [Category("Identifikation")]
            [Description("der Name des Objektes")]
            [DisplayName("Bezeichnung")]
            public string Name { get => _name; set => _name = value; }

            public int _groupcount;
            [ReadOnly(true)]
            [DisplayName("Anzahl Liniengruppen")]
            [Category("Statistik")]
            [Description("die Anzahl der Liniengruppen")]
            public int GroupCount
            {
                get { return _groupcount; }
                set { _groupcount = value; }
            }
        }

        /// <summary>
        /// Draws nothing itself and reports success; being virtual, it can be overridden.
        /// </summary>
        public virtual bool drawObject(localDisplayList GL) { return true; }

        /// <summary>
        /// Runs the spatial filter once for each IFGeometricCurveComplex entry and ignores other
        /// categories, so a repeated entry runs it again. Always returns true.
        /// </summary>
        public bool IF_PerformFilterSpatialStandardCategories(filterSpatialStandardCategories filter)
        {
            foreach (var action in filter.SpartialCategories)
            {
                switch (action)
                {
                    case filterSpartialStandardCategory.IFGeometricCurveComplex:
                        {
                            filterSpatial(filter);
                        }
                        break;
                    default: break;
                }
            }
            return true;
        }
        /// <summary>
        /// Skips inactive groups and offers a line to the filter only when CheckInsideComplete
        /// accepts its vertex array.
        /// </summary>
        private void filterSpatial(filterSpatialStandardCategories filter)
        {
            foreach (var grp in LineGroupList)
            {
                if (grp.IsActive)
                {
                    for (int i = 0; i < grp.GetLineCount(); i++)
                    {
                        var line = grp.GetLineAt(i);

                        var points = line.IF_GetVertexList();
                        // The cast requires every vertex to be an InterfacePointBase.
                        var objList = points.Cast<InterfacePointBase>().ToArray();
                        if (filter.CheckInsideComplete(objList))
                        {
                            var entry = filter.addObject(line);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the distinct codes from the static overload in a new container.
        /// </summary>
        public ISurveyContainer GetAllSurveyCodes()
        {
            var dict = GetAllSurveyCodes(lineGroupList);

            dataContainer container = new dataContainer();
            container.CodeList.AddRange(dict.Values.ToList());

            return container;
        }

        /// <summary>
        /// Keys each non-empty line code once; the first line with a code creates its entry, and
        /// later lines with the same code are skipped. With codes "A", "", "A" and "B", the result
        /// holds only A and B. Lines with an empty code are left out.
        /// </summary>
        internal static Dictionary<string, surveyCode> GetAllSurveyCodes(List<CommonDataLineGroupBase> groups)
        {
            Dictionary<string, surveyCode> retVal = new Dictionary<string, surveyCode>();

            foreach (var item in groups)
            {
                for (int i = 0; i < item.GetLineCount(); i++)
                {
                    var line = item.GetLineAt(i);
                    if (line.LineCode.Length > 0)
                    {
                        if (!retVal.ContainsKey(line.LineCode))
                        {
                            retVal.Add(line.LineCode, new surveyCode() { PointCode = line.LineCode });
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Set and read by callers only; RemoveLinegroup does not reset it, so it can still refer
        /// to a group that has left the list.
        /// </summary>
        private CommonDataLineGroupInternal currentLineGroup;

        public CommonDataLineGroupInternal CurrentLineGroup
        {
            get { return currentLineGroup; }
            set { currentLineGroup = value; }
        }
    }
}

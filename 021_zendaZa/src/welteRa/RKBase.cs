/*
 * Manages the editing of GARVOTOR_RK criteria and their polygons and ties them to the module that
 * shows and draws them. Fachkonzept keeps the actual criterion and polygon. Each create, change or
 * delete ends in setActObjects, which updates the property grid, calls refreshAll and highlights
 * the polygon. The empty virtual methods are user-interface hooks that act only when overridden.
 * RK_ModuleBase is the singleton module registered with projectManagermentInterface; its root node
 * wraps GARVOTOR_RKs._Instance, and its local graphic refresh draws every criterion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;


using solsaBex;
using lorlaZa;
using torvaRel;
using caldero;
using caltaBex;


using ixderen;
using ixderen.LineDataFunctions;


namespace welteRa
{
    public class Fachkonzept
    {
        private static Fachkonzept instance;

        private GARVOTOR_RK actRK;
        private GARVOTOR_RK_Polygon actPolygon;

        /// <summary>
        /// Decides which way PolygonColor switches: true fills all polygons and false clears the
        /// fill. As a bool field it starts out false.
        /// </summary>
        public bool isFirstTime;

        /// <summary>
        /// Created on first access. The public setter lets another instance replace it, and later
        /// calls then use that one.
        /// </summary>
        public static Fachkonzept _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Fachkonzept();
                }

                return instance;
            }
            set
            {
                instance = value;
            }
        }

        public GARVOTOR_RK _ActRK
        {
            get { return actRK; }
            set { actRK = value; }
        }

        public GARVOTOR_RK_Polygon _ActPolygon
        {
            get { return actPolygon; }
            set { actPolygon = value; }
        }

        public virtual void setButtonsEnabled() { }
        public virtual void setButtonsDisabled() { }
        public virtual void setPropertyGrid(object actObject) { }
        public virtual void ShowCreateRK() { }
        public virtual void ShowChangeRK() { }
        public virtual void ShowCreatePolygon() { }
        public virtual void ShowChangePolygon() { }

        public virtual void setDataSource() { }

        public virtual void expandRKNode(GARVOTOR_RK rk) { }

        /// <summary>
        /// The criterion is added to GARVOTOR_RKs._Instance even when the pick returned no polygon;
        /// it then becomes active with no polygon.
        /// </summary>
        public void createRK(string name, GARVOTOR_RK.Kriterientyp typ, Guid id, Color polygonColor, string polygonName = "")
        {
            GARVOTOR_RK rk = new GARVOTOR_RK(name, typ);
            GARVOTOR_RK_Polygon polygon = createPolygon(rk, id, polygonColor, polygonName);
            if (polygon != null)
            {
                rk._PolygonList.Add(polygon);
            }
            GARVOTOR_RKs._Instance.RKList.Add(rk);
            setActObjects(rk, polygon);

            expandRKNode(rk);

        }
        /// <summary>
        /// Changes the actual criterion, which must already be set, since there is no null check.
        /// </summary>
        public void changeRK(string name, GARVOTOR_RK.Kriterientyp typ)
        {
            actRK._Name = name;
            actRK._Typ = typ;
            setActObjects(actRK, actPolygon);
        }
        public void addNewPolygon(GARVOTOR_RK currentRK, Guid id, Color polygonColor, string polygonName = "")
        {
            GARVOTOR_RK_Polygon polygon = createPolygon(currentRK, id, polygonColor, polygonName);
            if (polygon != null)
            {
                currentRK._PolygonList.Add(polygon);
            }
            setActObjects(currentRK, polygon);
            expandRKNode(currentRK);
        }
        /// <summary>
        /// An empty polygonName means the next free name from getNextPolyName is used. pickPolygon
        /// receives the polygon by reference and may set it to null; in that case nothing more
        /// happens and null is returned.
        /// </summary>
        public GARVOTOR_RK_Polygon createPolygon(GARVOTOR_RK currentRK, Guid id, Color polygonColor, string polygonName = "")
        {
            
            string name;
            switch (polygonName)
            {
                case "":
                    name = currentRK.getNextPolyName();
                    break;

                default:
                    name = polygonName; 
                    break;
            }
            
           
               
            GARVOTOR_RK_Polygon polygon = new GARVOTOR_RK_Polygon(name, id, polygonColor);
            
            GARVOTOR_RKs._Instance.pickPolygon(ref polygon);
            if (polygon != null)
            {
                // A ring whose computed area is positive has its point order reversed, before the
                // text block and the redraw use it.
                if (polygon._Umring.CreatePolyline2D().CalculateArea() > 0)
                {
                    polygon._Umring.Reverse();
                }
                polygon.setTextBlock();
                RK_ModuleBase.Instance.PerformRefreshLocalGraphic();
               
            }

         

            return polygon;
        }
        /// <summary>
        /// Needs an actual polygon; setActObjects then updates the grid and the display with the
        /// new values.
        /// </summary>
        public void changePolygonData(Guid kostentraegerID, string polygonName, Color polygonColor)
        {
            actPolygon._KostentraegerID = kostentraegerID;
            actPolygon._Name = polygonName;
            actPolygon._PolygonColor = polygonColor;
            setActObjects(actRK, actPolygon);
        }

        /// <summary>
        /// Callbackfunktion für garvotor_line
        /// </summary>
        /// <param name="line"></param>
        private void EditLineObjectCallback(CommonDataNamedLine line)
        {
            // Runs after each edit made through baseModuleLineEdit while changePolygonGeometry is
            // active.
            actPolygon.checkInternelGeometricDifference();
            refreshAll();
        }

        /// <summary>
        /// First registers the callback on the static baseModuleLineEdit, then starts editing the
        /// actual polygon's _Umring with the append and arc functions turned off.
        /// stopChangingPolygonGeometry undoes both.
        /// </summary>
        public void changePolygonGeometry()
        {
            if (actPolygon == null)
            {
                return;
            }

            baseModuleLineEdit.SetEditLineCallback(EditLineObjectCallback);
          

            EditLineSettings editLineSettings = new EditLineSettings(actPolygon._Umring);
            editLineSettings.AllowAppendFunction = false;
            editLineSettings.ShowArcFunctions = false;

            baseModuleLineEdit._Instance.EditLineCustom(editLineSettings, false, null);
        }

        public void stopChangingPolygonGeometry()
        {
            // Callback löschen
            baseModuleLineEdit.RemoveEditLineCallback();
            baseModuleLineEdit._Instance.StopEditLineLocal();
        }

        /// <summary>
        /// With change false, the current fill state is applied again, without flipping isFirstTime
        /// and without a refresh. With change true, the state flips on each call: starting from
        /// isFirstTime true, the first call fills all polygons and sets it false, and the second
        /// clears the fill and sets it true. Both of those calls refresh.
        /// </summary>
        public void PolygonColor(bool change)
        {
            if (isFirstTime)
            {
                foreach (GARVOTOR_RK rk in GARVOTOR_RKs._Instance.RKList)
                {
                    foreach (GARVOTOR_RK_Polygon poli in rk._PolygonList)
                    {
                        poli._IsFilled = true;
                    }
                }
                if (change == true)
                {
                    isFirstTime = false;
                }
            }
            else
            {
                foreach (GARVOTOR_RK rk in GARVOTOR_RKs._Instance.RKList)
                {
                    foreach (GARVOTOR_RK_Polygon poli in rk._PolygonList)
                    {
                        poli._IsFilled = false;
                    }
                }
                if (change == true)
                {
                    isFirstTime = true;
                }
            }
            if (change == true)
            {
                refreshAll();
            }
        }



        /// <summary>
        /// Runs in this order: data source, local graphic, full redraw, then the buttons are
        /// disabled and enabled again.
        /// </summary>
        public void refreshAll()
        {
            setDataSource();
            RK_ModuleBase.Instance.PerformRefreshLocalGraphic();
            RK_ModuleBase.Instance.graphicConnection.RedrawAll();
            setButtonsDisabled();
            setButtonsEnabled();
        }

        /// <summary>
        /// The property grid shows the polygon when one is given, otherwise the criterion, which
        /// may be null. The highlight is applied after refreshAll, so it comes after the full
        /// redraw.
        /// </summary>
        public void setActObjects(GARVOTOR_RK tempRK, GARVOTOR_RK_Polygon tempPolygon)
        {
            if (tempRK != actRK)
            {
                actRK = tempRK;
            }

            actPolygon = tempPolygon;

            if (actPolygon == null)
            {
                setPropertyGrid(actRK);
            }
            else
            {
                setPropertyGrid(actPolygon);
            }
            refreshAll();

            if (actPolygon != null)
            {
                RK_ModuleBase.Instance.graphicConnection.HighlightObject(actPolygon, true, false, true);
            }
        }

        /// <summary>
        /// The next criterion is looked up while rk is still in the list, and removal follows.
        /// </summary>
        public void deleteRK(GARVOTOR_RK rk)
        {
            GARVOTOR_RK nextRK = GARVOTOR_RKs._Instance.getNextRK(rk);
            GARVOTOR_RKs._Instance.RKList.Remove(rk);
            setActObjects(nextRK, null);
        }
        /// <summary>
        /// Assumes poli belongs to actRK. Example: deleting the last of three polygons selects the
        /// second one; deleting the only polygon leaves no actual polygon, so the grid shows the
        /// criterion.
        /// </summary>
        public void deletePolygon(GARVOTOR_RK_Polygon poli)
        {
            GARVOTOR_RK_Polygon nextPolygon = actRK.getNextPolygon(poli);
            actRK._PolygonList.Remove(poli);
            setActObjects(actRK, nextPolygon);
        }
    }
    /// <summary>
    /// A module singleton whose constructor builds the tree root node once, with
    /// GARVOTOR_RKs._Instance as its internal object.
    /// </summary>
    public class RK_ModuleBase : ModuleBase, garvotor_interface_node_iconname
    {
        private CommonDataObjectNode _rootNode;


        private static RK_ModuleBase _instance;


        private readonly string _nodeDisplayName = "Räumliche Kriterien";
        private readonly string _fullName = "garvotor_rk.dll";

        private readonly string _iconName = "network-receive";

        public RK_ModuleBase()
        {
            _rootNode = new CommonDataObjectNode()
            {
                DisplayName = _nodeDisplayName,
                IconName = GetNodeIconName(),
                NodeDataType = CommonDataNodeBase.NodeDataTypeDef.Internal,
                InternalObject = GARVOTOR_RKs._Instance
            };
        }

        public static RK_ModuleBase Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new RK_ModuleBase();
                }

                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }
        //Verhindern der Modulerstellung mittels Reflexion durch den projectManager
        public override void IF_RegisterModule()
        {
            RK_ModuleBase rkModule = RK_ModuleBase.Instance; //berücksichtigung der internen Singleton-Logik (Achtung: der Modulkonstruktor wird nur einmal aufgerufen -> die Module unterliegen einer Singleton-Strategie)

            //dem projectManager bekannt machen
            projectManagermentInterface._Instance.RegisterModule(rkModule);
        }

        public override string GetTitle()
        {
            return this._fullName;
        }
        public override string GetCaption()
        {
            return string.Empty;
        }
        //Übergibt den vollen Namen und Pfad an den ProjectManager zum speichern der dll
        public override string IF_GetFullName()
        {
            return GetTitle();
        }

        public override solsaBex.isl_interface_commonData_ObjectNode GetLayerRootNode()
        {
            return _rootNode;
        }

        /// <summary>
        /// Draws all criteria into the graphic connection's GL. Fachkonzept calls this through
        /// Instance after each change.
        /// </summary>
        public override void PerformRefreshLocalGraphic()
        {
            GARVOTOR_RKs._Instance.drawAll(graphicConnection.GL);
        }

        public string GetNodeIconName()
        {
            return this._iconName;
        }
    }
}

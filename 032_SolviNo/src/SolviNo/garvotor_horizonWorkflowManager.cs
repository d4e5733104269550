using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using solsaBex;
using telsaLor;
using caldero;
using fennoNor;
using zalroRia;
using fenreNo;

namespace solvino
{
 #region A_workflomanager ==========================================================================

    /// <summary>
    /// This is the workflowmanager for horizons
    /// </summary>
    public class garvotor_HorizonWorkflowManager : SerializationInterface
    {
        #region various

        /// <summary>
        /// The node list contains all steps in the workflow
        /// </summary>
        private List<workflowBaseActionHorizon> nodeList = new List<workflowBaseActionHorizon>();

        /// <summary>
        /// Si the name of the workflow
        /// </summary>
        public string MyName = "";
        public List<dataConnectorHorizons> lostLinkList = new List<dataConnectorHorizons>();
        #endregion various


        #region constructor

        public garvotor_HorizonWorkflowManager()
        {

        }


        #endregion constructor

        #region properties

        /// <summary>
        /// We have an own visual class to show our node list. Just a simple visualisation
        /// </summary>
        public ReadOnlyCollection<workflowBaseActionHorizon> NodeList
        {
            get
            {
                return nodeList.AsReadOnly();
            }
        }

        #endregion properties

        #region methods to change/calculate data

        /// <summary>
        /// Method for adding a workflow node
        /// </summary>
        public void addHorizonNode(workflowBaseActionHorizon newAction)
        {
            // The new step gets one more than the highest number in use, so numbers stay unique
            // after deletions. Nodes 1, 2 and 5 give 6, and an empty list gives 1.
            newAction.actionNumber = getNextNumber();
            nodeList.Add(newAction);
        }

        // Private method for getting the next unused number
        private int getNextNumber()
        {
            int tmpNumber = 0;

            foreach (workflowBaseActionHorizon tmpNode in nodeList)
            {
                if (tmpNode.actionNumber > tmpNumber)
                {
                    tmpNumber = tmpNode.actionNumber;
                }
            }

            // The result is always at least 1 because tmpNumber starts at 0.
            return tmpNumber + 1;
        }

        /// <summary>
        /// Simple remove the last item in list
        /// </summary>
        public void deleteLast()
        {
            // On an empty list the index is -1, and RemoveAt throws ArgumentOutOfRangeException.
            int indexItem = nodeList.Count - 1;
            nodeList.RemoveAt(indexItem);
        }

        /// <summary>
        /// just clear all actions
        /// </summary>
        public void ClearNodes()
        {
            nodeList.Clear();
        }

        /// <summary>
        /// We have to refresh all links, the can be quite time intense
        /// </summary>
        public void refreshConnctorLinks()
        {
            // The list is emptied first, so afterwards it holds only the project connectors that
            // failed to resolve in this pass.
            lostLinkList.Clear();

            foreach (workflowBaseActionHorizon tmpNode in nodeList)
            {
                // A result connector is replaced by the output connector of the node whose OwnID
                // equals its LinkID, or its own OwnID when it has no LinkID. Both nodes then share one connector object, so a horizon
                // written by the earlier node is seen by this one. If no OwnID matches, null is
                // assigned.
                if (tmpNode.InputConnctor1.myResultType != HorizonResultType.project)
                {
                    // Fall: mit Ergebnis arbeiten, dafür müssen wir erstmal das vorhergehnede suchen
                    tmpNode.InputConnctor1 = findOtherConnector(tmpNode.InputConnctor1.LinkID != Guid.Empty ? tmpNode.InputConnctor1.LinkID : tmpNode.InputConnctor1.OwnID);
                }
                else
                {
                    // Fall: Projektobjekt, dafür den Original Horizont von der Projektgeometrie
                    tmpNode.InputConnctor1.myHorizon = (isl_interface_dgmHorizon)GlobalGUIDReferenceTool._Instance.GetOriginalByKey(ref tmpNode.InputConnctor1.linkHorizonID);
                    if (tmpNode.InputConnctor1.myHorizon == null)
                    {
                        lostLinkList.Add(tmpNode.InputConnctor1);
                    }
                }

                // The second input is resolved by the same rules as the first.
                if (tmpNode.InputConnctor2.myResultType != HorizonResultType.project)
                {
                    // Fall: mit Ergebnis arbeiten, dafür müssen wir erstmal das vorhergehnede suchen
                    tmpNode.InputConnctor2 = findOtherConnector(tmpNode.InputConnctor2.LinkID != Guid.Empty ? tmpNode.InputConnctor2.LinkID : tmpNode.InputConnctor2.OwnID);
                }
                else
                {
                    // Fall: Projektobjekt, dafür den Original Horizont von der Projektgeometrie
                    tmpNode.InputConnctor2.myHorizon = (isl_interface_dgmHorizon)GlobalGUIDReferenceTool._Instance.GetOriginalByKey(ref tmpNode.InputConnctor2.linkHorizonID);
                    if (tmpNode.InputConnctor2.myHorizon == null)
                    {
                        lostLinkList.Add(tmpNode.InputConnctor2);
                    }
                }
            }
        }

        /// <summary>
        /// A result connector only gets a local reassignment here. Only the project branch changes
        /// the connector passed in.
        /// </summary>
        private void refreshConnctorLink(dataConnectorHorizons actConn)
        {
            // Fall: mit Ergebnis arbeiten, dafür müssen wir erstmal das vorhergehnede suchen
            if (actConn.myResultType != HorizonResultType.project)
            {
                actConn = findOtherConnector(actConn.LinkID);
                return;
            }

            // Fall: Projektobjekt, dafür den Original Horizont von der Projektgeometrie
            actConn.myHorizon = (isl_interface_dgmHorizon)GlobalGUIDReferenceTool._Instance.GetOriginalByKey(ref actConn.linkHorizonID);
            if (actConn.myHorizon == null)
            {
                lostLinkList.Add(actConn);
            }
        }

        /// <summary>
        /// This method finds the connector for a specific LinkId.
        /// SO WE CAN RECONNECT THE CONNECTORS.
        /// </summary>
        private dataConnectorHorizons findOtherConnector(Guid linkID)
        {
            // All nodes are searched in list order, later nodes and the calling node included, and
            // the first OwnID match wins. Without a match the result is null.
            foreach (workflowBaseActionHorizon tmpNode in nodeList)
            {
                foreach (dataConnectorHorizons tmpConn in tmpNode.OutputConnectorList)
                {
                    if (tmpConn.OwnID == linkID)
                    {
                        return tmpConn;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// finaly we have to execute all steps....
        /// </summary>
        public void calculateResultes(workflowBaseActionHorizon lastAction)
        {
            int cnt = 0;

            bool saveCalc = false;

            List<workflowBaseActionHorizon> usedNodeList = null;

            //we need a save logic for checking if we should save the result to the projkekt or not
            if (lastAction == null)
            {
                // A null lastAction uses the whole list, and no copy is made.
                usedNodeList = nodeList;
            }
            else
            {
                usedNodeList = new List<workflowBaseActionHorizon>();
                // Nodes are copied up to and including lastAction. If lastAction is not in the
                // list, every node is used.
                foreach (workflowBaseActionHorizon tmpAction in nodeList)
                {
                    usedNodeList.Add(tmpAction);
                    if (tmpAction.Equals(lastAction))
                    {
                        break;
                    }
                }
            }

            // This is the index of the last used node. Its results are added to the project
            // whatever its saveResult says.
            int lastCounter = usedNodeList.Count - 1;


            foreach (workflowBaseActionHorizon tmpAction in usedNodeList)
            {
                // Here only volume steps are calculated. The other steps only add to the project
                // the results already present on their output connectors.
                if (tmpAction is workflowVolumeAction)
                {
                    if (!tmpAction.calculate())
                    {
                        MessageInterface.Instance.ShowMessageBox("Beim Volumen ist ein Fehler aufgetreten. \r\n" + tmpAction.ToString(), "Fehler");
                        // A failed volume stops the loop, so no later step adds results to the
                        // project.
                        break;
                    }
                }
                else
                {
                    saveCalc = tmpAction.saveResult;
                    if (cnt == lastCounter)
                    {
                        saveCalc = true;
                    }

                    if (saveCalc)
                    {
                        tmpAction.AddResultsToProject();
                    }
                }

                cnt++;
            }
        }

        public void calculateHorizonsPreview()
        {
            // Old messages are cleared so the error list shows only this preview run.
            GARVOTOR_errorList._Instance.clearErrors();

            foreach (workflowBaseActionHorizon tmpAction in nodeList)
            {
                // Volume steps are skipped, because their calculate creates and registers a volume
                // object.
                if (tmpAction is workflowVolumeAction) { continue; }
                if (!tmpAction.calculate())
                {
                    MessageInterface.Instance.ShowMessageBox("Bei der Verarbeitung ist ein Fehler aufgetreten. \r\n" + tmpAction.ToString(), "Fehler");
                    break;
                }
            }
        }

        #endregion methods to change/calculate data


        #region serialization


        public void DefineSerializationData(SerializationCallback cb)
        {
            // The callback handles the version first, then the name, then the node list. Saving
            // and loading must use this same order.
            cb.HandleVersion(1);
            cb.AddString(ref MyName);
            cb.AddGenericObjectList(nodeList);
        }

        #endregion serialization
    }

    #endregion A_workflomanager


    #region B_dataconnector ==========================================================================

    /// <summary>
    /// this is our small base class for connecting the node links...
    /// </summary>
    public class dataConnectorBase : SerializationInterface
    {
        public dataConnectorBase()
        {

        }


        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
        }

    }

    /// <summary>
    /// We need this class to combine the nodes
    /// </summary>
    public class dataConnectorHorizons : dataConnectorBase, SerializationInterface
    {
        #region various

        /// <summary>
        /// We need a own ID for each connector....
        /// </summary>
        public Guid OwnID = Guid.NewGuid();

        /// <summary>
        /// A linkID points to another connector.
        /// Its the same connector from where we want to get the object (output) 
        /// </summary>
        public Guid LinkID = Guid.Empty;

        public HorizonResultType myResultType;

        public Guid linkHorizonID = Guid.Empty;

        /// <summary>
        /// The calculated result from a node workfolw manager
        /// </summary>
        public isl_interface_dgmHorizon myHorizon;

        public string LinkHorizonnName = "";
        #endregion various

        #region constructors

        public dataConnectorHorizons()
        {

        }

        public dataConnectorHorizons(isl_interface_dgmHorizon inputHorizon)
        {
            this.myHorizon = inputHorizon;
        }

        #endregion constructors

        #region serialization

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // The value returned by the callback is assigned back, so loading restores the stored
            // id in place of the Guid.NewGuid() made by the field initializer.
            OwnID = cb.AddGUID(OwnID);
            LinkID = cb.AddGUID(LinkID);
            cb.AddString(ref LinkHorizonnName);
            // The enum is passed as an int and cast back, so the numeric values of
            // HorizonResultType must stay stable across saved files.
            myResultType = (HorizonResultType)cb.AddEnum((int)myResultType);
            linkHorizonID = cb.AddGUID(linkHorizonID);
            // The base data comes after the fields of this class, and this order is part of the
            // stored format.
            base.DefineSerializationData(cb);
        }

        #endregion serialization

        #region methods

        public override string ToString()
        {
            // An unnamed connector is shown by the description of its result type.
            if (LinkHorizonnName == "")
            {
                return EnumTools.GetDescriptionFromEnumVal(myResultType);
            }
            else
            {
                return LinkHorizonnName;
            }
        }

        public bool hasValidHorizonSilent()
        {
            bool isOK = true;

            if (myHorizon == null)
            {
                return false;
            }

            // A horizon without triangles counts as invalid, and no message is logged.
            if (myHorizon.IF_GetTriangleList().Count == 0)
            {
                isOK = false;
            }

            return isOK;
        }
        // Method checks if connecter has a valid horizon if yes, parameter HorizonIn contains horizon else returns false
        public bool hasValidHorizon(string ConHorizonName, string parentName, out isl_interface_dgmHorizon HorizonIn)
        {
            bool isOK = true;

            // Null is assigned first because an out parameter must be set on every return path.
            HorizonIn = null;

            if (myHorizon == null)
            {
                GARVOTOR_errorList._Instance.addError(parentName + ": Der Horizont am Connector " + ConHorizonName + " ist null");
                return false;
            }

            // An empty horizon is logged and reported as false, but it is still handed out through
            // HorizonIn below.
            if (myHorizon.IF_GetTriangleList().Count == 0)
            {
                GARVOTOR_errorList._Instance.addError(parentName + ": Der Horizont " + myHorizon.IF_GetPropertyName() + " am Connector " + ConHorizonName + " hat keine Dreicke");
                isOK = false;
            }

            HorizonIn = myHorizon;

            return isOK;
        }

        #endregion methods
    }

    #endregion B_dataconnector

    //**********************************************************************************************
    #region C_actions ==========================================================================

    /// <summary>
    /// This is our base workflow action: All other steps (horizon workflow, addressdata, ...)
    /// are based on that class...
    /// </summary>
    public class workflowBaseAction : SerializationInterface

    {
        #region constructors

        public workflowBaseAction()
        {

        }

        #endregion constructors

        #region properties

        public int actionNumber;

        private Guid nodeID = Guid.Empty;

        /// <summary>
        /// the Node ID is a unique identifier
        /// </summary>
        public Guid NodeID
        {
            get
            {
                return nodeID;
            }
            set
            {
                nodeID = value;
            }
        }

        /// <summary>
        /// A Actionname can be defined in GUI
        /// </summary>
        private string actionName = "";

        public string ActionName
        {
            get
            {
                return actionName;
            }
            set
            {
                actionName = value;
            }
        }
        #endregion properties

        #region methods
        /// <summary>
        /// This method should calculate the action and write it into the output connector
        /// This method isnt really notdependent, we need it to start single step calculation
        /// </summary>
        public virtual bool calculate()
        {
            return true;
        }

        #endregion methods

        #region serialization

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // The name, number and node id are written after everything that derived classes store
            // before calling this method.
            cb.HandleVersion(1);
            cb.AddString(ref actionName);
            cb.AddInt(ref actionNumber);
            nodeID = cb.AddGUID(nodeID);
        }

        #endregion serialization
    }

    /// <summary>
    /// In our project nearly all workflowactions are calulating with horizons BUT NOT ALL! Volume isnt ...
    /// </summary>

    public class workflowBaseActionHorizon : workflowBaseAction, SerializationInterface
    {
        #region constructs

        public workflowBaseActionHorizon()
        {
        }

        #endregion constructs

        #region properties

        /// <summary>
        /// A action is linked to other nodes by connectors.
        /// This is for the input connector
        /// </summary>
        private dataConnectorHorizons inputConnctor1;

        /// <summary>
        /// A action is linked to other nodes by connectors.
        /// This is for the input connector 2
        /// </summary>
        private dataConnectorHorizons inputConnctor2;

        /// <summary>
        /// The horizon of the first input connector, set by prepareCalculation
        /// </summary>
        protected isl_interface_dgmHorizon h1_in;

        /// <summary>
        /// The horizon of the second input connector, set by prepareCalculation
        /// </summary>
        protected isl_interface_dgmHorizon h2_in;

        private List<createdObj> createdObjects = new List<createdObj>();

        /// <summary>
        /// The output connectors...
        ///  if necessary!
        /// </summary>
        private List<dataConnectorHorizons> outputConnctorList =
            new List<dataConnectorHorizons>();

        /// <summary>
        /// for our current version we need to know the type of action:
        /// </summary>
        public actionType myType = actionType.undefined;

        /// <summary>
        /// Default false, if set the result is added to the project.
        /// </summary>
        public bool saveResult = false;

        public dataConnectorHorizons InputConnctor1
        {
            get
            {
                return inputConnctor1;
            }
            set
            {
                inputConnctor1 = value;
            }
        }

        public dataConnectorHorizons InputConnctor2
        {
            get
            {
                return inputConnctor2;
            }
            set
            {
                inputConnctor2 = value;
            }
        }

        public List<dataConnectorHorizons> OutputConnectorList
        {
            get
            {
                return outputConnctorList;
            }
            set
            {
                outputConnctorList = value;
            }
        }

        public List<createdObj> CreatedObjects
        {
            get
            {
                return createdObjects;
            }
            set
            {
                createdObjects = value;
            }
        }

        #endregion properties

        #region serialization

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddBool(ref saveResult);
            // Either input connector may be stored as null, so it is saved with the nullable
            // variant.
            inputConnctor1 = cb.AddObjectNullable<dataConnectorHorizons>(this.inputConnctor1);
            inputConnctor2 = cb.AddObjectNullable<dataConnectorHorizons>(this.inputConnctor2);
            // Output connectors keep their OwnID through saving, and the LinkIDs of later steps
            // point at those ids.
            cb.AddGenericObjectList(this.outputConnctorList);
            cb.AddGenericObjectList(this.createdObjects);
            // The base data follows the connectors and lists of this class in the stored format.
            base.DefineSerializationData(cb);
        }

        #endregion serialization"

        #region methods

        /// <summary>
        /// just for displaying the action in Gui's
        /// </summary>
        public override string ToString()
        {
            string output = actionNumber.ToString();
            if (ActionName == "")
            {
                output += ": " + EnumTools.GetDescriptionFromEnumVal(this.myType);
            }
            else
            {
                output += ": " + ActionName;
            }

            // The inputs are shown only when both connectors are set.
            if (this.inputConnctor1 != null && this.inputConnctor2 != null)
            {
                output += " | IN: " + inputConnctor1.ToString() + "->" + inputConnctor2.ToString();
            }

            return output;
        }

        /// <summary>
        /// we need stable result values...
        /// </summary>
        public void addResultToHisConnector(isl_interface_dgmHorizon horizon, HorizonResultType rT)
        {
            if (horizon != null)
            {
                // An unnamed horizon takes the description of its result type, so the log and the
                // project show a readable name.
                if (horizon.IF_GetPropertyName() == "")
                {
                    horizon.IF_SetPropertyName(EnumTools.GetDescriptionFromEnumVal(rT));
                }

                foreach (dataConnectorHorizons tmpConnector in this.OutputConnectorList)
                {
                    // Every output connector of this result type receives the horizon. If no
                    // connector has the type, the horizon is dropped without a message.
                    if (tmpConnector.myResultType == rT)
                    {
                        tmpConnector.myHorizon = horizon;
                        GARVOTOR_errorList._Instance.addInfo("Node: " + ToString() + ": Add result to connector: " + horizon.IF_GetPropertyName() + "->" + horizon.IF_GetTriangleList().Count.ToString());
                    }
                }
            }
        }


        /// <summary>
        /// We want to find a output connector by resulttype
        /// </summary>
        public dataConnectorHorizons getConnectorByType(HorizonResultType rH)
        {
            foreach (dataConnectorHorizons dCH in this.OutputConnectorList)
            {
                if (dCH.myResultType == rH)
                {
                    return dCH;
                }
            }

            return null;
        }
        /// <summary>
        /// add new connectory (result) to node
        /// </summary>
        public void AddOutputConnector(HorizonResultType newType)
        {
            dataConnectorHorizons newCon = new dataConnectorHorizons();
            newCon.myResultType = newType;
            outputConnctorList.Add(newCon);
        }

        /// <summary>
        /// creats a new input conector
        /// </summary>
        public void creatInputConn(isl_interface_dgmHorizon horizon, bool isFirst)
        {
            if (isFirst)
            {
                inputConnctor1 = new dataConnectorHorizons(horizon);
            }
            else
            {
                inputConnctor2 = new dataConnectorHorizons(horizon);
            }
        }

        public void AddResultsToProject()
        {
            foreach (dataConnectorHorizons tmpConn in OutputConnectorList)
            {
                if (tmpConn.hasValidHorizonSilent())
                {
                    addtoProj(tmpConn.myHorizon);
                }
            }
        }

        /// <summary>
        /// Adds the horizon to project with addition to the clean up object list
        /// </summary>
        protected void addtoProj(isl_interface_dgmHorizon horizon)
        {
            // Horizons without triangles are never added to the project.
            if (horizon.IF_GetTriangleList().Count > 0)
            {
                //addToProject...
                InterfaceModuleDGM._Instance.IF_AddHorizonNode(horizon);

                Guid newGuid = horizon.IF_GetGuid();

                //keep the guid for cleaning up the horizon if another calculation is necessary...
                createdObjects.Add(new createdObj(newGuid));

                // Registering the GUID lets project connectors of other workflows find this
                // horizon through GetOriginalByKey.
                GlobalGUIDReferenceTool._Instance.AddOriginalObject(newGuid, (InterfaceReferenceGUID)horizon);
            }
        }

        /// <summary>
        /// returns a list of guid objects that were created on workflowbase action
        /// </summary>
        public List<Guid> getCreatedObjectList()
        {
            List<Guid> retValue = new List<Guid>();

            foreach (createdObj tmpCreated in createdObjects)
            {
                retValue.Add(tmpCreated.LinkID);
            }

            return retValue;
        }

        /// <summary>
        ///
        /// this method prepares the calc
        ///
        /// </summary>
        protected bool prepareCalculation(string parentName)
        {
            // Outputs are cleared before the inputs are checked, so a step that fails leaves no
            // stale horizons for later steps to read.
            bool isOK = true;
            //delete out values!!
            foreach (dataConnectorHorizons tmpConnector in this.outputConnctorList)
            {
                tmpConnector.myHorizon = null;
            }

            // Both input connectors must be set, because hasValidHorizon is called on each. An
            // input without triangles still fills h1_in or h2_in before false is returned.
            if (!this.InputConnctor1.hasValidHorizon("InputConnectorH1", parentName, out this.h1_in))
            {
                return false;
            }

            if (!this.InputConnctor2.hasValidHorizon("InputConnectorH2", parentName, out this.h2_in))
            {
                return false;
            }

            return isOK;
        }

        #endregion methods

    }
    #endregion C_actions ==========================================================================

    #region D_horizonactions ==========================================================================

    public class workflowSlopeAction : workflowBaseActionHorizon, SerializationInterface
    {
        #region constructors

        public workflowSlopeAction()
        {
            // Output connectors are created per result type in the constructor, and
            // addResultToHisConnector finds them by that type.
            AddOutputConnector(HorizonResultType.slopeCut);
            AddOutputConnector(HorizonResultType.slopeFill);
            myType = actionType.slope;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// the slope for slope generation
        /// </summary>
        private double currentSlope = 1.5;

        private int KZ = 30;
        #endregion properties

        #region serialization

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        #endregion serialization

        #region methods

        public override bool calculate()
        {
            if (!this.prepareCalculation(ToString()))
            {
                return false;
            }

            // The same slope value is used for the upward and the downward direction.
            PC_SlopeParameter hcd = new PC_SlopeParameter
            {
                name = "Böschung",
                KZ = KZ,
                slopeDegreeUp = currentSlope,
                slopeDegreeDown = currentSlope,
                addLineGroup = false,
                addUnCutHorizons = true,
                createVolume = false,
                sideDef = GeometrieManager.GeoTool.SideDef.SideRight
            };

            IHorizonPairContainer resultObjects = (IHorizonPairContainer)InterfaceModuleDGM._Instance.IF_CreateHorionContainerWithEmbankment(this.h1_in, this.h2_in, hcd);
            // A null container counts as failure, and the outputs stay cleared by
            // prepareCalculation.
            if (resultObjects == null)
            {
                return false;
            }
            else
            {
                //calculation is successful -> now save to data list....
                isl_interface_dgmHorizon ff_cut = resultObjects.GetCutSlope();

                isl_interface_dgmHorizon ff_fill = resultObjects.GetFillSlope();

                this.addResultToHisConnector(ff_cut, HorizonResultType.slopeCut);
                this.addResultToHisConnector(ff_fill, HorizonResultType.slopeFill);
            }

            return true;
        }

        #endregion methods

    }

    public class workflowMergeAction : workflowBaseActionHorizon, SerializationInterface
    {
        #region constructors

        public workflowMergeAction()
        {
            AddOutputConnector(HorizonResultType.oneAndOnly);
            this.myType = actionType.merge;
        }

        #endregion constructors

        #region serialization

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        #endregion serialization

        #region methods

        public override bool calculate()
        {
            if (!this.prepareCalculation(ToString()))
            {
                return false;
            }

            //just merge the triangles and the z délta...
            isl_interface_dgmHorizon resultHorizon = InterfaceModuleDGM._Instance.IF_mergeTwoHorizonsSilent(this.h1_in, this.h2_in);

            TriangulationToolConnectObjectsNEWSOLUTION tg3d = new TriangulationToolConnectObjectsNEWSOLUTION();

            // The merged horizon passes through the triangulation correction, and only
            // resultHorizonONE is used after it.
            tg3d.StartForCorrectionREB(resultHorizon);
            resultHorizon = tg3d.resultHorizonONE;

            if (resultHorizon == null)
            {
                return false;
            }
            else
            {
                //now give the horizon a name set ID und add to projekt
                resultHorizon.IF_SetPropertyName(ActionName);
            }

            this.addResultToHisConnector(resultHorizon, HorizonResultType.oneAndOnly);

            return true;
        }

        #endregion methods

    }

    public class workflowCutAction : workflowBaseActionHorizon, SerializationInterface
    {
        #region constructors

        public workflowCutAction()
        {
            AddOutputConnector(HorizonResultType.capCut);
            AddOutputConnector(HorizonResultType.potCut);
            AddOutputConnector(HorizonResultType.capFill);
            AddOutputConnector(HorizonResultType.pottFill);
            this.myType = actionType.cut;
        }
        #endregion constructors

        #region serialization

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        #endregion serialization

        #region methods

        public override bool calculate()
        {
            if (!this.prepareCalculation(ToString()))
            {
                return false;
            }

            isl_interface_TriangulationCutInterface cutIF = InterfaceTriangulationCutInterface._Instance.CreateNewInstance();
            cutIF.SetData(this.h1_in, this.h2_in, true);
            bool success = cutIF.PerformStandardSolution();

            // Separation yields four horizons, each sent to the output connector of the matching
            // type. A null horizon is skipped.
            cutIF.PerformStandardSolutionSeparation();

            isl_interface_dgmHorizon capCut = cutIF.GetSeparateHorizonAbtragDeckel();
            isl_interface_dgmHorizon potCut = cutIF.GetSeparateHorizonAbtragTopf();
            isl_interface_dgmHorizon capFill = cutIF.GetSeparateHorizonAuftragDeckel();
            isl_interface_dgmHorizon potFill = cutIF.GetSeparateHorizonAuftragTopf();

            this.addResultToHisConnector(capCut, HorizonResultType.capCut);
            this.addResultToHisConnector(potCut, HorizonResultType.potCut);
            this.addResultToHisConnector(capFill, HorizonResultType.capFill);
            this.addResultToHisConnector(potFill, HorizonResultType.pottFill);

            return true;
        }

        #endregion methods

    }

    public class workflowVolumeAction : workflowBaseActionHorizon, SerializationInterface
    {
        #region constructors

        public workflowVolumeAction()
        {
            // Volume steps are marked for saving, but they take no part in adding output
            // connectors to the project.
            saveResult = true;
            this.myType = actionType.volume;
        }

        #endregion constructors

        #region properties
        private string volName = "";
        public string VolumeName
        {
            get
            {
                return volName;
            }
            set
            {
                volName = value;
            }
        }
        #endregion properties
        #region serialization

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        #endregion serialization

        #region methods

        public override bool calculate()
        {
            if (!this.prepareCalculation(ToString()))
            {
                return false;
            }

            if (volName == "")
            {
                // The default name is kept in volName, so later runs reuse it even after the step
                // number or name changes.
                volName = this.ToString();
            }

            garvotor_interface_volumeObject3D volObj = InterfaceModuleDGM._Instance.IF_createVolume(this.h1_in, this.h2_in, volName, true);

            Guid idGuid = volObj.GetID().GetGUID();

            // The volume is registered by its GUID and listed among the created objects, like
            // horizons added through addtoProj.
            GlobalGUIDReferenceTool._Instance.AddOriginalObject(idGuid, (InterfaceReferenceGUID)volObj);

            this.CreatedObjects.Add(new createdObj(idGuid));

            return true;
        }

        #endregion methods
    }

    #endregion D_horizonactions

    public class createdObj : SerializationInterface
    {
        public createdObj()
        {

        }

        public createdObj(Guid newID)
        {
            linkID = newID;
        }

        private Guid linkID = Guid.Empty;

        public Guid LinkID
        {
            get
            {
                return linkID;
            }
            set
            {
                linkID = value;
            }
        }

        #region serialization

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            linkID = cb.AddGUID(linkID);
        }

        #endregion serialization
    }

    public class SuffixNumericComparer : IComparer<string>, IComparer
    {
        internal static readonly System.Text.RegularExpressions.Regex SuffixRegex =
            new System.Text.RegularExpressions.Regex(@"\d+$", System.Text.RegularExpressions.RegexOptions.Compiled);
        public int Compare(string x, string y)
        {
            // Null sorts before any string, and two nulls are equal.
            if (x == null && y == null) return 0;
            if (x == null) return -1;
            if (y == null) return 1;

            var m1 = SuffixRegex.Match(x);
            var m2 = SuffixRegex.Match(y);

            // Numbers are compared only when both strings end in digits, so "H2" sorts before
            // "H10". Equal suffixes give 0 even with different prefixes, so "A5" and "B5" are
            // equal.
            if (m1.Success && m2.Success)
            {
                // int.Parse throws OverflowException when a digit suffix is beyond the int range.
                int n1 = int.Parse(m1.Value);
                int n2 = int.Parse(m2.Value);
                return n1.CompareTo(n2);
            }

            // Without two numeric suffixes the strings are compared ordinally, ignoring case.
            return string.Compare(x, y, StringComparison.OrdinalIgnoreCase);
        }

        public int Compare(object x, object y) => Compare(x as string, y as string);
    }

    public class SuffixNumericComparer<T> : IComparer<T>, IComparer where T : class
    {
        /// <summary>
        /// This shares the compiled pattern of the non-generic comparer, so no second Regex is
        /// built.
        /// </summary>
        static System.Text.RegularExpressions.Regex SuffixRegex = SuffixNumericComparer.SuffixRegex;

        private readonly System.Text.RegularExpressions.Regex _suffixRegex = SuffixRegex;
        private readonly Func<T, string> _propertySelector;
        private readonly StringComparison _stringComparison;

        /// <summary>New instance with the default Regex pattern to search for a "numeric postfix".</summary>
        public SuffixNumericComparer(Func<T, string> propertySelector, StringComparison stringComparison = StringComparison.OrdinalIgnoreCase)
        {
            this._propertySelector = propertySelector ?? throw new ArgumentNullException(nameof(propertySelector));
            this._stringComparison = stringComparison;
        }

        /// <summary>New instance with custom Regex pattern.</summary>
        public SuffixNumericComparer(Func<T, string> propertySelector, System.Text.RegularExpressions.Regex regex, StringComparison stringComparison = StringComparison.OrdinalIgnoreCase) : this(propertySelector, stringComparison)
        {
            _suffixRegex = regex ?? throw new ArgumentNullException(nameof(regex));
        }

        public int Compare(object x, object y) => Compare(x as T, y as T);
        public int Compare(T x, T y)
        {
            // A null item and a null selector result are both compared as an empty string.
            var xs = x != null ? _propertySelector(x) : string.Empty;
            var ys = y != null ? _propertySelector(y) : string.Empty;

            var mx = _suffixRegex.Match(xs);
            var my = _suffixRegex.Match(ys);

            int nx = 0, ny = 0;
            // TryParse makes an overflowing suffix fall back to plain string comparison instead of
            // throwing.
            var bothHaveNumbers = mx.Success && int.TryParse(mx.Value, out nx)
                               && my.Success && int.TryParse(my.Value, out ny);

            if (bothHaveNumbers)
            {
                // IF the numeric suffixes are different: compare by numbers first;
                // IF they are the same: compare by whole strings (to compare suffix and prefix both)
                return nx != ny ? nx.CompareTo(ny)
                                : string.Compare(xs, ys, _stringComparison);
            }

            return string.Compare(xs, ys, _stringComparison);
        }
    }
}

/*
 * Saves the active gm objects, plus the objects they subtract, into a storage container that is
 * written to a .gmstorage file, and restores stored items into the current project.
 * gmObjectStorageTool pairs each original with a deep clone, keyed by reference. It then builds
 * one gmObjectStorage per pair, and only after all of them exist does it create the subtraction
 * links between them. During import, InitPrepareAddToCurrentProject resets the static counters,
 * PrepareAddToCurrentProject counts items and finds name clashes, and AddToCurrentProject reads
 * those counts to ask a single overwrite question. That shared state depends on this call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelvaNix;
using System.Windows.Forms;
using briraVik;
using System.Runtime.InteropServices;
using DevExpress.XtraTreeList;
using calvaTec.DataStructures;
using torvaRel;
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using calvaTec;
using zendaZa.torvaRel.garvotor_ObjectStorage;
using caldero;
using solsaBex;
using lorlaZa;
using mitaZo;
using zendeRa;
using ixderen;
using zendaZa.torvaRel.isl_ObjectStorage;

namespace briraVik.calvaTec.DataStructures
{
    public class gmObjectStorageTool
    {
        private ObjectStorageContainer _storage;
        /// <summary>
        /// Reference equality means two distinct objects that compare as equal still get separate
        /// entries. Each key is the live original.
        /// </summary>
        private Dictionary<gmObjectBase, gmObjectStoragePair> _objectsToSave = new Dictionary<gmObjectBase, gmObjectStoragePair>(new ReferenceEqualityComparer<gmObjectBase>());

        public gmObjectStorageTool() { }

        public ObjectStorageContainer Storage { get => _storage; set => _storage = value; }

        public bool GetObject(gmObjectBase key, out gmObjectStoragePair savedobject) { return _objectsToSave.TryGetValue(key, out savedobject); }

        public void AddObject(gmObjectBase gmobj)
        {
            if (gmobj is null)
                return;
            // A second add of the same object is ignored, so the clone made on the first add is
            // the one that is kept.
            if (!_objectsToSave.ContainsKey(gmobj))
            {
                // The copy is cloned at the moment the object is added, so it captures the
                // object's state at that point.
                _objectsToSave.Add(gmobj, new gmObjectStoragePair(gmobj, (gmObjectBase)gmobj.IF_DeepClone()));
            }
        }

        public void SaveActiveObjects()
        {
            Storage = new ObjectStorageContainer();
            // The static ParentContainer must point at the new container before any storage item
            // is built, because adding positions, layers and macros writes into it.
            ObjectStorageItemPrimary.ParentContainer = Storage;

            //1. Alle aktiven Objekte eintragen
            gmModuleInterface._Instance.GetActiveObjectList().ForEach(n => AddObject(n));
            //2. Alle Objekte uebernehem, die abzog werden
            _objectsToSave.Values.ToList().ForEach(n => 
            {
                // This step walks a list copied before it starts, so objects added here are not
                // scanned for their own subtractions. Only one level is collected, and the copy
                // also avoids changing the dictionary while it is being enumerated.
                n.Original.SubtractObjectLinkList.ForEach(s => AddObject(s.GetObject()));
            });

            //3. Alle konfigurieren - erzeugen
            _objectsToSave.Values.ToList().ForEach(n => {
                // The constructor sets pair.Storage, which step 4 needs in order to resolve links.
                Storage.AddPrimaryObject(new gmObjectStorage(n, this));
            });
            //4. Alle subtraction-links herstellen
            Storage.PrimaryObjects.OfType<gmObjectStorage>().ToList().ForEach(p => p.SetSubtractObjects(this));

            string savename = Projekt._Instance._Planname;
            Storage.StorageName = savename; 
            ObjectStorageManagement obm = new ObjectStorageManagement();
            bool b = obm.SetAndCreateCurrentStoragePath("gmModuleStorage");
            obm.AddStorageContainer(Storage);
            // The file name is the plan name, a hyphen and a date-time string, with ".gmstorage"
            // added when saving. A plan named "A" gives "A-<datetime>.gmstorage".
            string newfilename = savename + "-" + ObjectStorageManagement.CreateDateTimeString();
            obm.SaveObjects(newfilename+".gmstorage");
            garvotorMessageBox.ShowMessage("Objekte wurden gesichert nach '" + newfilename + "'", "");
        }
    }

    public class gmObjectStoragePair
    {
        public readonly gmObjectBase Original;
        /// <summary>
        /// The deep clone that is stored. Original stays the live project object.
        /// </summary>
        public readonly gmObjectBase Copy;

        /// <summary>
        /// Null until a gmObjectStorage is built from this pair.
        /// </summary>
        public gmObjectStorage Storage;
        public gmObjectStoragePair(gmObjectBase orig, gmObjectBase copy)
        {
            Original = orig;
            Copy = copy;
        }
    }

    public class gmObjectStorage : ObjectStorageItemPrimary
    {
        /// <summary>
        /// Holds the cloned copy, not the original.
        /// </summary>
        private gmObjectBase _gmObject;
        private CommonDataInfoTextSimple _posFlag;
        private List<ObjectStorageItemCommonPosition> _positionWrapper = new List<ObjectStorageItemCommonPosition>();
        private List<ObjectStorageLink> _subtractionObjects = new List<ObjectStorageLink>();
        private isl_interface_cadDataBlockReference2D _symbolReference;
        private isl_interface_cadDataBlockDefinitionInternal _symbolBlock;
        /// <summary>
        /// Not part of the serialized data, so it is set only on items built through SetObjectData.
        /// SetSubtractObjects depends on it.
        /// </summary>
        private gmWorkObject _tempWorkObject;

        public gmObjectStorage() { }
        public gmObjectStorage(gmObjectStoragePair pair, gmObjectStorageTool tool) 
        {
            //1. Erstelle das Storage
            pair.Storage = this;
            //2. Objekt eintragen
            SetObjectData(pair.Original, pair.Copy, tool);
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // The order of the calls below is the field order of the stored data, so reading and
            // writing both depend on it.
            cb.HandleVersion(1);
            _gmObject = cb.AddObjectNullable(_gmObject);
            cb.AddGenericObjectList(_positionWrapper);
            cb.AddGenericObjectList(_subtractionObjects);
            _posFlag = cb.AddObjectNullable(_posFlag);
            _symbolReference = cb.AddObjectNullable (_symbolReference);
            _symbolBlock = cb.AddObjectNullable(_symbolBlock);

            base.DefineSerializationData(cb);
        }

        public void SetObjectData(gmObjectBase original, gmObjectBase copy, gmObjectStorageTool tool) 
        {
            gmWorkObject gmwork = gmModuleInterface._Instance.GetWorkObject (original);
            SetObjectData(gmwork, copy, tool);
        }

        public  void SetObjectData(gmWorkObject gmwork, gmObjectBase copy, gmObjectStorageTool tool)
        {
            // Positions and the pos flag come from the live work object, while the object itself
            // is stored as the copy.
            _tempWorkObject = gmwork;
            _gmObject = copy;
            _posFlag = gmwork.GetPosFlag();
            List<CommonDataPosition> poslist = gmwork.GetPositionListComplete();
            AddPositions(poslist);
            AddLayerDefinition(gmwork.gmObject);
            AddMakroDefinition (gmwork.gmObject);

            // Point symbols also keep their CAD reference and its block, so the symbol can be
            // added back to the drawing on import.
            if (gmwork.gmObject is gmObjectPointsymbol)
            {
                gmObjectPointsymbol gmsymbol = (gmObjectPointsymbol)gmwork.gmObject;
                _symbolReference = gmsymbol.InternalSymbol.InternalCadReference;
                _symbolBlock = _symbolReference.IF_GetInternalBlock();
            }
        }

        public void SetSubtractObjects(gmObjectStorageTool tool)
        {
            // Subtractions are read from the live original. Null links, links with no target and
            // targets the tool did not collect all add nothing.
            foreach(gmObjectLink link in _tempWorkObject.gmObject.SubtractObjectLinkList)
            {
                switch(link)
                {
                    case null:
                        break;
                    default:

                         if(link.GetObject() is null)
                        {
                        }
                        else
                        {
                            if(tool.GetObject(link.GetObject(), out gmObjectStoragePair saveobject))
                            {
                                // Stores a link to the target's storage item, not to the gm object
                                // itself.
                                _subtractionObjects.Add(saveobject.Storage.CreateLinkTo());
                            }
                        }

                        break;
                }
            }
        }


        public void AddPositions(List<CommonDataPosition> poslist)
        {
             poslist.ForEach(pos => AddPosition(pos));
        }
        public void AddPosition(CommonDataPosition pos)
        {
            // Uses the static ParentContainer, which SaveActiveObjects sets before any item is
            // built.
            _positionWrapper.Add( new ObjectStorageItemCommonPosition(pos, ObjectStorageItemPrimary.ParentContainer ));
        }


        public void AddLayerDefinition(gmObjectBase original)
        {
            foreach (var layer in original.LayerMacroObject.LayerList)
            {
                garvotor_interface_oberbauten3D_oberbau ob = layer.InternalLayerDef;
                // Each layer definition is registered on the shared container rather than on this
                // item.
                ObjectStorageLink sl =ObjectStorageItemPrimary.ParentContainer.AddLayerDefinition(ob);
            }
        }
        public void AddMakroDefinition(gmObjectBase original)
        {
            if (original.InternalVolumeConstruction is null)
                return; 
            // Only the first macro of the volume construction is registered, and only when one is
            // found.
            bool b = original.InternalVolumeConstruction.GetFirstMacro(out object profmakro, out Guid mGUID);
            if (b)
                ObjectStorageItemPrimary.ParentContainer.AddMacroDefinition((garvotorProfileMacro)profmakro);
        }


        /// <summary>
        /// These statics are shared by every item in an import run and are reset only by
        /// InitPrepareAddToCurrentProject.
        /// </summary>
        static private int _objectCounterComplete = 0;
        static private int _objectCounterExist = 0;
        static private GMStorageExistingObjectsMode _existingObjectsMode = GMStorageExistingObjectsMode.NoImport;
        static private bool _existingObjectsModeHandled = false;
        /// <summary>
        /// The project node with the same name as the stored object, found during prepare. Null
        /// when there is no clash.
        /// </summary>
        private CommonDataObjectNode _objectNodeExistInProject = null;

        public enum GMStorageExistingObjectsMode
        {
            NoImport = 0,
            Overwrite = 1,
            AddNew=2
        }

        public override bool AddToCurrentProject(ObjectStorageContainer parentcontainer)
        {
            //Namensgebung, Copy holen, mit alten Daten besetzen und importieren

            if (_objectCounterExist > 0)
            {
                // The question is asked at most once per run, on the first item reached after at
                // least one clash was counted. The answer stays NoImport unless the user picks
                // Yes.
                if(!_existingObjectsModeHandled)
                {
                    _existingObjectsMode = GMStorageExistingObjectsMode.NoImport;
                    string question = "";
                    // The wording depends on the count, for example 1 of 5 against 3 of 5.
                    if(_objectCounterExist == 1)
                    {
                        question = "Es gibt ein bereits vorhandenes Objekt  von " + _objectCounterComplete.ToString() + " zu importierenden Objekten, soll dieses überschrieben werden?";                        
                    }
                    else
                    {
                        question = _objectCounterExist.ToString() +" gibt es bereits schon Objekte von " + _objectCounterComplete.ToString() + " zu importierenden Objekten, sollen diese überschrieben werden?";
                    }

                    if (garvotorMessageBox.ShowMessage (question, "Objekte überschreiben", new DialogResult[] { DialogResult.Yes, DialogResult.No }, fenreNo.IconTypes.Frage, null)==DialogResult.Yes)
                    {
                        _existingObjectsMode = GMStorageExistingObjectsMode.Overwrite;

                    }

                    _existingObjectsModeHandled = true;
                }
            }

            // An item whose name already exists is skipped unless Overwrite was chosen. Items with
            // new names are always imported.
            if ((_objectNodeExistInProject is not null) && (_existingObjectsMode == GMStorageExistingObjectsMode.NoImport))
                return false;


            string newsitename = parentcontainer.StorageName;
            // The stored copy is changed in place and then deep cloned, so the project gets its
            // own instance.
            _gmObject.AdditionalGroupName = newsitename;
            _gmObject.ClearGUID();
            CommonDataPositionList newposlist = new CommonDataPositionList();
            _positionWrapper.ForEach(p => newposlist.AddPosition(p.PositionData));

            var newgmObject = (gmObjectBase)_gmObject.IF_DeepClone();

            CommonDataObjectNode newgmObjectNode = null;
            if (_objectNodeExistInProject is null)
            {
                newgmObjectNode = gmModuleInterface._Instance.AddObjectNode(newgmObject, true);
            }
            else
            {
                // On overwrite, the existing node is reused. Its draw buffer is removed before its
                // object is swapped for the new clone.
                newgmObjectNode = _objectNodeExistInProject;

                ((garvotor_interface_bufferedDrawable)newgmObjectNode.InternalObject).GetDrawDataBuffer().Remove();
                newgmObjectNode.InternalObject = newgmObject;
            }
            // Restores the positions that were captured at save time onto the node.
            CommonDataPositionTool.RefreshNodeData(newgmObjectNode, newposlist, true);

            //Posflag
            if(_posFlag != null)
                CommonDataInfoTextTool._Instance.AddTextDirect(newgmObjectNode, _posFlag);

            //Symbol
            if(newgmObject is gmObjectPointsymbol)
            {
                gmObjectPointsymbol pointsymbol = (gmObjectPointsymbol)newgmObject;
                // Re-adds the symbol to the drawing using the stored block definition.
                solsaBex.InterfaceModuleCAD.Instance.IF_PerformAddSymbolToDrawing(pointsymbol.InternalSymbol.InternalCadReference, _symbolBlock);
            }
            // Builds the object data and adds the node to the global group, then reloads the UI
            // and graphics so the import becomes visible.
            newgmObject.BuildObjectData();
            gmModuleInterface._Instance.GetGlobalObjectGroupData().AddObjectToGroup(newgmObjectNode);

            gmModuleUI._Instance.CallReloadGroupControl();
            gmModuleInterface._Instance.RefreshModuleGraphic();
            gmModuleInterface._Instance.RefreshModuleNodes();
            gmModuleUI._Instance.ReloadNodes();

            return true;
        }

        public override bool drawObject(localDisplayList GL)
        {
            // Both fields can be null after deserialization, hence the null-conditional calls.
            _gmObject?.drawObject(GL);
            _posFlag?.drawObject(GL);

            return true;
        }

        public override void Transform(galnono.transformationDefinitionBase transformation)
        {
            _gmObject?.Transform(transformation);
            _posFlag?.Transform(transformation);
        }


        public override void InitPrepareAddToCurrentProject(ObjectStorageContainer parentcontainer)
        {
            // Must run before the prepare calls; otherwise counts and the overwrite answer carry
            // over from the previous import.
            _objectCounterComplete = 0;
            _objectCounterExist = 0;
            _existingObjectsModeHandled = false;
            _objectNodeExistInProject = null;

        }

        public override void PrepareAddToCurrentProject(ObjectStorageContainer parentcontainer)
        {
            _objectCounterComplete++;
            // Matching is by name only. With 4 items of which 2 names exist, the counts end at 4
            // complete and 2 existing.
            _objectNodeExistInProject = gmModuleInterface._Instance.GetNodeByObjectName(_gmObject.Name);
            if (_objectNodeExistInProject != null)
            {
                parentcontainer.AddError("GmObject '" +_gmObject.Name + "' is existing in project");
                _objectCounterExist++;
            }
        }
    }

}

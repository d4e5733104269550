/*
 * Implements the group as a plain list of VolumeObjectConstructionContainer items, with typed and
 * untyped ways to add, remove and look up entries. Removing or clearing items also deletes their
 * entries in the global GUID reference tool, so that registry stays in step with the list. For the
 * property grid, the group is wrapped in a PropertyData snapshot, and saving that snapshot writes
 * the name back to the group. The extraction methods walk the same list lazily, either to build a
 * volume storage tree or to collect macro references. AddVolumePlaneCut registers items with the
 * global reference tool and passes them on to a plane cut.
 */
using torvaRel;
using solsaBex;
using lorlaZa;
using zendeRa;
using telsaLor;
using caldero;
using zalroRia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace zendaZa.torvaRel
{
    public class CommonData3DKoerperGroupInternal : CommonData3DKoerperGroupBase, SerializationInterface, isl_interface_property
    {

        /// <summary>
        /// Used as the name of the custom root that ExtractVolumeObjects adds to the directory
        /// storage.
        /// </summary>
        public static readonly String StandardGroupName = "Standardliste";

        private List<VolumeObjectConstructionContainer> dreiDKoerperList = new List<VolumeObjectConstructionContainer>();

        /// <summary>
        /// This class writes its own versioned block with the item list first, and the base then
        /// adds its ID and name block with its own version number. Loading depends on the same
        /// order.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                cb.AddGenericObjectList(this.dreiDKoerperList);
            }
            base.DefineSerializationData(cb);
        }
        public CommonData3DKoerperGroupInternal()
        {
        }

        public IReadOnlyList<VolumeObjectConstructionContainer> Items
        {
            get
            {
                return this.dreiDKoerperList.AsReadOnly();
            }
        }

        public override Boolean Deletable
        {
            get
            {
                return true;
            }
        }

        #region Drawable Definition


        /// <summary>
        /// The &amp;= operator does not short-circuit, so every visible container is drawn even
        /// after one returns false. The result is true only if all of them succeed, and an empty or
        /// fully hidden list gives true.
        /// </summary>
        public override bool drawObject(localDisplayList GL)
        {
            bool retval = true;
            foreach (VolumeObjectConstructionContainer container in this.dreiDKoerperList.Where(k => k.IsVisible))
            {
                retval &= container.drawObject(GL);
            }
            return retval;
        }
        public override DrawDataBuffer GetDrawDataBuffer()
        {
            return this.GetBaseDrawDataBuffer();
        }
        #endregion

        /// <summary>
        /// IndexOf finds only the first matching entry, and only that entry is removed. After it is
        /// removed, the buffer is redrawn and the item's GUID is deleted from the global reference
        /// tool. If the item is not in the list, the method returns false and changes nothing.
        /// </summary>
        public bool Remove3DKoerper(VolumeObjectConstructionContainer koerper)
        {
            int index = dreiDKoerperList.IndexOf(koerper);
            bool retval = false;
            if (index >= 0)
            {
                this.dreiDKoerperList.RemoveAt(index);
                GetDrawDataBuffer().Redraw();
                retval = true;
                GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(koerper.GetID().GetGUID());
            }
            return retval;
        }
        /// <summary>
        /// Each container's GUID is unregistered before the list is emptied. Unlike
        /// Remove3DKoerper, this method does not request a redraw.
        /// </summary>
        public override void Clear()
        {
            foreach (VolumeObjectConstructionContainer container in this.dreiDKoerperList)
            {
                GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(container.GetID().GetGUID());
            }
            this.dreiDKoerperList.Clear();
        }

        public override int GetCount()
        {
            return this.dreiDKoerperList.Count;
        }
        /// <summary>
        /// Returns a new list, so adding to it or removing from it does not change the group.
        /// </summary>
        public override List<ICommonDataObjectNodeAddable> GetObjects()
        {
            return dreiDKoerperList.ToList<ICommonDataObjectNodeAddable>();
        }

        /// <summary>
        /// An index outside 0..Count-1 throws ArgumentOutOfRangeException from the list indexer.
        /// </summary>
        public VolumeObjectConstructionContainer Get3DKoerperAt(int index)
        {
            return this.dreiDKoerperList[index];
        }
        /// <summary>
        /// Uses string.CompareTo, which compares by the current culture. Returns the first
        /// container whose name matches, or null if none does.
        /// </summary>
        public VolumeObjectConstructionContainer Get3DKoerperByName(string name)
        {
            VolumeObjectConstructionContainer retval = null;
            foreach (var koerper in this.dreiDKoerperList)
            {
                if (koerper.Name.CompareTo(name) == 0)
                {
                    retval = koerper;
                    break;
                }
            }
            return retval;
        }

        /// <summary>
        /// Overwrites the slot directly, with no redraw and no change to the GUID registry.
        /// </summary>
        public void Set3DKoerperAt(VolumeObjectConstructionContainer line, int index)
        {
            this.dreiDKoerperList[index] = line;
        }

        /// <summary>
        /// The as cast turns any object of another type into null, which is then passed to
        /// Remove3DKoerper.
        /// </summary>
        public override bool RemoveObject(object deleted)
        {
            return this.Remove3DKoerper(deleted as VolumeObjectConstructionContainer);
        }

        /// <summary>
        /// Example: for [c1, "x", c2, "x"], c1 and c2 are added, rejected is ["x"] because Except
        /// returns distinct elements, and the method returns true. If no element is a container,
        /// rejected is the original list itself and nothing is added.
        /// </summary>
        public override bool AddRange(IList<object> items, out IList<object> rejected)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }
            var volObjectList = items.OfType<VolumeObjectConstructionContainer>().ToList();
            if (volObjectList.Count <= 0)
            {
                rejected = items;
                return false;
            }
            // Calls the typed overload, which appends without a redraw and without any GUID
            // registration.
            this.AddRange(volObjectList);

            rejected = items.Except(volObjectList).ToList();
            return true;
        }
        public void AddRange(IList<VolumeObjectConstructionContainer> items)
        {
            this.dreiDKoerperList.AddRange(items);
        }
        /// <summary>
        /// A null or any object of another type fails the pattern match and gives false.
        /// </summary>
        public override bool Add(object item)
        {
            if (!(item is VolumeObjectConstructionContainer koerper))
            {
                return false;
            }
            Add(koerper);
            return true;
        }
        public void Add(VolumeObjectConstructionContainer item)
        {
            this.dreiDKoerperList.Add(item);
        }

        /// <summary>
        /// Builds one property group whose selected object is a new PropertyData snapshot of this
        /// group.
        /// </summary>
        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            graphicInteractivePropertyData retval = new graphicInteractivePropertyData();
            var group = new graphicInteractivePropertyGroup();
            retval.AddGroup(group);
            var data = new PropertyData(this);
            group.SelectedObject = data;
            return retval;
        }


        /// <summary>
        /// Name, type and count are copied when the object is built. Later changes to the group are
        /// not reflected here.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyData : graphicInteractivePropertyDataBase
        {
            CommonData3DKoerperGroupInternal editGroup;
            private string _type;
            private string _name;
            private int _3DKoerperCount;

            public PropertyData(CommonData3DKoerperGroupInternal edit)
            {
                editGroup = edit;
                _type = "3DKörper Liste";
                _name = edit.name;
                _3DKoerperCount = edit.dreiDKoerperList.Count;
            }

            [Category("Identifikation"),
           Description("der Name der Gruppe"),
            DisplayName("Bezeichnung")]
            [ReadOnly(true)]
            public String Name
            {
                get { return _name; }
                set { _name = value; }
            }

            [Category("Identifikation")]
            [ReadOnly(true)]
            [DisplayName("Typ")]
            [Description("der Typ der Gruppe")]
            public String Type
            {
                get { return _type; }
                set { _type = value; }
            }
            [DisplayName("Anzahl Körper")]
            [Description("die Anzahl der Körper")]
            [Category("Statistik")]
            [ReadOnly(true)]

            public int DreiDKoerperCount
            {
                get { return _3DKoerperCount; }
                set { _3DKoerperCount = value; }
            }

            /// <summary>
            /// Only the name is written back. A reload of the project's volumes is triggered only
            /// when the saved name differs from the current one, so edits to Type or the count have
            /// no effect on the group.
            /// </summary>
            public override void SaveChanges()
            {
                base.SaveChanges();
                var originalName = editGroup.name;
                editGroup.name = _name;
                if (originalName != editGroup.name)
                {
                    caltaBex.projectManagermentUI._Instance.CallReloadVolumes();
                }
            }
        }

        public override void RefreshAfterLoading()
        {


        }

        /// <summary>
        /// As an iterator, the method runs only when it is enumerated, and each enumeration adds
        /// another root. The tree it builds is root, then one node per construction, then one node
        /// per volume. One storage item is yielded for each value of a volume, grouped under that
        /// volume's node.
        /// </summary>
        public override IEnumerable<VolumeObject3DStorageItem> ExtractVolumeObjects(VolumeObjectDirectoryStorage directoryStorage)
        {
            var root = directoryStorage.AddCustomRoot(StandardGroupName);
            foreach (var construction in dreiDKoerperList)
            {
                var constructionNode = directoryStorage.GetNewNode(root, construction.Name);
                foreach (var volume in construction.VolumeList)
                {
                    var volumeNode = directoryStorage.GetNewNode(constructionNode, volume.Name);
                    foreach (var volume3d in volume.Values)
                    {
                        yield return new VolumeObject3DStorageItem(volume3d.VolumeObject3D, false) { Group = volumeNode };
                    }
                }
            }
        }

        /// <summary>
        /// Runs lazily and yields one tuple for each macro station of each construction, without
        /// removing duplicates.
        /// </summary>
        public override IEnumerable<ValueTuple<Guid, garvotorProfileMacro>> ExtractMacroIds()
        {
            foreach (var construction in dreiDKoerperList)
            {
                foreach (var macroStation in construction.MakroStations)
                {
                    yield return (macroStation.MacroGuid, macroStation.Macro);
                }
            }
        }

        /// <summary>
        /// The group is added under its name, or under an empty string if the name is null.
        /// Containers without volumes are skipped. For each other container, the container is
        /// registered, and only its first volume is passed to the cut along with that volume's
        /// color and material color. The method returns true in every case.
        /// </summary>
        public override Boolean AddVolumePlaneCut(TriangulationToolCutAtPlane3D cutdef)
        {
            cutdef.AddNewGroup(this.name ?? "", "");
            foreach (var item in this.dreiDKoerperList)
            {
                var volumes = item.GetAllVolumes();
                if (volumes.Any())
                {
                    GlobalGUIDReferenceTool._Instance.AddOriginalObject(item);
                    var first = volumes.First();
                    cutdef.AddCutObjectWithOriginal(first._Container, first._Color, first._Material._Farbe, item);
                }
            }
            return true;
        }

    }
}

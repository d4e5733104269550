/*
 * Keeps an ordered list of Pavement3D objects and connects it to the surrounding project
 * framework. Pavements come in through typed and untyped add methods and leave through the remove
 * methods. Drawing and plane cuts use only visible pavements, while volume export walks every
 * pavement and writes each one's volumes into a directory storage tree. The list is also what
 * serialization writes. The nested PropertyData copies the group's name and count for a property
 * grid and writes a changed name back on save. Removing a pavement triggers a redraw of the base
 * draw buffer, but adding one does not.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using lorlaZa;
using selneVo;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Linq;

namespace priteRia
{
    using zendaZa.torvaRel;
    using torvaRel;
    using telsaLor;
    using caldero;
    using garvotorProfileMacro = zendeRa.garvotorProfileMacro;
    using DefaultProperty = System.ComponentModel.DefaultPropertyAttribute;

   
    /// <summary>
    /// Eine Gruppe zur Zusammenfassung von Pavements 
    /// </summary>
    public class PavementGroup : CommonData3DKoerperGroupBase, SerializationInterface, lorlaZa.garvotor_interface_drawable, solsaBex.isl_interface_property, lorlaZa.IGraphicDataSourceConnectedObject
    {
        /// <summary>
        /// Der Name einer Standardgruppe.
        /// </summary>
        public static readonly string StandardGroupName = "Straßenaufbauten";

        /// <summary>
        /// Adds make no check for null or duplicates, so the same pavement can appear more than
        /// once. Pavements wraps this list in a read-only view rather than copying it, so later
        /// changes show through.
        /// </summary>
        private List<Pavement3D> pavements = new List<Pavement3D>();

        /// <summary>
        /// Die Straßenaufbauten der Gruppe
        /// </summary>
        public ReadOnlyCollection<Pavement3D> Pavements => pavements.AsReadOnly();

        /// <inheritdoc/>
        public override bool Deletable => true;

        /// <inheritdoc/>
        public solsaBex.DrawOrderGroupTypes DrawOrderGroupKey { get; }

        /// <inheritdoc/>
        public DrawOrderPriorities RearrangePriority { get; }

        /// <inheritdoc/>
        public DrawOrderNodeDisplayTypes NodeDisplayType { get; }

        /// <summary>
        /// Fügt eine Pavement hinzu
        /// </summary>
        /// <param name="newPavement">Die zu hinzufügende Platte.</param>
        public void AddPavement(Pavement3D newPavement)
        {
            pavements.Add(newPavement);
        }

        /// <inheritdoc/>
        public override List<ICommonDataObjectNodeAddable> GetObjects()
        {
            // Returns a new list, so a caller that changes the result does not change the group.
            return pavements.ToList<ICommonDataObjectNodeAddable>();
        }

        /// <inheritdoc/>
        public string GetTitle() => Name;

        /// <inheritdoc/>
        public string GetCaption() => string.Empty;

        /// <inheritdoc/>
        public solsaBex.isl_interface_commonData_ObjectNode GetLayerRootNode()
        {
            // Every group shares the project's single volume node as its layer root.
            return solsaBex.InterfaceProjectManagement.Instance.GetVolumeNode();
        }

        /// <inheritdoc/>
        public override void Clear()
        {
            pavements.Clear();
        }

        /// <inheritdoc/> 
        public override int GetCount()
        {
            return pavements.Count;
        }


        /// <inheritdoc/> 
        public override bool RemoveObject(object deleted)
        {
            // An object that is not a Pavement3D becomes null here, and RemovePavement then finds
            // it only if a null entry had been added; otherwise the result is false.
            return RemovePavement(deleted as Pavement3D);
        }

        /// <summary>
        /// Löscht einen <see cref="Pavement3D"/> aus der Liste.
        /// </summary>
        /// <param name="pavement3D">Der zu löschende <see cref="Pavement3D"/>.</param>
        /// <returns>Gibt <see langword="true"/> zurück wenn Löschen erfolgreich</returns>
        public bool RemovePavement(Pavement3D pavement3D)
        {
            // IndexOf finds only the first equal entry, so if a pavement was added twice, one copy
            // stays after this call.
            int index = pavements.IndexOf(pavement3D);
            bool deleted = false;
            if (index >= 0)
            {
                pavements.RemoveAt(index);
                // The redraw happens only when an entry was actually removed, so a miss costs
                // nothing.
                GetDrawDataBuffer().Redraw();
                deleted = true;
            }
            return deleted;
        }

        /// <inheritdoc/>
        public override bool AddRange(IList<object> items, out IList<object> rejected)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }
            // OfType drops nulls as well as foreign types. For example, [p1, "a", "a", 5] gives
            // [p1].
            var casted = items.OfType<Pavement3D>().ToList();
            if (casted.Count <= 0)
            {
                // The caller gets back the same list instance it passed in, not a copy.
                rejected = items;
                return false;
            }
            AddRange(casted);
            // Except works like a set difference, so duplicates collapse. With the input above,
            // rejected becomes ["a", 5], and a null input item would appear once here.
            rejected = items.Except(casted).ToList();
            return true;
        }

        /// <summary>
        /// Die typsichere Methode zum Hinzufügen mehrerer Straßenaufbauten.
        /// </summary>
        /// <param name="items">Die Straßenaufbauten</param>
        public void AddRange(IList<Pavement3D> items)
        {
            // Unlike RemovePavement, this does not redraw. List.AddRange throws
            // ArgumentNullException when items is null.
            pavements.AddRange(items);
        }

        /// <inheritdoc/>
        public override bool Add(object item)
        {
            var casted = item as Pavement3D;
            if (casted == null)
            {
                return false;
            }
            AddPavement(casted);
            return true;
        }

        /// <inheritdoc/>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // The list is read or written only when the handled version is 1. The group's own data
            // comes before the base class data, so changing this order changes the layout that the
            // callback processes.
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                cb.AddGenericObjectList(pavements);
            }
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Gibt die Eigenschaften von der Gruppe innerhalb der UserInterface als <see cref="PropertyData"/> zurück.
        /// </summary>
        /// <param name="info">Die übergebene Information.</param>
        /// <returns></returns>
        public solsaBex.garvotor_interface_graphicInteractivePropertyData GetPropertyData(solsaBex.garvotor_interface_property_data info)
        {
            // The info argument is not read. The result is always a single group whose selected
            // object is a fresh PropertyData snapshot.
            graphicInteractivePropertyData data = new graphicInteractivePropertyData();
            graphicInteractivePropertyGroup generalGroup = new graphicInteractivePropertyGroup();
            data.AddGroup(generalGroup);
            PropertyData propertyData = new PropertyData(this);
            generalGroup.SelectedObject = propertyData;
            return data;
        }

        /// <summary>
        /// Eine PropertyKlass für <see cref="PavementGroup"/>
        /// </summary>
        [@DefaultProperty("")]
        public class PropertyData : graphicInteractivePropertyDataBase
        {

            private PavementGroup editGroup;

            /// <summary>
            /// Basis Konstruktor
            /// </summary>
            /// <param name="pavement"></param>
            public PropertyData(PavementGroup pavement)
            {
                // These values are copied once at construction, so Count does not follow pavements
                // added or removed afterwards.
                editGroup = pavement;
                _type = "Straßenaufbauten";
                _name = pavement.Name;
                _count = pavement.GetCount();
            }

            private string _name;
            /// <summary>
            /// Der Anzeigename.
            /// </summary>
            [DisplayName("Bezeichnung")]
            [Description("der Name der Gruppe")]
            [ReadOnly(true)]
            [Category("Identifikation")]
            public string Name { get => _name; set => _name = value; }

            private string _type;
            /// <summary>
            /// Der Typ der Gruppe.
            /// </summary>
            [Description("der Typ der Gruppe")]
            [Category("Identifikation")]
            [DisplayName("Typ")]
            [ReadOnly(true)]
            public string Type { get => _type; set => _type = value; }

            private int _count;

            /// <summary>
            /// Die Anzahl
            /// </summary>
            [Category("Statistik")]
            [ReadOnly(true)]
            [Description("die Anzahl")]
            [DisplayName("Anzahl")]
            public int Count { get => _count; set => _count = value; }

            /// <summary>
            /// Speichert Änderungen.
            /// </summary>
            public override void SaveChanges()
            {
                base.SaveChanges();
                // The comparison has to happen before the assignment. Project data nodes are
                // refreshed only when the name really changed, and an unchanged name just rewrites
                // the same value.
                var nullUpdate = editGroup.name != _name;
                editGroup.name = _name;
                if (nullUpdate)
                {
                    zendaZa.torvaRel.CommonData3DKoerperTool.UpdateProjectDataNodes();
                }
            }
        }

        ///<inheritdoc/>
        public override bool AddVolumePlaneCut(TriangulationToolCutAtPlane3D cutdef)
        {
            // A null name becomes an empty group title in the cut definition.
            cutdef.AddNewGroup(name ?? string.Empty, string.Empty);
            // Hidden pavements are skipped here, unlike in ExtractVolumeObjects, which exports all
            // of them.
            foreach (Pavement3D pav in pavements.Where(p => p.IsVisible))
            {
                foreach (PavementVolume pavVol in pav.VolumeStorage)
                {
                    VolumeObject3D obj = pavVol.Object3D;

                    // Each volume is registered as an original before it is handed to the cut
                    // together with its container and colors.
                    GlobalGUIDReferenceTool._Instance.AddOriginalObject(obj);
                    cutdef.AddCutObjectWithOriginal(obj._Container, obj._Color, obj._Material._Farbe, obj);
                }
            }
            return true;
        }

        /// <inheritdoc/>
        public override lorlaZa.DrawDataBuffer GetDrawDataBuffer()
        {
            return GetBaseDrawDataBuffer();
        }

        /// <summary>
        /// Zeichnet die sichtbaren Straßenaufbauten der Gruppe.
        /// </summary>
        /// <param name="GL">Das Anzeigenframework.</param>
        /// <returns>Gibt <see langword="true"/> zurück wenn Zeichnen erfolgreich.</returns>
        public override bool drawObject(lorlaZa.localDisplayList GL)
        {
            bool success = true;
            // The &= operator does not short-circuit, so every visible pavement is drawn even
            // after one fails. With three pavements where the second fails, the third is still
            // drawn and the result is false. An empty group returns true.
            foreach (Pavement3D pav in pavements.Where(p => p.IsVisible))
            {
                success &= pav.drawObject(GL);
            }
            return success;
        }

        /// <inheritdoc />
        public override void RefreshAfterLoading()
        {
        }


        /// <inheritdoc />
        public override IEnumerable<VolumeObject3DStorageItem> ExtractVolumeObjects(VolumeObjectDirectoryStorage directoryStorage)
        {
            // All exported items sit under one custom root named after StandardGroupName, with one
            // child node per pavement named by PavementName.
            IVolumeObjectItemGroup root = directoryStorage.AddCustomRoot(StandardGroupName);
            foreach (Pavement3D pav in pavements)
            {
                VolumeObjectItemGroup group = directoryStorage.GetNewNode(root, pav.PavementName);
                foreach (PavementVolume pavVol in pav.VolumeStorage)
                {
                    VolumeObject3D volObj = pavVol.Object3D;
                    // The method uses yield, so storage nodes are created lazily while the caller
                    // enumerates, and an unenumerated result creates nothing below the root.
                    VolumeObject3DStorageItem newItem = new VolumeObject3DStorageItem(volObj, false)
                    {
                        // Die Gruppe wird gesetzt.
                        Group = group
                    };

                    if (volObj.ComponentType != null)
                    {
                        var properties = volObj.ComponentType.GetAllProperties();
                        // Removing first and then uniting means the component type's property
                        // instances replace any equal entries already present. A plain union would
                        // keep the existing elements.
                        newItem.Properties.ExceptWith(properties);
                        newItem.Properties.UnionWith(properties);
                    }
                    yield return newItem;
                }
            }
        }

        /// <inheritdoc />
        public override IEnumerable<(Guid, garvotorProfileMacro)> ExtractMacroIds()
        {
            // Pavement groups contribute no profile macros, so enumerating this yields an empty
            // sequence.
            yield break;
        }
    }
}

/*
 * Keeps one shared, Guid-keyed registry of construction materials and the base type they share.
 * Typed Add commands each create a material with a fresh Id and pass it to AddMaterial, which
 * rejects duplicate Ids and raises MaterialAdded. Typed getters filter the same dictionary by
 * runtime type. Serialization writes the dictionary directly, and can also rebuild it from the
 * list layout of version 1. Each material serializes its Id, name, CO2 value and property
 * container in a fixed order, after its own version header.
 */
using selneVo;
using caldero;
using fennoNor;
using fennoNor.Extensions.Generic;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace solvino
{




    public sealed class ConstructionMaterials : SerializationInterface
    {
        #region Events

        /// <summary>
        /// Raised whenever a material is added.
        /// </summary>
        public event Action<ConstructionMaterialBase> MaterialAdded;

        #endregion

        #region Effective Fields

        /// <summary>
        /// Each entry is keyed by its material's Id; AddMaterial and the version 1 load both keep
        /// that key. DeleteItem and GetConstructionMaterialByID depend on it.
        /// </summary>
        private readonly Dictionary<Guid, ConstructionMaterialBase> _constructionMaterials;

        #endregion

        #region auxilaries

        /// <summary>
        /// Private so that only the Lazy instance below creates the registry.
        /// </summary>
        private ConstructionMaterials()
        {
            _constructionMaterials = new Dictionary<Guid, ConstructionMaterialBase>();
        }

        #endregion

        #region Singleton
        /// <summary>
        /// Lazy's default mode is thread-safe, so the first access from any thread creates exactly
        /// one registry.
        /// </summary>
        private static readonly Lazy<ConstructionMaterials> _lazyInstance = new Lazy<ConstructionMaterials>(() => new ConstructionMaterials());

        public static ConstructionMaterials Instance => _lazyInstance.Value;
        #endregion

        #region public properties

        /// <summary>
        /// Gets all materials.
        /// </summary>
        public ReadOnlyCollection<ConstructionMaterialBase> ConstrAllMaterials => _constructionMaterials.Values.AsReadOnly();
        #endregion

        #region public methods

        /// <summary>
        /// The same method reads and writes; cb.SerializationVersion selects the layout. Version 1
        /// stored a plain list, which is read into a temporary list and keyed by Id. Duplicate Ids
        /// there make Dictionary.Add throw. Any other version reads nothing.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            const int serializationVersion = 2;

            cb.HandleVersion(serializationVersion);

            switch (cb.SerializationVersion)
            {
                case serializationVersion:
                    {
                        // Values go through AddObjectNullable, so null entries can be stored and
                        // read back.
                        cb.AddDictionary(_constructionMaterials, cb.AddGUID, cb.AddObjectNullable);
                        break;
                    }
                case 1:
                    {
                        var materialsTemp = new List<ConstructionMaterialBase>();
                        cb.AddGenericObjectList(materialsTemp);

                        foreach (var material in materialsTemp)
                        {
                            _constructionMaterials.Add(material.Id, material);
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// No event is raised, so MaterialAdded subscribers are not told the registry emptied.
        /// </summary>
        public void ClearAllData()
        {
            _constructionMaterials.Clear();
        }

        /// <summary>
        /// Returns null rather than throwing when the Id is unknown.
        /// </summary>
        public ConstructionMaterialBase GetConstructionMaterialByID(Guid id)
        {
            return _constructionMaterials.TryGetValue(id, out var value) ? value : null;
        }

        /// <summary>
        /// Removes by Id alone, so a different object with the same Id removes the stored one.
        /// Returns false when nothing matched.
        /// </summary>
        public bool DeleteItem(ConstructionMaterialBase itemToDelete)
        {

            return _constructionMaterials.Remove(itemToDelete.Id);

        }



        #endregion

        #region Commands
        /// <summary>
        /// The fresh Guid means AddMaterial cannot reject these, so its result is not checked.
        /// </summary>
        public void AddCommonMaterial()
        {
            var newItem = new ConstructionCommon() { Id = Guid.NewGuid() };
            AddMaterial(newItem);
        }

        public void AddConcreteMaterial()
        {
            var newItem = new ConstructionConcrete() { Id = Guid.NewGuid() };
            AddMaterial(newItem);
        }

        public void AddSteelMaterial()
        {
            var newItem = new ConstructionSteel() { Id = Guid.NewGuid() };
            AddMaterial(newItem);
        }

        public void AddSoilMaterial()
        {
            var newItem = new ConstructionSoil() { Id = Guid.NewGuid() };
            AddMaterial(newItem);
        }


        public void AddPavementMaterial()
        {
            var newItem = new ConstructionPavement() { Id = Guid.NewGuid() };
            AddMaterial(newItem);
        }

        public void AddMineralMaterial()
        {
            var newItem = new ConstructionMinerals() { Id = Guid.NewGuid() };
            AddMaterial(newItem);
        }

        /// <summary>
        /// The event fires after the insert, so handlers already find the material in the registry.
        /// A duplicate Id returns false and raises nothing.
        /// </summary>
        public bool AddMaterial(ConstructionMaterialBase material)
        {
            if (_constructionMaterials.ContainsKey(material.Id))
            {
                return false;
            }

            _constructionMaterials.Add(material.Id, material);

            MaterialAdded?.Invoke(material);

            return true;
        }


        #endregion

        #region GetList Commands
        /// <summary>
        /// Each call builds a new list filtered by runtime type; OfType also includes subclasses of
        /// the requested type.
        /// </summary>
        public IReadOnlyList<ConstructionCommon> GetCommonMaterials()
        {
            return _constructionMaterials.Values.OfType<ConstructionCommon>().AsReadOnly();
        }
        public IReadOnlyList<ConstructionSoil> GetSoilMaterials()
        {
            return _constructionMaterials.Values.OfType<ConstructionSoil>().AsReadOnly();
        }
        public IReadOnlyList<ConstructionConcrete> GetConceteMaterials()
        {
            return _constructionMaterials.Values.OfType<ConstructionConcrete>().AsReadOnly();
        }

        public IReadOnlyList<ConstructionSteel> GetSteelMaterials()
        {
            return _constructionMaterials.Values.OfType<ConstructionSteel>().AsReadOnly();
        }

        public IReadOnlyList<ConstructionPavement> GetPavementMaterials()
        {
            return _constructionMaterials.Values.OfType<ConstructionPavement>().AsReadOnly();
        }

        /// <summary>
        /// Returns the ConstructionMinerals entries.
        /// </summary>
        public IReadOnlyList<ConstructionMinerals> GetPavementMinerals()
        {
            return _constructionMaterials.Values.OfType<ConstructionMinerals>().AsReadOnly();
        }

        #endregion

    }



    /// <summary>
    /// Shared base for all material types; the registry stores and serializes materials through
    /// this type.
    /// </summary>
    [PropertySourceAttribute(PropertySources.Imported3D)]
    public    abstract class ConstructionMaterialBase : SerializationInterface
    {

        protected ConstructionMaterialBase()
        {

        }

        public string Name { get; set; }



        [Browsable(false)]
        public Guid Id { get; set; }



        [Browsable(true)]
        [DisplayName("C02-Bilanz [kg/m³]")]
        public double Co2PerQM { get; set; }



        [Browsable(false)]
        public PropertyContainer Container { get; set; }




        /// <summary>
        /// Field order here is the stream layout, since each Add call both writes and returns the
        /// read value. Reordering them would misread existing data.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            Id = cb.AddGUID(Id);
            Name = cb.AddString(Name);
            Co2PerQM = cb.AddDouble(Co2PerQM);
            Container = cb.AddObjectNullable(Container);
        }


        /// <summary>
        /// Yields descriptors for Name and Co2PerQM only, each with null context specifiers.
        /// Overrides can add more.
        /// </summary>
        public virtual IEnumerable<(PropertyBase PropBase, IReadOnlyList<object> ContextSpecifiers)> GetAllProperties()
        {

            yield return (new PropertyString(cde.pt(96628), Name, "", true, true, PropertySources.Imported3D), null);
            yield return (new PropertyDouble(cde.pt(96645), Co2PerQM, "", true, true, PropertySources.Imported3D), null);

        }




    }










    public class ConstructionCommon : ConstructionMaterialBase, SerializationInterface
    {



        public ConstructionCommon()
        { }

        /// <summary>
        /// Writes its own version header before the base's, so each common material carries two
        /// version entries in this order.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);

        }

        /// <summary>
        /// Labels the material with a fixed prefix text followed by its Name.
        /// </summary>
        public override string ToString()
        {
            return cde.pt(58292) + Name;
        }
    }



}

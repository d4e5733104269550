/*
 * A persistent container holds a list of VolumeObjectContainer segments and exposes their storage
 * items as a read-only dictionary keyed by Guid. Segments enter through the list constructors,
 * AddVolumeToSegment or UpdateVolumes, each of which raises ItemAdded. The removal paths raise
 * ItemRemoving for each segment, and all but RemoveItem can also raise ContainerDisbanded when
 * DisbandingEnabled is set. Serialization writes a different set of fields for each version and
 * then links every loaded segment back to this container through SetMetaData. Drawing lets the 2D
 * view draw first when it has graphic data, then asks each segment to draw itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using solsaBex;
using solvino;
using lorlaZa;
using caltaBex;
using telsaLor;
using zalroRia;
using caldero;

namespace zendaZa.torvaRel;

public class VolumeObjectPersistentVolumeContainer : SerializationInterface, IVolumeObjectStorageItemContainer,IVolumeObjectStorageItemUpdatable
{
    /// <summary>
    /// Linked QTO rule; it is read and written only when the serialization version is 3.
    /// </summary>
    private GenericGuidLink<ComponentQtoRule> _qtoRule;

    /// <summary>
    /// When false, emptying the container never raises ContainerDisbanded.
    /// </summary>
    public bool DisbandingEnabled { get; set;} = true;
    /// <summary>
    /// Edit buffer for the property grid: it copies the container's name on construction, and
    /// SaveChanges writes it back.
    /// </summary>
    [DefaultProperty("")]
    public  class PropertyData:graphicInteractivePropertyDataBase
    {
        public string _name;
        private VolumeObjectPersistentVolumeContainer currentPersistentContainer;

        public PropertyData(VolumeObjectPersistentVolumeContainer volumeObject)
        {
            currentPersistentContainer = volumeObject;
            Name = volumeObject.name;
        }

        [Description("der Name des DGM")]
        [Category("Identifikation")]
        [DisplayName("Bezeichnung")]
        public string Name
        {
            get { return _name;}
            set { _name = value;}
        }


        public override void SaveChanges()
        {
            // The name is written back before the reload, so the reloaded volume list shows the
            // new name.
            currentPersistentContainer.Name = Name;
            projectManagermentUI._Instance.CallReloadVolumes();
        }
    }


    public VolumeObjectPersistentVolumeContainer()
    {
        _qtoRule = new GenericGuidLink<ComponentQtoRule>();
    }

    /// <summary>
    /// Goes through UpdateVolumes, so each segment raises ItemAdded and receives the current Group,
    /// which is still unset at this point.
    /// </summary>
    public VolumeObjectPersistentVolumeContainer(List<VolumeObjectContainer> segmentVolumes):this()
    {
        SetSegmentVolumes(segmentVolumes);
    }

    public VolumeObjectPersistentVolumeContainer(List<VolumeObjectContainer> segmentVolumes, VolumeObjectPersistentVolumeContainer2DView container2DView) : this()
    {
        SetSegmentVolumes(segmentVolumes);
        Set2DView(container2DView);
    }



    public ComponentQtoRule QtoRule
    {
        get { return _qtoRule.Object;}
        set { _qtoRule.Object = value;}
    }

    /// <summary>
    /// HandleVersion(3) declares the current version, and the branch follows
    /// cb.SerializationVersion. Version 1 holds name, id and segments, version 2 puts visible
    /// before them, and version 3 puts the QTO rule first. The field order within each branch must
    /// stay as it is.
    /// </summary>
    public virtual void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(3);

        if (cb.SerializationVersion == 3)
        {
            _qtoRule = cb.AddObjectNullable(_qtoRule);
            cb.AddBool(ref visible);
            cb.AddString(ref name);
            cb.AddObject(InternalReferenceID);
            cb.AddGenericObjectList(segmentVolumes);
            // After the list is read or written, each segment is pointed back at this container.
            segmentVolumes.ForEach(c=>c.SetMetaData(this));

        }
        else if (cb.SerializationVersion == 2)
        {
            cb.AddBool(ref visible);
            cb.AddString(ref name);
            cb.AddObject(InternalReferenceID);
            cb.AddGenericObjectList(segmentVolumes);
            segmentVolumes.ForEach(c => c.SetMetaData(this));
        }
        else if (cb.SerializationVersion == 1)
        {
            cb.AddString(ref name);
            cb.AddObject(InternalReferenceID);
            cb.AddGenericObjectList(segmentVolumes);
            segmentVolumes.ForEach(c => c.SetMetaData(this));
        }

    }
    /// <summary>
    /// Identity of the container, shared by GetID and ContainerGuid; CloneEmpty builds a new one
    /// that carries the same Guid.
    /// </summary>
    private telsaLor.GUIDReferenceID InternalReferenceID = new telsaLor.GUIDReferenceID();

    public bool Visible
    {
        get { return visible; }
        set { visible = value; }
    }

    public string Name
    {
        get { return name; }
        set { name = value; }
    }

    public VolumeObject3DStorageItem.DependencyType DependencyType
    {
        get { return VolumeObject3DStorageItem.DependencyType.Persistent; }
    }

    public bool RemovalAllowed
    {
        get { return true; }
    }

    public Guid ContainerGuid
    {
        get { return this.GetID().GetGUID(); }
    }

    private List<VolumeObjectContainer> segmentVolumes = new List<VolumeObjectContainer>();
    private string name = string.Empty;
    private VolumeObjectPersistentVolumeContainer2DView localContainer2DView = new VolumeObjectPersistentVolumeContainer2DView();
    private bool visible = true;
    private VolumeObjectPersistentVolumeContainer_3DLines localContainer3DLine = new VolumeObjectPersistentVolumeContainer_3DLines();
    
    /// <summary>
    /// Keys and ContainsKey use each segment's MyVolume id, while the indexer, TryGetValue and the
    /// enumerator match on StorageItem.Guid.
    /// </summary>
    public IEnumerable<Guid> Keys => segmentVolumes.Select(c => c.MyVolume.GetID().GetGUID());
    public IEnumerable<VolumeObject3DStorageItem> Values => segmentVolumes.Select(c => c.StorageItem);
    public int Count => segmentVolumes.Count;

    /// <summary>
    /// Single throws when no item or more than one item has the key; TryGetValue is the form that
    /// does not throw.
    /// </summary>
    public VolumeObject3DStorageItem this[Guid key] => segmentVolumes.Select(c=>c.StorageItem).Single(i=>i.Guid==key);

    public VolumeObjectPersistentVolumeContainer_3DLines LocalContainer3DLine
    {
        get { return localContainer3DLine; }
        set { localContainer3DLine = value; }
    }

    public IVolumeObjectItemGroupByContainer Group { get; set; }

    public VolumeObjectPersistentVolumeContainer2DView LocalContainer2DView
    {
        get { return localContainer2DView; }
    }

    /// <summary>
    /// Nothing checks for duplicates; ItemAdded fires after the segment is already in the list.
    /// </summary>
    public void AddVolumeToSegment(VolumeObjectContainer volume)
    {
        segmentVolumes.Add(volume);
        ItemAdded?.Invoke(this,new VolumeObjectStorageItemAddedEventArgs(volume.StorageItem,this));
    }

    /// <summary>
    /// ContainerDisbanded fires before ItemRemoving here, and the storage item is not deleted,
    /// unlike in RemoveItem.
    /// </summary>
    public bool RemoveVolumeFromSegment(VolumeObjectContainer volume)
    {
        if (segmentVolumes.Remove(volume))
        {
            if (segmentVolumes.Count == 0 && DisbandingEnabled)
            {
                ContainerDisbanded?.Invoke(this);
            }
            ItemRemoving?.Invoke(this, new VolumeObjectStorageItemRemovingEventArgs(volume.StorageItem,this));
            return true;
        }
        return false;
    }
    private void SetSegmentVolumes(List<VolumeObjectContainer> segmentVolumes)
    {
        UpdateVolumes(segmentVolumes);
    }

    /// <summary>
    /// Brings the segment list in line with volumeList by storage Guid. For example, with existing
    /// {A,B} and a list {B,C}, the dictionary starts as {A,B}. B is found and dropped from it, C is
    /// added with ItemAdded, and A, still left in the dictionary, is removed. An empty list removes
    /// every segment.
    /// </summary>
    public void UpdateVolumes(List<VolumeObjectContainer> volumeList)
    {
        var differentVolumes =  segmentVolumes.ToDictionary(s=>s.StorageItem.Guid,s=>s);
       
        foreach (var volumeObjectContainer in volumeList)
        {
            var guid = volumeObjectContainer.StorageItem.Guid;
            if (differentVolumes.ContainsKey(guid))
            {
                differentVolumes.Remove(guid);
                
            }
            else
            {
                // Only newly added items get this container's Group; items that were kept keep
                // theirs.
                volumeObjectContainer.StorageItem.Group = Group;
                segmentVolumes.Add(volumeObjectContainer);
                ItemAdded?.Invoke(this,new VolumeObjectStorageItemAddedEventArgs(volumeObjectContainer.StorageItem,this));
            }
        }

        // Entries left in the dictionary are the segments missing from the new list. Iterating the
        // separate dictionary lets segmentVolumes change during the loop.
        foreach (var keyValuePair in differentVolumes)
        {
            bool b =RemoveVolumeFromSegment(keyValuePair.Value);
        }
    }

    internal bool Set2DView(VolumeObjectPersistentVolumeContainer2DView container2DView)
    {
        localContainer2DView = container2DView;
        return true;
    }

    internal bool Set3DLines(VolumeObjectPersistentVolumeContainer_3DLines _3DLines)
    {
        localContainer3DLine = _3DLines;
        return true;  
    }
    

    /// <summary>
    /// Draws with no connected object.
    /// </summary>
    internal  void drawTempGraphic(localDisplayList tgl)
    {
        drawTempGraphic(tgl, null);
    }

    internal  void drawTempGraphic(localDisplayList tgl, object connectedObject)
    {
        // When the 2D view has data, it draws first and each segment is marked Is2DHandled;
        // otherwise that flag is left as it is.
        if (localContainer2DView.Has2DGaphicData)
        {
            localContainer2DView.Draw2DView(tgl, connectedObject);

            foreach (var volumeObjectContainer in segmentVolumes)
            {
                // Both branches set FlagCalculateView2D before each segment draws.
                volumeObjectContainer.MyVolume.FlagCalculateView2D = true;
                volumeObjectContainer.Is2DHandled = true;
                volumeObjectContainer.drawObject(tgl,connectedObject);
            }
        }
        else
        {
            foreach (var volumeObjectContainer in segmentVolumes)
            {
                volumeObjectContainer.MyVolume.FlagCalculateView2D = true;
                volumeObjectContainer.drawObject(tgl, connectedObject);
            }
        }
    }

    /// <summary>
    /// Returns the live list itself, so changes made through it raise no events.
    /// </summary>
    public List<VolumeObjectContainer> GetAllVolumes()
    {
        return segmentVolumes;
    }

    public telsaLor.GUIDReferenceID GetID()
    {
        return InternalReferenceID;
    }
    public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
    {
        return graphicInteractivePropertyData.Create(new VolumeObjectPersistentVolumeContainer.PropertyData(this));
    }
            
    public string GetDisplayName()
    {
        return name;
    }

    public IEnumerable<VolumeObject3DStorageItem> FetchItems()
    {
        return segmentVolumes.Select(c=>c.StorageItem);
    }

    /// <summary>
    /// Matches by Equals rather than by Guid. ItemRemoving fires while the item is still in the
    /// list, and then the item is deleted. This path never raises ContainerDisbanded.
    /// </summary>
    public bool RemoveItem(VolumeObject3DStorageItem item)
    {
        var removalIndex = segmentVolumes.FindIndex(c=>c.StorageItem.Equals(item));
        if (removalIndex!=-1)
        {
            ItemRemoving?.Invoke(this, new VolumeObjectStorageItemRemovingEventArgs(item, this));
            segmentVolumes.RemoveAt(removalIndex);
            item.Delete();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Walks the list backwards so that RemoveAt does not shift indices still to be visited.
    /// Disbanding is signalled only if there were segments. The result comes from removing this
    /// container's Guid from the global reference registry.
    /// </summary>
    public bool Delete()
    {
        if (segmentVolumes.Count > 0)
        {
            for (int i = segmentVolumes.Count-1; i >=0 ; i--)
            {
                ItemRemoving?.Invoke(this, new VolumeObjectStorageItemRemovingEventArgs(segmentVolumes[i].StorageItem, this));
                segmentVolumes[i].StorageItem.Delete();
                segmentVolumes.RemoveAt(i);
            }

            if (DisbandingEnabled)
            {
                ContainerDisbanded?.Invoke(this);
            }
        }

        return GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(this.GetID().GetGUID());
    }

    /// <summary>
    /// Two containers are equal only if both are persistent containers with the same Guid, so a
    /// CloneEmpty copy counts as equal to its source.
    /// </summary>
    public bool Equals(IVolumeObjectStorageItemContainer other)
    {
        if (other is VolumeObjectPersistentVolumeContainer)
        {
            return ContainerGuid.Equals(other.ContainerGuid);
        }

        return false;
    }

    /// <summary>
    /// Orders by Name, which defaults to an empty string.
    /// </summary>
    public int CompareTo(IVolumeObjectStorageItemContainer other)
    {
        return Name.CompareTo(other.Name);
    }

    public bool ContainsKey(Guid key)
    {
        return Keys.Contains(key);
    }

    public bool TryGetValue(Guid key, out VolumeObject3DStorageItem value)
    {
        // Returns the first match, or null with false when none matches.
        value= segmentVolumes.FirstOrDefault(c=>c.StorageItem.Guid==key)?.StorageItem;
        return value != null;
    }

    public IEnumerator<KeyValuePair<Guid, VolumeObject3DStorageItem>> GetEnumerator()
    {
        return segmentVolumes.Select(c=>new KeyValuePair<Guid,VolumeObject3DStorageItem>(c.StorageItem.Guid,c.StorageItem)).GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
       return GetEnumerator();
    }

    /// <summary>
    /// RemovalAllowed is always true here, so the guard does not stop the call. Items are deleted
    /// inside the loop, but the list is cleared only afterwards, so it is not changed during
    /// enumeration. ContainerDisbanded fires even if the container was already empty.
    /// </summary>
    public bool Clear()
    {
        if (!RemovalAllowed)
            return false;

        foreach (var volumeObjectContainer in segmentVolumes)
        {
            ItemRemoving?.Invoke(this,new VolumeObjectStorageItemRemovingEventArgs(volumeObjectContainer.StorageItem,this));
            volumeObjectContainer.StorageItem.Delete();
        }
        segmentVolumes.Clear();
        
        
        if (DisbandingEnabled)
        {
           ContainerDisbanded?.Invoke(this);  
        }

        return true;
    }

    public event Action<IVolumeObjectStorageItemContainer> ContainerDisbanded;
    public event EventHandler<VolumeObjectStorageItemRemovingEventArgs> ItemRemoving;
    /// <summary>
    /// If no segment matches it returns false, and if more than one matches it throws before
    /// removing anything. A single match raises ItemRemoving, is removed and is deleted, and an
    /// empty list then triggers disbanding.
    /// </summary>
    public bool RemoveItemByGuid(Guid guid)
    {
        if (!RemovalAllowed)
            return false;

        var removalSegments = segmentVolumes.Where(s => s.StorageItem.Guid == guid).ToList();
        if (removalSegments.Count == 0)
        {
            return false;
        }

        if (removalSegments.Count > 1)
        {
            throw new Exception($"the volumeStorage contains {removalSegments.Count} references to the element with the guid {guid}. These should have never been added, programming error!");
        }

        removalSegments.ForEach(m =>
        {
            ItemRemoving?.Invoke(this, new VolumeObjectStorageItemRemovingEventArgs(m.StorageItem, this));
            segmentVolumes.Remove(m);
            m.StorageItem.Delete();
        });

        if (segmentVolumes.Count == 0)
        {
            if (DisbandingEnabled)
            {
                ContainerDisbanded?.Invoke(this);
            }
        }
        return true;
    }
    public event EventHandler<VolumeObjectStorageItemAddedEventArgs> ItemAdded;
    /// <summary>
    /// The copy has the same name and Guid but no segments. Its visibility, QTO link and Group
    /// start at their defaults.
    /// </summary>
    public IVolumeObjectStorageItemContainer CloneEmpty()
    {
        return new VolumeObjectPersistentVolumeContainer()
        {
            Name = name,
            InternalReferenceID = new telsaLor.GUIDReferenceID(this.ContainerGuid)
        };
    }
}

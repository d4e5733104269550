/*
 * Holds a serializable tree of module definitions, each holding object definitions that in turn
 * hold typed property definitions. A shared, replaceable instance exposes the root list;
 * DefineModuleByName and DefineObjectByName get or create entries by name, set their comment and,
 * for objects, record a type name string built by mitaZo.TypeTool. Serialization goes through
 * DefineSerializationData, where each level declares version 1 and its own fields, then calls the
 * base class, which adds its own version and the comment.
 */
using telnezo;
using System;
using caldero;

namespace selneVo
{
  public class PropertyDataManager : SerializationInterface
  {

    public NamedList<ModuleDefinition> ListOfModules = new NamedList<ModuleDefinition>();

    public PropertyDataManager()
    {
    }

    static PropertyDataManager _instance = new PropertyDataManager();

    public static PropertyDataManager _Instance
    {
      get { return _instance; }
      set { _instance = value; }
    }

    public virtual void DefineSerializationData(SerializationCallback cb)
    {
      cb.HandleVersion(1);
      cb.AddGenericObjectList(ListOfModules);
    }

    public void Clear()
    {
      ListOfModules.Clear();
    }


    /// <summary>
    /// Requests three modules named 42, 43 and 44 with three or four objects each and gives every
    /// object the same six double properties.
    /// </summary>
    void CreateDummyData()
    {
      ModuleDefinition mod = ListOfModules.GetOrCreate(@"42");
      AddDummyProperties(mod.ListOfObjects.GetOrCreate(@"7"));
      AddDummyProperties(mod.ListOfObjects.GetOrCreate(@"3"));
      AddDummyProperties(mod.ListOfObjects.GetOrCreate(@"9"));
      ModuleDefinition mod1 = ListOfModules.GetOrCreate(@"43");
      AddDummyProperties(mod1.ListOfObjects.GetOrCreate(@"1"));
      AddDummyProperties(mod1.ListOfObjects.GetOrCreate(@"2"));
      AddDummyProperties(mod1.ListOfObjects.GetOrCreate(@"5"));
      ModuleDefinition mod2 = ListOfModules.GetOrCreate(@"44");
      AddDummyProperties(mod2.ListOfObjects.GetOrCreate(@"3"));
      AddDummyProperties(mod2.ListOfObjects.GetOrCreate(@"2"));
      AddDummyProperties(mod2.ListOfObjects.GetOrCreate(@"9"));
      AddDummyProperties(mod2.ListOfObjects.GetOrCreate(@"11"));
    }

    void AddDummyProperties(ModuleDefinition.ObjectDefinition objectdef)
    {
      objectdef.PropertyDefinitionList.AddWithName(
        new PropertyDouble(), @"prop1", null);
      objectdef.PropertyDefinitionList.AddWithName(
        new PropertyDouble(), @"prop12", null);
      objectdef.PropertyDefinitionList.AddWithName(
        new PropertyDouble(), @"prop123", null);
      objectdef.PropertyDefinitionList.AddWithName(
        new PropertyDouble(), @"prop1235", null);
      objectdef.PropertyDefinitionList.AddWithName(
        new PropertyDouble(), @"prop999", null);
      objectdef.PropertyDefinitionList.AddWithName(
        new PropertyDouble(), @"prop778", null);
    }

    /// <summary>
    /// The comment is set on every call, replacing any earlier value on the returned module.
    /// </summary>
    public ModuleDefinition DefineModuleByName(string modulename, string comment)
    {
      ModuleDefinition mod = ListOfModules.GetOrCreate(modulename);
      mod.Comment = comment;
      return mod;
    }



    public class DefinitionBase : SerializationInterface
    {
      /// <summary>
      /// Passed by ref in DefineSerializationData, so the callback can assign a new value to this
      /// field.
      /// </summary>
      string comment = string.Empty;
      public DefinitionBase()
      {
      }

      public string Comment
      {
        get
        {
          return comment;
        }
        set
        {
          comment = value;
        }
      }

      public virtual void DefineSerializationData(SerializationCallback cb)
      {
        cb.HandleVersion(1);
        cb.AddString(ref comment);
      }
    }

    public class ModuleDefinition : DefinitionBase, SerializationInterface
    {

      string moduleName = string.Empty;
      public NamedList<ObjectDefinition> ListOfObjects = new NamedList<ObjectDefinition>();

      public ModuleDefinition()
      {
      }


      /// <summary>
      /// The calls run in this order: own version, object list, module name, then the base class's
      /// version and comment.
      /// </summary>
      public override void DefineSerializationData(SerializationCallback cb)
      {
        cb.HandleVersion(1);
        cb.AddGenericObjectList(ListOfObjects);
        cb.AddString(ref moduleName);
        base.DefineSerializationData(cb);
      }

      [SearchObjectName]
      public string ModuleName
      {
        get
        {
          return moduleName;
        }
        set
        {
          moduleName = value;
        }
      }


      public override string ToString()
      {
        return moduleName;
      }

      public ObjectDefinition DefineObjectByName(string objectname, string comment, System.Type typedef)
      {
        ObjectDefinition obj = ListOfObjects.GetOrCreate(objectname);
        obj.Comment = comment;
        // The type is stored as a name string from TypeTool.GetTypeName, so a null typedef throws
        // there.
        obj.SetTypeByType(typedef);
        return obj;
      }

      public class ObjectDefinition : DefinitionBase, SerializationInterface
      {

        string objectName = string.Empty;

        string typeClassName = string.Empty;

        /// <summary>
        /// Each object owns its property definitions, filled by the Define methods below or by
        /// AddWithName directly.
        /// </summary>
        public PropertyList PropertyDefinitionList = new PropertyList();

        public ObjectDefinition() { }

        public override void DefineSerializationData(SerializationCallback cb)
        {
          cb.HandleVersion(1);
          SerializationInterface propinterface = cb.AddObject(PropertyDefinitionList);
          cb.AddString(ref objectName);
          base.DefineSerializationData(cb);
        }

        [SearchObjectName]
        public string ObjectName
        {
          get
          {
            return objectName;
          }
          set
          {
            objectName = value;
          }
        }

        public string TypeClassName
        {
          get
          {
            return typeClassName;
          }
          set
          {
            typeClassName = value;
          }
        }


        public override string ToString()
        {
          return objectName;
        }

        /// <summary>
        /// Each of the four Define methods adds a new property of its kind under name, passing
        /// filterObj, null by default, on to AddWithName.
        /// </summary>
        public void DefinePropertyDouble(string name, object filterObj = null)
        {
          PropertyDefinitionList.AddWithName(new PropertyDouble(), name, filterObj);
        }

        public void DefinePropertyString(string name, object filterObj = null)
        {
          PropertyDefinitionList.AddWithName(new PropertyString(), name, filterObj);
        }

        public void DefinePropertyInteger(string name, object filterObj = null)
        {
          PropertyDefinitionList.AddWithName(new PropertyInteger(), name, filterObj);
        }
        public void DefinePropertyColor(string name, object filterObj = null)
        {
          PropertyDefinitionList.AddWithName(new PropertyColor(), name, filterObj);
        }

        /// <summary>
        /// Uses the runtime type of obj, so a derived instance records the derived type; a null obj
        /// throws.
        /// </summary>
        public void SetTypeByObject(object obj)
        {
          typeClassName = mitaZo.TypeTool.GetObjectTypeName(obj);
        }
        /// <summary>
        /// Stores the same format as SetTypeByObject: full type name, ,_ and the assembly's simple
        /// name.
        /// </summary>
        public void SetTypeByType(System.Type typedata)
        {
          typeClassName = mitaZo.TypeTool.GetTypeName(typedata);
        }
      }
    }
  }
}

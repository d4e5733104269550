/*
 * Provides MemoryTool, a lazily created shared object that records the current process and its
 * bitness and dispatches to a 32- or 64-bit check, and TypeTool, static reflection helpers that
 * build type name strings, create instances and test whether an object matches a type.
 */
using System;
using System.Diagnostics;

namespace mitaZo
{
  public class MemoryTool
  {
    Process myProcess;
    bool Is64BitProcess = false;
    private static MemoryTool _instance;
public MemoryTool()
    {
      myProcess = Process.GetCurrentProcess();
      Is64BitProcess = Environment.Is64BitProcess;
    }

    public static MemoryTool _Instance
    {
      get
      {
        if (_instance == null)
          _instance = new MemoryTool();
        return _instance;
      }
    }

    public void checkMemory()
    {
      if (Is64BitProcess)
      {
        checkMemory64();
      }
      else
      {
        checkMemory32();
      }
    }

    public void checkMemory32()
    {
      myProcess.Refresh();
    }

    public void checkMemory64()
    {
    }

    public static void PerformGarbageCollectionComplete()
    {
    }
    public static void PerformGarbageCollectionCompleteImmediately()
    {
    }
  }

  public class TypeTool
  {

    public TypeTool()
    {
    }

    [Obsolete("siehe GetType")]
    public static Type GetTypeByName(string typename)
    {
      return Type.GetType(typename);
    }

    public static string GetObjectTypeName(object obj)
    {
      return TypeTool.GetTypeName(obj.GetType());
    }

    public static string GetTypeName(Type typedata)
    {
      // Joins the full type name, the text ,_ and the assembly's simple name, taken from the
      // assembly full name up to its first comma; a type N.T in assembly A gives N.T,_A.
      return typedata.FullName + @",_" + typedata.Assembly.FullName.Substring(0, typedata.Assembly.FullName.IndexOf(','));
    }

    public static object CreateInstance(Type typeobj)
    {
      return Activator.CreateInstance(typeobj);
    }

    [Obsolete("siehe IsAssignableFrom")]
    public static bool CheckObjectType(object checkobj, Type typeobj)
    {
      bool returnvalue = false;

      // True when the object's type equals typeobj, derives from it, or implements it as an
      // interface; a null checkobj throws on GetType.
      if (checkobj.GetType().Equals(typeobj))
        returnvalue = true;
      else if (checkobj.GetType().IsSubclassOf(typeobj))
        returnvalue = true;
      else
      {
        foreach (Type ctype in checkobj.GetType().GetInterfaces())
        {
          if (ctype.Equals(typeobj))
          {
            returnvalue = true;
            break;
          }
          else if (ctype.IsSubclassOf(typeobj))
          {
            returnvalue = true;
            break;
          }
        }
      }
      return returnvalue;
    }

  }
}

// Stand-in for the native OKLABI library: its exported calls, as the managed wrapper (003 OklabiNET) names them.
// Native objects are kept as stand-in objects (Knoten.cs) behind small unmanaged handles (Strukturen.cs).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Oklabi_NET
{
  public static unsafe partial class Module1
  {
    private static readonly object m_Sperre = new object();
    private static readonly Dictionary<int, Oklabi.Knoten> m_Objekte = new Dictionary<int, Oklabi.Knoten>();
    private static readonly Dictionary<int, int> m_Bezuege = new Dictionary<int, int>();
    private static int m_NaechsterGriff = 1;

    /// <summary>
    /// Hands out a new native pointer for a stand-in object; it lives until the last wrapper lets go of it.
    /// </summary>
    internal static Oklabi.OklabiObjekt* Zeiger(Oklabi.Knoten k)
    {
      if (k == null)
        return null;
      lock (m_Sperre)
      {
        Oklabi.OklabiObjekt* p = (Oklabi.OklabiObjekt*)Marshal.AllocHGlobal(sizeof(Oklabi.OklabiObjekt));
        p->griff = m_NaechsterGriff++;
        m_Objekte[p->griff] = k;
        m_Bezuege[p->griff] = 0;
        return p;
      }
    }

    internal static T Objekt<T>(void* p) where T : Oklabi.Knoten
    {
      if (p == null)
        throw new ArgumentNullException("p", "OKLABI: Objekt ist leer.");
      lock (m_Sperre)
      {
        Oklabi.Knoten k;
        if (!m_Objekte.TryGetValue(((Oklabi.OklabiObjekt*)p)->griff, out k))
          throw new ObjectDisposedException("OKLABI", "Objekt ist bereits freigegeben.");
        T t = k as T;
        if (t == null)
          throw new InvalidCastException("OKLABI: " + k.GetType().Name + " ist kein " + typeof(T).Name + ".");
        return t;
      }
    }

    /// <summary>
    /// A wrapper takes hold of the pointer.
    /// </summary>
    public static void Halte(Oklabi.OklabiObjekt* p)
    {
      lock (m_Sperre)
      {
        if (p != null && m_Bezuege.ContainsKey(p->griff))
          m_Bezuege[p->griff]++;
      }
    }

    /// <summary>
    /// A wrapper lets go of the pointer; the last one frees it (the stand-in object stays while others hold it).
    /// </summary>
    public static void Loese(Oklabi.OklabiObjekt* p)
    {
      lock (m_Sperre)
      {
        int n;
        if (p == null || !m_Bezuege.TryGetValue(p->griff, out n))
          return;
        if (n > 1)
        {
          m_Bezuege[p->griff] = n - 1;
          return;
        }
        m_Bezuege.Remove(p->griff);
        m_Objekte.Remove(p->griff);
        Marshal.FreeHGlobal((IntPtr)p);
      }
    }

    /// <summary>
    /// Identifier of the native object (the same for every pointer to it).
    /// </summary>
    public static ulong cxu(Oklabi.OklabiObjekt* p)
    {
      return Objekt<Oklabi.Knoten>(p).Id;
    }

    /// <summary>
    /// Throws the native exception named by the text.
    /// </summary>
    public static void _WirfAusnahme(sbyte* text, void* quelle, Oklabi.eAusnTyp* typ, Oklabi.eMeldTyp meldTyp, Oklabi.OklabiObjekt* objekt)
    {
      throw new Oklabi.OklabiFehler(text != null ? new string(text) : "", typ != null ? *typ : Oklabi.eAusnTyp.Ausnahme);
    }

    /// <summary>
    /// Native string block, text and exception blocks: the stand-in puts nothing into them, so there is nothing to free.
    /// </summary>
    public static void ceg(void* block) { }
    public static void cum(void* text) { }
    public static void bxo(void* ausnahme) { }
    public static void cpb(void* objekt) { }

    /// <summary>
    /// Frees a native buffer handed out by the module.
    /// </summary>
    public static void dla(void* puffer)
    {
      if (puffer != null)
        Marshal.FreeHGlobal((IntPtr)puffer);
    }

    /// <summary>
    /// Text of a native string block (empty: the stand-in makes none).
    /// </summary>
    public static char* cec(void* block)
    {
      return (char*)m_Leer;
    }
    private static readonly IntPtr m_Leer = Marshal.StringToHGlobalUni("");

    /// <summary>
    /// The coordinate a transformer is handed, borrowed as it is.
    /// </summary>
    public static Oklabi.Koordinate* ctk(Oklabi.Koordinate* koordinate)
    {
      return koordinate;
    }
  }
}

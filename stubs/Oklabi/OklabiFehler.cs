// Stand-in for the native OKLABI library: the error it raises (the wrapper's Ausnahme.Verpacke reads its text).
using System;

namespace Oklabi
{
  public class OklabiFehler : Exception
  {
    public eAusnTyp Typ { get; }

    public OklabiFehler(string text, eAusnTyp typ) : base(text)
    {
      Typ = typ;
    }
  }
}

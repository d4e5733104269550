/*
 * Builds a new list of lvPosition from a list of garvotor_interface_DA11_lvPosition by casting
 * each element in source order, leaving the source list unchanged.
 */
using System.Collections.Generic;
using solsaBex;
using callator;

namespace zendaZa.garvotor_d11Export
{
    public static class D11ConversionTool
    {
        public static List<lvPosition> ConvertList(List<garvotor_interface_DA11_lvPosition> sourcelist)
        {
            List<lvPosition> resultList = new List<lvPosition>();
            foreach (var item in sourcelist)
            {
                resultList.Add((lvPosition)item);
            }
            return resultList;
        }

    }
}

/*
 * Sorts legend objects by ascending OrderIndex; equal indices compare as 0, so their relative
 * order is left to the sorting algorithm.
 */
using System.Collections.Generic;

namespace talreVio
{
    public class LegendObjectComparer : IComparer<GARVOTOR_LegendObject>
	{
		//Konstruktoren
		public LegendObjectComparer()
		{}
		//Methoden
		#region IComparer Member

		public int Compare(GARVOTOR_LegendObject x, GARVOTOR_LegendObject y)
		{
			GARVOTOR_LegendObject in1 = (GARVOTOR_LegendObject)x;
			GARVOTOR_LegendObject in2 = (GARVOTOR_LegendObject)y;
			
			if (in1.OrderIndex > in2.OrderIndex)
			{
				return 1;
			}
			else
			{
				if (in1.OrderIndex < in2.OrderIndex)
				{
					return -1;
				}
				else
				{
					return 0;
				}
			}
		}

		#endregion
	}
}

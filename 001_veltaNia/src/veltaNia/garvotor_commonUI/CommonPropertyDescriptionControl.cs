/*
 * Puts a DevExpress property description control back to a given fixed size, switching AutoHeight
 * off first so automatic sizing does not override the size.
 */
using DevExpress.XtraVerticalGrid;
using System.Drawing;


namespace veltaNia.garvotor_commonUI
{
	public static class CommonPropertyDescriptionControl
	{
		public static void ResetDecriptionControlAutoHeight(PropertyDescriptionControl descriptionControl, Size originalSize)
		{
			descriptionControl.AutoHeight = false;
			descriptionControl.Size = originalSize;
			descriptionControl.Update();
		}
	}
}

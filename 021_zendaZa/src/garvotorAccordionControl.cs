/*
 * Sets up an accordion with no gap between root groups and fixed scroll-bar and expand modes.
 * Group, item and item-with-container elements get dark grey text in the normal state and green
 * text when hovered or pressed.
 */
using System.Drawing;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;

public class garvotorAccordionControl : AccordionControl
{
	public garvotorAccordionControl()
	{
		base.DistanceBetweenRootGroups = 0;
		base.ScrollBarMode = (ScrollBarMode)3;
		base.ExpandElementMode = (ExpandElementMode)1;
		AppearanceObject appearanceObject = new AppearanceObject
		{
			ForeColor = Color.FromArgb(byte.MaxValue, 41, 41, 41)
		};
		AppearanceObject appearanceObject2 = new AppearanceObject
		{
			ForeColor = Color.FromArgb(byte.MaxValue, 101, 179, 58)
		};
		AppearanceObject appearanceObject3 = new AppearanceObject
		{
			ForeColor = Color.FromArgb(byte.MaxValue, 101, 179, 58)
		};
		// The same three colors are copied into each of the three element appearance sets.
		foreach (AccordionControlElementAppearances item in new List<AccordionControlElementAppearances> { Appearance.Group, Appearance.Item, Appearance.ItemWithContainer })
		{
			item.Normal.ForeColor = appearanceObject.ForeColor;
			item.Hovered.ForeColor = appearanceObject2.ForeColor;
			item.Pressed.ForeColor = appearanceObject3.ForeColor;
		}
	}
}

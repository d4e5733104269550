/*
 * Holds a point with its own Guid identity, which is written before the base point data when
 * serialized, and draws that point as a small circle. Magenta is used during highlighting and
 * black otherwise, and the circle is wrapped in a display group owned by the point.
 */
using System;
using lorlaZa;
using caldero;
using System.ComponentModel;
using GeometrieManager;

namespace welteRa
{
	public class GARVOTOR_RK_Point : GeoPoint, SerializationInterface, garvotor_interface_drawable
	{
		private Guid id;

		[Browsable(false)]
		[ReadOnly(true)]
		[Category("Identifikation")]
		public Guid _ID { get => id; set => id = value; }

		public override void DefineSerializationData(SerializationCallback cb)
		{
			// Version 1 layout: the id is read or written first, then the base class data, so this
			// order must match existing files.
			cb.HandleVersion(1);
			id = cb.AddGUID(id);
			base.DefineSerializationData(cb);
		}

		public bool drawObject(localDisplayList GL)
		{
			// Passing false makes this draw the smallest circle, the same sizes the method starts
			// with.
			drawMe(GL, false);
			return true;
		}

		public void drawMe(localDisplayList GL, bool isVisible)
		{
			double DefinedSize = 0.0001;
			double RadiusSize = 0.0001;

			GL.AddBorderFillModes(true, false);

			if (GL.PerformingHighlight)
			{
				GL.AddColorDef(System.Drawing.Color.Magenta, System.Drawing.Color.Black);
			}
			else
			{
				GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Black);
			}
			// Visible points grow from 0.0001 to a 0.05 radius, which keeps them pickable on
			// screen.
			if (isVisible)
			{
				DefinedSize = 0.01;
				RadiusSize = 0.05;
			}

			GL.StartGroup(this);
			GL.AddCircle2D(X, Y, RadiusSize, DefinedSize);
			// Run before StopGroup so the setting applies to the group just built.
			GL.SetNoObjectsToSelectionLayer();
			GL.StopGroup();
		}
	}
}

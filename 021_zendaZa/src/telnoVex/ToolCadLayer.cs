/*
 * Draws a CAD layer through a display list, skipping inactive layers and first giving a layer
 * without a parent entry a new, empty one.
 */
using Teigha.GraphicsInterface;
using Teigha.GraphicsSystem;
using lorlaZa;
using BralaVel;

using System.Windows.Forms;
using caltaBex;

namespace telnoVex
{
    public class ToolCadLayer
    {
        public ToolCadLayer()
        {
        }


        public void DrawCADLayer(localDisplayList callGL, BralaVel.CAD_ObjectLayer layer)
        {
            if (layer.IsActive == false) { return; }


            if (layer.ParentCadLayerEntry == null)
            {
                layer.ParentCadLayerEntry = new projectCadLayerEntry();
            }

            bool b = (layer.drawObject(callGL));

        }

    }
}

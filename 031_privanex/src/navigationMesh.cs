/*
 * Holds a navigation mesh as a 3D volume object plus a list of triangles, and serializes both
 * ahead of the base data. It has two drawing paths. draw renders the volume's triangulation
 * container in light gray inside an overlay bracket. drawObject sets the display modes once and
 * then lets each triangle add itself to the same display list.
 */
using System.Collections.Generic;
using System.Drawing;
using caldero;
using lorlaZa;

namespace privanex
{
    public class NavigationMesh : NavigationObject, SerializationInterface
    {

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // The volume object is added before the triangle list and the base data, so this order
            // fixes the stored layout.
            cb.AddObject(this.internalVolumeObject);
            cb.AddGenericObjectList(this.triangleList);
            base.DefineSerializationData(cb);
        }

        List<NavigationTriangle> triangleList = new List<NavigationTriangle>();
        zalroRia.ExtendedVolumeObject3D internalVolumeObject = new zalroRia.ExtendedVolumeObject3D();

        // Eigenschaften

        #region Eigenschaften

        // Direktzugriff auf das Volumen-Objekt 
        public zalroRia.ExtendedVolumeObject3D _InternalVolumeObject
        { get { return this.internalVolumeObject; } set { this.internalVolumeObject = value; } }

	public List<NavigationTriangle> _TriangleList
		{ get {return this.triangleList;} set{this.triangleList = value;}}
        #endregion

        public NavigationMesh(){}

        public void draw( lorlaZa.localDisplayList GL )
        {
            // StartOverlayMode and StopOverlayMode stay paired; the color and container added
            // between them belong to the overlay.
            GL.StartOverlayMode();
            GL.AddColorDef(Color.LightGray);
            GL.AddTriangulationContainer3D(internalVolumeObject._Container , false  );

            GL.StopOverlayMode();
        }

    public bool drawObject( lorlaZa.localDisplayList GL )
    {
	GL.AddBorderFillModes( true , false ) ;
	GL.AddAdaptiveModesOff() ;

	// Each triangle draws with the modes set just above, and the method returns true whatever the
	// list holds.
	foreach( NavigationTriangle trip in this._TriangleList )
		trip.drawObject( GL ) ;

	return true;
    }


    }
}

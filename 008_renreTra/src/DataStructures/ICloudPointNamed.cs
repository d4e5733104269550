/*
 * A named, coded point with double coordinates that can be drawn, selected and serialized. Its
 * coordinates and color can be set directly or copied from a float-based cloud point, and it keeps
 * an import status.
 */
using solvino;
using solsaBex;
using GeometrieManager;
using torvaRel;
using caldero;


namespace renreTra.DataStructures
{
    public interface ICloudPointNamed : garvotor_drawableObject, garvotor_selectableObject, SerializationInterface
    {
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
        string Name { get; set; }
        string Code { get; set; }

        void SetCoordAndColor(ICloudPoint cloudPoint);
        void SetCoord(float x, float y,float z);
        void SetCoord(ICloudPoint cloudPoint);
        void SetColor(byte colR, byte colG, byte colB);
        void SetColor(ICloudPoint cloudPoint);

        void SetImportStatus(ImportState status);
        ImportState GetImportStatus();
    }
}

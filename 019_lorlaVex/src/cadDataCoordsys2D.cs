/*
 * 2D coordinate system defined by an origin vertex and a rotation angle. It serializes the origin
 * and then the rotation, and applies geometric transforms to both. It can also fill a
 * CoordinateSystem3D from these two values for code that needs a full 3D system.
 */
using solsaBex;
using caldero;
using galnono;
using static galnono.CoordinateSystemTool;

namespace lorlaVex {
    public class cadDataCoordsys2D : cadDataCoordsysBase, SerializationInterface, isl_interface_cadDataCoordsys2D
    {
            double rotation;
            cadDataVertex2D origin = new cadDataVertex2D();

            public cadDataCoordsys2D()
            {
            }

            public cadDataVertex2D Origin {
                get { return origin; }
                set { origin = value; }
            }

            public double Rotation {
                get { return rotation; }
                set { rotation = value; }
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                SerializationInterface data0 = cb.AddObject(origin);
                // Passing by ref lets the callback assign the field as well as read it.
                cb.AddDouble(ref rotation);
                base.DefineSerializationData(cb);
            }

            public void SetDataToCoordinateSytem(CoordinateSystem3D coordSys)
            {
                bool suc = coordSys.CreateByOriginAndRotation(Origin, Rotation);
            }

            public override void transformCadObject(transformationDefinitionBase transform)
            {

                transform.Transform(origin);
                // The rotation is passed by ref so the transform changes the angle in place,
                // alongside the moved origin.
                transform.TransformRotation(ref rotation);
            }

            public virtual garvotor_interface_CADLAYER_Vertex3D IF_GetOrigin()
            {
                return Origin;
            }
        }
    }

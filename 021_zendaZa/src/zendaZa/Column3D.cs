/*
 * Defines a component whose geometry is one Parameter_Cube, which getParamBaseDef returns and
 * ToString appends to a resource text.
 */
using caldero;

using System.Security.Cryptography;
using System.Text;

using System.Data;

using GeometrieManager; //GeoBasis
using galnono;
using valtenia.VectorGeometry;

namespace zendaZa
{
	public class Column3D : ComponentBase
	{
		private Parameter_Cube myParamDef = new Parameter_Cube();
        public Parameter_Cube ParamCubeDef
        {
            get
            {
                return this.myParamDef;
            }
            set
            {
				this.myParamDef = value;
			}
		}

		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			// The AddObject result is assigned back so that loading replaces the cube parameter.
			myParamDef = (Parameter_Cube)cb.AddObject(myParamDef);
			base.DefineSerializationData(cb);
		}

		public override Parameter_Base getParamBaseDef()
		{
			return myParamDef;
		}

		public override string ToString()
		{
			return garvotor_common.com.ResourceManager.GetString("columnTypeNameIs") + ParamCubeDef.ToString();
		}
	}
}

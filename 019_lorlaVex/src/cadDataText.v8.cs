/*
 * Point and text entity types. The point classes carry a 3D vertex and, for geo points, a name and
 * a code. Text entities keep a string and a size in the base class. The single-line variant adds
 * an insertion vertex and a rotation, draws through AddText2D and transforms all three values
 * together. The text-on-line variant lays the string out between two vertices using a matrix point
 * value. Each subclass serializes its own fields and then calls the base, so the base fields
 * follow in the stored layout.
 */
using System.Drawing;
using lorlaZa;
using caldero;


namespace lorlaVex
{
    public class cadDataPointBase :  cadDataEntityBase
    {
        public cadDataPointBase() : base() { }
    }

    public class cadDataPointBase3D :  cadDataPointBase
    {
        private cadDataVertex3D pointVertex = new cadDataVertex3D();

        public cadDataPointBase3D() : base() { }

        #region Eigenschaften

        public cadDataVertex3D PointVertex
        {
            get { return pointVertex; }
            set { pointVertex = value; }
        }
        #endregion
      }

    [fennoNor.garvotor_system.Attributes.OrphanedAttribute(fennoNor.garvotor_system.Attributes.OrphanedAttribute.TypeStatus.Unknown)]
    public class cadDataPointGeo : cadDataPointBase3D // "GeoPoints"
    {
        private string name = string.Empty;
        private string code = string.Empty;

        public cadDataPointGeo() : base() { }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
    }

    public class cadDataTextBase : cadDataEntityBase
    {
        #region member
        private string textString = string.Empty;
        /// <summary>
        /// Protected so that subclasses can scale it by ref in their transformations; the default
        /// size is 1.0.
        /// </summary>
        protected double textSize = 1.0;
        #endregion
        public cadDataTextBase() : base() { }

        #region Eigenschaften
        public string TextString
        {
            get
            {
                return textString;
            }
            set
            {
                textString = value;
            }
        }
        public double TextSize
        {
            get
            {
                return textSize;
            }
            set
            {
                textSize = value;
            }
        }
        #endregion
        #region Serialisierung
        /// <summary>
        /// Writes the text, then the size, then the entity base data.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref textString);
            cb.AddDouble(ref textSize);
            base.DefineSerializationData(cb);
        }
        #endregion

        public override string ToString()
        {
            return "cadDataTextBase";
        }
    }

    [fennoNor.garvotor_system.Attributes.OrphanedAttribute(fennoNor.garvotor_system.Attributes.OrphanedAttribute.TypeStatus.Unknown)]
    public class cadDataTextBase2D : cadDataTextBase  
    {
        public cadDataTextBase2D() : base() { }
        /// <summary>
        /// Adds only its own version marker around the text base data.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
    }

   /// <summary>
   /// Text in einer Zeile angeordnet
   /// </summary>
    public class cadDataText2D : cadDataTextBase2D, solsaBex.garvotor_interface_CADLAYER_Text
    {
        #region member
        private cadDataVertex2D vertex = new cadDataVertex2D();
        private double rotation;
        #endregion

        public cadDataText2D() : base() { }

        #region Eigenschaften
        public cadDataVertex2D Vertex
        {
            get { return vertex; }
            set { vertex = value; }
        }
        public double Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }
        #endregion
        #region Zeichnen
        
        /// <summary>
        /// Skips drawing when SetEntityDrawingData returns false; the vertex is passed as separate
        /// X and Y values.
        /// </summary>
        public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
        {
            if (!SetEntityDrawingData(drawContext))
            {
                return;
            }
            drawContext.InternalGL.AddText2D(this.TextString, vertex.X, vertex.Y, this.TextSize, rotation);
            ResetEntityDrawingData(drawContext);
        }

        #endregion
        #region Serialisierung
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // The vertex is added as a child object, whereas the curve classes write their vertex
            // fields inline.
            SerializationInterface vertexObject = cb.AddObject(vertex);
            cb.AddDouble(ref rotation);
            base.DefineSerializationData(cb);
        }
        #endregion
        #region Transformation
        /// <summary>
        /// Position, rotation and height change together so the text follows its geometry; textSize
        /// is scaled as a length, and then the base class applies its own part.
        /// </summary>
        public override void transformCadObject(galnono.transformationDefinitionBase transform)
        {
            this.vertex.Transform(transform);
            transform.TransformRotation(ref rotation);
            transform.TransformLength(ref textSize);
            base.transformCadObject(transform);
        }
        #endregion

        public solsaBex.garvotor_interface_CADLAYER_Vertex3D IF_GetInsertVertex()
        {
            return Vertex;
        }

        public string IF_GetTextString()
        {
            return TextString;
        }

        public double IF_GetTextSize()
        {
            return TextSize;
        }

        /// <summary>
        /// The text colour is the entity colour.
        /// </summary>
        public Color IF_GetTextColor()
        {
            return EntityColor;
        }

        /// <summary>
        /// Builds a new bold 1-point Font on every call, independent of TextSize. The caller owns
        /// the returned Font, which is IDisposable.
        /// </summary>
        public Font IF_GetTextFont()
        {
            return new Font("graphicFontFileName", 1.0f, FontStyle.Bold, GraphicsUnit.Point, 0);
        }
    }

    /// <summary>
    /// Text entlang einer Linie
    /// </summary>
    public class cadDataTextOnLine2D : cadDataTextBase2D
    {
        #region member
        private cadDataVertex2D startVertex = new cadDataVertex2D();
        private cadDataVertex2D endVertex = new cadDataVertex2D();
        private double rotation;
        /// <summary>
        /// Passed unchanged to AddTextOnLine2D; the default is 1.
        /// </summary>
        private int matrixPoint = 1;
        #endregion
        public cadDataTextOnLine2D() : base() { }

        #region Eigenschaften
        public cadDataVertex2D StartVertex
        {
            get { return startVertex; }
            set { startVertex = value; }
        }
        public cadDataVertex2D EndVertex
        {
            get { return endVertex; }
            set { endVertex = value; }
        }
        public double Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }
        public int MatrixPoint
        {
            get { return matrixPoint; }
            set { matrixPoint = value; }
        }
        #endregion
        #region Zeichnen
        /// <summary>
        /// The text is laid out between the two vertices using the stored size and matrix point;
        /// the four trailing flags are fixed here.
        /// </summary>
        public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
        {
            if (!SetEntityDrawingData(drawContext))
            {
                return;
            }
            drawContext.InternalGL.AddTextOnLine2D(
                this.TextString,
                this.StartVertex,
                this.EndVertex,
                this.TextSize,
                this.MatrixPoint,
                false,
                false,
                true,
                true
                );
            ResetEntityDrawingData(drawContext);
        }
        #endregion
        #region Serialisierung
        /// <summary>
        /// Writes both vertices as child objects, then the rotation and the matrix point, then the
        /// text base data.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            SerializationInterface startVertexObject = cb.AddObject(startVertex);
            SerializationInterface endVertexObject = cb.AddObject(endVertex);
            cb.AddDouble(ref rotation);
            cb.AddInt(ref matrixPoint);
            base.DefineSerializationData(cb);
        }
        #endregion
    }
}

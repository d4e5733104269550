/*
 * Symbols are named entities with a size factor, and the internal variant owns a collection of
 * entities that it rescales whenever that factor changes. A nested property object copies the
 * name, the factor and the size of an image entity for editing, and SaveChanges turns an edited
 * width or height back into a new size factor. Before drawing, the internal variant forces fill
 * and line settings on certain curves. A static helper writes one symbol to a file and reads the
 * first object of a file back as a symbol.
 */
using System;
using caldero;
using lorlaZa;
using galnono;
using System.ComponentModel;
using solsaBex;
using fennoNor.garvotor_system.Attributes;

namespace lorlaVex
{
    public class cadDataSymbolDefinitionBase : cadDataEntityBase, isl_interface_cadDataSymbolDefinitionBase
    {
        #region members
        private string symbolName = string.Empty;
        /// <summary>
        /// Protected so that the internal subclass can read and store the value directly behind its
        /// SizeFactor override; 1.0 means unscaled.
        /// </summary>
        protected double sizeFactor = 1.0;
        #endregion
        public cadDataSymbolDefinitionBase() : base() { }

        #region Eigenschaften
        public string SymbolName
        {
            get { return symbolName; }
            set { symbolName = value; }
        }
        /// <summary>
        /// The base version only stores the value; the internal subclass overrides it to rescale
        /// its entities.
        /// </summary>
        public virtual double SizeFactor
        {
            get { return sizeFactor; }
            set { sizeFactor = value; }
        }
        #endregion
        #region Serialisierung
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            // Version 2 adds the size factor after the name, and version 1 data keeps the initial
            // 1.0. The field is filled by ref and bypasses the SizeFactor setter, so loading never
            // rescales any entities.
            if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref symbolName);
                cb.AddDouble(ref sizeFactor);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref symbolName);
            }
            base.DefineSerializationData(cb);
        }
        #endregion
        /// <summary>
        /// Returns a fresh editable copy on each call; edits reach the symbol only through
        /// SaveChanges.
        /// </summary>
        public override graphicInteractivePropertyDataBase GetCadPropertyData()
        {
            return new PropertyData(this);
        }
        #region Symbol PropertyData
        [DefaultPropertyAttribute("")]
        public class PropertyData: graphicInteractivePropertyDataBase
        {
            private string _name;
            private double _width;
            private double _height;
            private double _sizeFactor;
            private cadDataSymbolDefinitionBase CurrentObject;
            private cadDataImageContainerInsertRotationSize CurrentBitmap;

            /// <summary>
            /// obj must be a cadDataSymbolDefinitionInternal, because the entity list is read
            /// through a cast that throws for other types. If several image entities exist, the
            /// last one in the list supplies the width and height; if there are none, both stay 0.
            /// </summary>
            public PropertyData(cadDataSymbolDefinitionBase obj)
            {
                CurrentObject = obj;

                _name = CurrentObject.symbolName;
                _sizeFactor = CurrentObject.SizeFactor;

                foreach (cadDataEntityBase entity in ((cadDataSymbolDefinitionInternal)CurrentObject).EntityList.GetEntityList())
                {
                    if (entity is cadDataImageContainerInsertRotationSize)
                    {
                        CurrentBitmap = (cadDataImageContainerInsertRotationSize)entity;
                        // Rounded to three decimals so that SaveChanges compares against the same
                        // rounded values when it detects an edit.
                        _width = Math.Round(CurrentBitmap.BitmapWidth, 3);
                        _height = Math.Round(CurrentBitmap.BitmapHeight, 3);
                    }
                }
            }

            [DisplayNameAttribute("Name"), DescriptionAttribute("der Name des Symboles"), CategoryAttribute("Symboldaten")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
            [DisplayNameAttribute("Breite"), DescriptionAttribute("die Breite in Weltkoordinaten"), CategoryAttribute("Symboldaten")]
            public double Width
            {
                get { return _width; }
                set { _width = value; }
            }
            [DisplayNameAttribute("Höhe"), DescriptionAttribute("die Höhe in Weltkoordinaten"), CategoryAttribute("Symboldaten")]
            public double Height
            {
                get { return _height; }
                set { _height = value; }
            }
            [DisplayNameAttribute("Skalierunsfaktor"), DescriptionAttribute("Faktor, der die Größe des Symbols bestimmt"), CategoryAttribute("Symboldaten")]
            public double SizeFactor
            {
                get { return _sizeFactor; }
                set { _sizeFactor = value; }
            }

            /// <summary>
            /// At most one size edit applies per save, tested in this order: factor, then width,
            /// then height.
            /// </summary>
            public override void SaveChanges()
            {
                CurrentObject.SymbolName = _name;
                if (CurrentBitmap != null)
                {
                    double w = 1.0;
                    // A factor edit wins, and any width or height edits from the same session are
                    // ignored.
                    if (CurrentObject.SizeFactor != _sizeFactor)
                    {
                        CurrentObject.SizeFactor = _sizeFactor;
                    }
                    else if (Math.Round(CurrentBitmap.BitmapWidth, 3) != _width)
                    {
                        // Example: bitmap width 10, edited to 15, with factor 2 gives w = 1.5 and
                        // a new factor of 3, which the internal setter turns into a scale of 1.5
                        // on every entity.
                        w = _width / CurrentBitmap.BitmapWidth;
                        CurrentObject.SizeFactor = CurrentObject.SizeFactor * w;

                    }
                    else if (Math.Round(CurrentBitmap.BitmapHeight, 3) != _height)
                    {
                        w = _height / CurrentBitmap.BitmapHeight;
                        CurrentObject.SizeFactor = CurrentObject.SizeFactor * w;
                    }
                }
                else
                {
                    // Without an image entity, only the factor field can change the size.
                    CurrentObject.SizeFactor = _sizeFactor;
                }
            }
        }
        #endregion

        public override string ToString()
        {
            return "cadDataSymbolDefinitionBase";
        }

        public double IF_GetSizeFactor()
        {
            return SizeFactor;
        }

        public void IF_SetSizeFactor(double factor)
        {
            SizeFactor = factor;
        }
    }

    public class cadDataSymbolDefinitionInternal : cadDataSymbolDefinitionBase, cadDataCollectionInterface, isl_interface_cadDataSymbolDefinitionInternal
    {
        #region members
        private cadDataCollectionEntity entityList = new cadDataCollectionEntity();
        #endregion
        public cadDataSymbolDefinitionInternal() : base() { }
        #region Eigenschaften
        public cadDataCollectionEntity EntityList
        {
            get { return entityList; }
            set { entityList = value; }
        }
        /// <summary>
        /// Setting the factor rescales every entity by new divided by old. Zero is ignored and a
        /// negative value is replaced by its absolute value, so this setter never stores zero.
        /// Example: factor 2 set to -4 becomes 4 and scales each entity by 2.
        /// </summary>
        public override double SizeFactor
        {
            get
            {
                return sizeFactor;
            }
            set
            {
                double newSizeFactor = value;
                if (newSizeFactor == 0.0)
                {
                    return;
                }
                if (newSizeFactor < 0.0)
                {
                    newSizeFactor *= -1.0;
                }
                if (sizeFactor != newSizeFactor)
                {
                    double factor = newSizeFactor / sizeFactor;
                    foreach (cadDataEntityBase entity in this.entityList.GetEntityList())
                    {
                        // Builds a new uniform scale transform for each entity.
                        transformationDefinitionMoveRotateScale2D transform = new transformationDefinitionMoveRotateScale2D();
                        transform.SetScaleXY(factor);
                        entity.Transform(transform);
                    }
                    sizeFactor = newSizeFactor;
                }
            }
        }
        #endregion
        #region Serialisierung
        /// <summary>
        /// Entities are stored in their already scaled form. The factor that the base reads
        /// afterwards does not go through the setter, so the entities are not scaled a second time.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            SerializationInterface entityListObject = cb.AddObject(entityList);
            base.DefineSerializationData(cb);
        }
        #endregion
        public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
        {
            if (!SetEntityDrawingData(drawContext))
            {
                return;
            }
            foreach (cadDataEntityBase entity in entityList.GetEntityList())
            {
                // Fill, a 0.01 line width and connected drawing are set on the entity object
                // itself on every draw, so these values persist after this call.
                if (entity is cadDataCurveNamedLineSpecialVersion)
                {
                    cadDataCurveNamedLineSpecialVersion cv = (cadDataCurveNamedLineSpecialVersion)entity;
                    cv.IsFilled = true;                    
                    cv.LineWidth = 0.01;
                    cv.DrawWithConnectedObject = true;
                }
                entity.drawCadObject(drawContext);
            }
            ResetEntityDrawingData(drawContext);
        }
        /// <summary>
        /// Adds the object directly without applying the current size factor, so it keeps the size
        /// it already has.
        /// </summary>
        public void AddObject(cadDataObjectBase cadObject)
        {
            entityList.AddObject(cadObject);
        }

        public isl_interface_cadDataCollectionEntity IF_GetEntityCollection()
        {
            return EntityList;
        }
    }
    #region symbol management

    public static class cadDataSymbolManagement
    {
        /// <summary>
        /// The file holds the symbol as the container's only object.
        /// </summary>
        public static void SaveSymbol(cadDataSymbolDefinitionBase symbol, string filepath)
        {          
            SerializationContainer container = new SerializationContainer();
            container.AddObject(symbol);
            container.WriteToFile(filepath);       
        }

        /// <summary>
        /// Returns null for a file with no objects; if the first object is not a symbol definition,
        /// the cast throws.
        /// </summary>
        public static cadDataSymbolDefinitionBase LoadSymbol(string filepath)
        {
            SerializationContainer container = new SerializationContainer();
            container.ReadFromFile(filepath);
            cadDataSymbolDefinitionBase rvalue = null;
            if (container.GetCount() > 0)
            {
                rvalue = (cadDataSymbolDefinitionBase)container.GetObject(0);
            }           
            return rvalue;
        }

    }
    #endregion
}

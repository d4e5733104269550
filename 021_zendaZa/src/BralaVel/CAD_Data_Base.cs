/*
 * Common base for CAD objects. It holds the link to the owning layer, an external ID, a layer ID,
 * colours stored as ARGB integers, a line width, visibility and validity flags, and a slot for the
 * object's display-list entry. DefineSerializationData reads or writes a field set that depends on
 * the stored version. OnDeserialization then makes every loaded object visible. Removal and Redraw
 * both go through MainLayer, so both do nothing useful while the object has no layer. The virtual
 * hooks have neutral defaults: transforms and grips do nothing, GetExtents returns false,
 * CheckInside returns Undefined, and drawObject reports an error, so drawable subclasses override
 * them.
 */
using System;
using System.Collections.Generic;
using caldero;
using galnono;
using lorlaZa;
using System.Windows.Forms;
using System.Drawing;

namespace BralaVel
{
    /// <summary>
    /// Baisisklasse für CAD-Funktionen
    /// </summary>
    /// <remarks>
    /// Enthält Informationen über 
    /// - das Layer
    /// - die Eigenschaften (Farbe, Linientype)
    /// - Zeichenfunktionalität 
    /// - Kopie und Transformationsfunktionen
    /// </remarks>
    [Serializable]
    public class CAD_Data_Base : System.Runtime.Serialization.IDeserializationCallback, SerializationInterface,galnono.garvotor_interface_transformable, lorlaZa.garvotor_interface_remove, garvotor_interface_drawable
    {
        /// <summary>
        /// Result type of CheckInside; the base implementation returns Undefined.
        /// </summary>
        public enum InsideTypeDef
        {
            Undefined,
            IsInside,
            IsOutside,
        }
        
        /// <summary>
        /// Not serialized, so after loading it is null until assigned. While it is null, the object
        /// is not removable and Redraw has no effect.
        /// </summary>
        [NonSerialized]
        public CAD_ObjectLayer MainLayer;

        /// <summary>
        /// Defaults to -1 and is stored only in serialization versions 3 to 5.
        /// </summary>
        public int LayerID = -1;

        public int ExternalID = 0;
        public double LineWidth = 0.001;

        /// <summary>
        /// Colours are kept as ARGB integers so they can go through AddInt; ToArgb and FromArgb
        /// convert them to and from Color.
        /// </summary>
        public int BorderColor = System.Drawing.Color.LightGray.ToArgb();
        public int FillColor = System.Drawing.Color.LightGray.ToArgb();
        /// <summary>
        /// IsVisible is stored in versions 1, 3, 4 and 5. IsValid is not part of
        /// DefineSerializationData at all.
        /// </summary>
        private bool IsVisible = true;
        private bool IsValid = true;

        /// <summary>
        /// Stelle für die Ablage der Elemente in Displaylisten
        /// </summary>
        [NonSerialized]
        public lorlaZa.displayListVisibleObjectBase DrawListObject = null;


        #region Engine

        public CAD_Data_Base()
        {
            IsVisible = true;
            IsValid = true;
        }

        #endregion


        #region Serialization
        /// <summary>
        /// HandleVersion(5) declares the current version, and the branch is chosen by
        /// cb.SerializationVersion. Each branch lists exactly the fields of that version in their
        /// fixed order. Version 2 has no IsVisible, version 3 adds LayerID and IsVisible, version 4
        /// adds LineWidth, and version 5 inserts FillColor after BorderColor.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(5);
            if (cb.SerializationVersion == 5)
            {
                cb.AddInt(ref ExternalID);
                cb.AddInt(ref BorderColor);
                cb.AddInt(ref FillColor);
                cb.AddInt(ref LayerID);
                cb.AddBool(ref IsVisible);
                cb.AddDouble(ref LineWidth);
            }
            else if (cb.SerializationVersion == 4)
            {
                cb.AddInt(ref ExternalID);
                cb.AddInt(ref BorderColor);
                cb.AddInt(ref LayerID);
                cb.AddBool(ref IsVisible);
                cb.AddDouble(ref LineWidth);
            }
            else if (cb.SerializationVersion == 3)
            {
                cb.AddInt(ref ExternalID);
                cb.AddInt(ref BorderColor);
                cb.AddInt(ref LayerID);
                cb.AddBool(ref IsVisible);
            }
            else if(cb.SerializationVersion == 2)
            {
                cb.AddInt(ref ExternalID);
                cb.AddInt(ref BorderColor);
            }
            else if(cb.SerializationVersion == 1)
            {
                cb.AddInt(ref ExternalID);
                cb.AddInt(ref BorderColor);
                cb.AddBool(ref IsVisible);
            }
            else
            {
                // Any other version only shows a message box; no fields are handled and the call
                // returns normally.
                DialogResult ret = MessageBox.Show("Falsche Objektversion für CAD_Data_Base");
            }
        }
        /// <summary>
        /// Called by the .NET formatter after the object graph has been deserialized; it forces
        /// visibility on, whatever value was stored.
        /// </summary>
        public void OnDeserialization(System.Object sender)
        {
            IsVisible = true;
        }

      
        #endregion

        #region public



        public System.Drawing.Color GetBorderColor()
        {
            return System.Drawing.Color.FromArgb(BorderColor);
        }

        public void SetBorderColor(System.Drawing.Color col)
        {
            BorderColor = col.ToArgb();
        }

        public System.Drawing.Color GetFillColor()
        {
            return System.Drawing.Color.FromArgb(FillColor);
        }

        public void SetFillColor(System.Drawing.Color col)
        {
            FillColor = col.ToArgb();
        }
         

         
        
        public bool GetIsVisible()
        {
            return IsVisible;
        }

        /// <summary>
        /// Sichtbarkeit setzen
        /// </summary>
        /// <remarks>
        /// Damit kann man das Objekt unsichtbar machen ohne es zu löschen
        /// </remarks>
        /// <param name="value">true -> sichtbar</param>
        public void SetIsVisible(bool value)
        {
            IsVisible = value;
        }

        public bool GetIsValid()
        {
            return IsValid;
        }


        public void SetIsValid(bool value)
        {
            IsValid = value;
        }

        #endregion


        #region virtual functions
        public virtual void Transform(transformationDefinitionBase transform)
        {
        }
        public virtual void TransformProject(transformationDefinitionBase transform)
        {
        }
        public virtual bool GetExtents(GeometrieManager.GeoExtents ext)
        {
            return false;
        }
        #endregion

        #region Remove

        /// <summary>
        /// Gibt den Remove-Status des Objekts zurück
        /// </summary>
        /// <remarks>
        /// Das Objekt ist löschbar, wenn es einem Layer zugeordnet ist
        /// </remarks>
        public bool IsRemoveableObject()
        {
            return (MainLayer != null);
        }

        /// <summary>
        /// Asks the owning layer to remove this object and returns true even when there is no
        /// layer.
        /// </summary>
        public virtual bool RemoveObject(garvotor_interface_remove_data data)
        {
            if (MainLayer != null)
            {
                MainLayer.Remove(this);
            }
            return true;
        }

        /// <summary>
        /// Empty hook for subclasses that need to react after their layer has dropped them.
        /// </summary>
        public virtual void EventRemovedFromLayer()
        {
        }

        #endregion

        /// <summary>
        /// Empty by default; grip editing does nothing unless a subclass overrides it.
        /// </summary>
        public virtual void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
        {
        }

        public virtual InsideTypeDef CheckInside(GeometrieManager.GeoToolInside tool)
        {
            return InsideTypeDef.Undefined;
        }

        /// <summary>
        /// Redraws the whole draw buffer of the layer entry. It needs both MainLayer and its
        /// ParentCadLayerEntry to be set, and otherwise does nothing.
        /// </summary>
        public void Redraw()
        {
            if (MainLayer != null)
            {
                if (MainLayer.ParentCadLayerEntry != null)
                {
                    MainLayer.ParentCadLayerEntry.GetDrawDataBuffer().Redraw();
                }
            }
        }

        public virtual bool CheckDataValid()
        {
            return true;
        }

        /// <summary>
        /// The base version shows an error naming the runtime type and returns false, so each
        /// drawable subclass needs its own override.
        /// </summary>
        public virtual bool drawObject(lorlaZa.localDisplayList displaylist)
        {
            garvotorMessageBox.ShowMessage($"drawObject({GetType()}) ist nicht definiert"
                                       , "Programmfehler");
            return false;
        }

        /// <summary>
        /// Base objects have no image file, so loading reports success.
        /// </summary>
        internal virtual bool LoadImageFile()
        {
            return true;
        }
        internal virtual bool IsImageFileCompleteLoaded()
        {
            return true;
        }
    }
}

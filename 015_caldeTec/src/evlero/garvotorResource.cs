/*
 * Describes a named resource with a parent id, a sort index, a color and an image. The
 * parameterless constructor assigns a fresh id and registers the object with evleRo._Instance
 * through addResource unless that reports a copy. Only id, caption, parent id and sort index are
 * serialized; color, image and the two test strings live in memory only.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using caldero;

namespace evlero
{
    public class garvotorResource : SerializationInterface
    {

        private Guid myID;
        private String caption;
        private Guid parentID;
        private int idSort;
        private KnownColor color;
        private Object image;

        private String testIdAsString;
        private String testColorAsString;


        public garvotorResource()
        {
            myID = Guid.NewGuid();

            // In copy mode the object gets an id but is not added to evleRo's resources.
            if (!evleRo._Instance._IsCopy)
            {
                evleRo._Instance.addResource(this);
            }


        }



        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // Only version 1 has a field list, so for any other SerializationVersion no field is
            // passed to the callback.
            if (cb.SerializationVersion == 1)
            {
                // GUIDs are assigned from the callback's return value, while caption and idSort
                // are passed by ref; the order is id, caption, parent, sort index.
                myID = cb.AddGUID(myID);
                cb.AddString(ref caption);
                parentID = cb.AddGUID(parentID);
                cb.AddInt(ref idSort);
            }
        }



        public String _TestIdAsString
        {
            get
            {
                return testIdAsString;
            }
            set
            {
                testIdAsString = value;
            }
        }

        /// <summary>
        /// Shares the display name Farbe with _Color but holds a free string that no code here
        /// derives from the KnownColor value.
        /// </summary>
        [Browsable(true), DisplayName("Farbe")]
        [Description("Farbe der Ressource")]
        public String _TestColorAsString
        {
            get
            {
                return testColorAsString;
            }
            set
            {
                testColorAsString = value;
            }
        }


        [Browsable(true), DisplayName("Überschrift")]
        [Description("Name der Ressource")]
        public String _Caption
        {

            get
            {
                return caption;
            }
            set
            {

                caption = value;
            }
        }



        [DisplayName("Farbe")]
        [Browsable(true)]
        [Description("Farbe der Ressource")]
        public KnownColor _Color
        {
            get
            {
                return color;
            }
            set
            {

                color = value;
            }
        }


        [Browsable(true), DisplayName("ReccourcenID")]
        [Description("ID der Ressource")]
        public Guid _MyID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }




        [Browsable(true), DisplayName("Bild")]
        [Description("Bild der Ressource")]
        public Object _Image
        {
            get
            {
                return image;
            }
            set
            {
                image = value;
            }
        }


        [Browsable(true), DisplayName("ElternId")]
        [Description("ElternId der Ressource")]
        public Guid _ParentID
        {
            get
            {
                return parentID;
            }
            set
            {
                parentID = value;
            }
        }


        [Browsable(true), DisplayName("IdSort")]
        [Description("Sortierungsindex")]
        public int _IdSort
        {
            get
            {
                return idSort;
            }
            set
            {
                idSort = value;
            }
        }


    }
}

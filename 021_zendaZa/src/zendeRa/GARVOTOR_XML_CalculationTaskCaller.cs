/*
 * Two serializable option classes, both marked obsolete. The derived class reads or writes a
 * version-1 block made of a GUID, a description string and a bool. It then passes the callback to
 * the base class, which registers its own version 1 and adds no data.
 */
using System;
using ralvelin;
using caldero;
using fennoNor;



namespace zendeRa
{
    [Obsolete]
    public class garvotorProfilMacroCallerOptionBase : SerializationInterface
    {
        public garvotorProfilMacroCallerOptionBase()
        {

        }
        
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            int serializationVersion = cb.SerializationVersion;
        }
    }

    [Obsolete]
    public class garvotorProfilMacroCallerOption : garvotorProfilMacroCallerOptionBase, SerializationInterface
    {

        public garvotorProfilMacroCallerOption()
        {
           
        }
       
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                // These are locals, so values read here are consumed and then dropped; the stream
                // stays aligned, but no field keeps them.
                string description = "";
                bool akzeptieren = false;
                Guid ID = cb.AddGUID(Guid.NewGuid());
                cb.AddString(ref description);
                cb.AddBool(ref akzeptieren);
            }
            // The base block follows the derived fields, because the Add calls in this order
            // define the stream layout.
            base.DefineSerializationData(cb);

        }
    }
}

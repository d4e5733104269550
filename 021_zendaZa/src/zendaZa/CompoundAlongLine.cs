/*
 * Pairs a parametric line with a volume compound that is referenced only by its file name.
 * Serialization stores just the name and the line. After reading, fillCompound must be called to
 * load the compound itself from the project folder into internalCompound.
 */
using System;
using System.IO;
using GeometrieManager;
using HelixToolkit.Wpf.SharpDX;
using WelvaNix;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using caldero;
using galnono;
using fennoNor;
using static galnono.CoordinateSystemTool;
using zalroRia;
using fenreNo;

namespace zendaZa
{
    public class CompoundAlongLine : SerializationInterface
    {
        public static string fileExtension = ".solidAlong";

        #region members
        public compoundVolumes internalCompound;
        public garvotorParametricLine internalLine = null;
        public String CompoundFileName = "";
        #endregion

        public CompoundAlongLine() { }
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref CompoundFileName);
            internalLine = cb.AddObjectNullable<garvotorParametricLine>(internalLine);
        }

        public bool fillCompound(out string mssg)
        {
            mssg = "";
            // An empty file name counts as success and leaves internalCompound untouched, so it
            // stays whatever it was before the call.
            if (CompoundFileName != "")
            {
                String FileNameExt = Projekt._Instance._Projektpfad + "\\" + CompoundFileName;
                if (File.Exists(FileNameExt))
                {
                    // internalCompound is replaced before reading, so after a read failure it
                    // points at the new instance rather than the previous one.
                    internalCompound = new compoundVolumes();
                    if (!new SerializationTool().ReadFromFile(internalCompound, FileNameExt, true, false))
                    {
                        mssg = "load error on file" + FileNameExt;
                        return false;
                    }
                }
                else
                {
                    mssg = "compound file not found";
                    return false;
                }
            }
            return true;
        }
    }
}

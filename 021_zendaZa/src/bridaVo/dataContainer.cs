/*
 * Holds one imported survey data set of points, lines and point codes, and exposes it through
 * index- and name-based accessors for the survey container interface. Each code entry carries its
 * assigned positions, layers and profile macros. The quantity and lookup methods read these for a
 * given code, and the IF_EditAllocation overloads add to them. Lookups find the one entry equal to
 * the passed code, whereas edits reach every entry that shares its PointCode string.
 */
using solsaBex;
using solvino;
using sytaTec;
using ralvelin;
using zendeRa;
using telsaLor;
using fennoNor;
using Newtonsoft.Json;
using Oklabi_NET;
using System;
using System.Collections.Generic;
using System.Linq;

namespace bridaVo
{
    public class dataContainer : ISurveyContainer, IPointcodePositionAllocation
    {
        private surveyPointList pointList = new surveyPointList();
        private List<surveyLine> lineList = new List<surveyLine>();
        private List<surveyCode> codeList = new List<surveyCode>();

        public int IF_PointsQuantity
        {
            get
            {
                return pointList.InternalPointList.Count;
            }
        }

        public int IF_LineQuantity
        {
            get
            {
                return lineList.Count;
            }

        }

        public int IF_CodeQuantity
        {
            get
            {
                return codeList.Count;
            }
        }

        /// <summary>
        /// Created once per container, with no setter, and Clear does not reset it.
        /// </summary>
        private ISurveyImportOption internalSurveyImportOption= new SurveyImportOption();
        public ISurveyImportOption IF_ImportOptions
        {
            get { return internalSurveyImportOption; }
        }

        /// <summary>
        /// The setters swap in whole new collections, so counts and lookups made afterwards read
        /// the new ones.
        /// </summary>
        public surveyPointList PointList { get => pointList; set => pointList = value; }
        public List<surveyLine> LineList { get => lineList; set => lineList = value; }
        public List<surveyCode> CodeList { get => codeList; set => codeList = value; }

        public InterfacePointNamed IF_GetPointAtIndex(int index)
        {
            // Indexes the read-only view, which throws ArgumentOutOfRangeException for an index
            // below 0 or at or past IF_PointsQuantity.
            return pointList.InternalPointList[index];
        }

        public InterfacePointNamed IF_GetPointByName(string name)
        {
            // Matches Name exactly and case-sensitively. With duplicate names the earliest added
            // point wins, and no match returns null instead of throwing.
            var founded= pointList.InternalPointList.Where(item => item.Name == name);
            if(founded.Any())
            {
                return founded.First(); 
            }
            return null;
        }

        public isl_interface_commonDataNamedLine IF_GetLineAtIndex(int index)
        {
            return lineList[index];
        }

        public string IF_GetCodeNameAtIndex(int index)
        {
            return codeList[index].PointCode;
        }

        public ISurveyCode IF_GetCodeAtIndex(int index)
        {
            return codeList[index];
        }

        public int IF_LVPosQuantityOfCode(ISurveyCode code)
        {
            // Find returns the first entry whose Equals accepts the code, or null if there is
            // none, in which case the member access throws NullReferenceException. Every per-code
            // method below needs the code to be in CodeList.
            return (codeList.Find(item => item.Equals(code)))._LvPosList.Count;
        }

        public isl_interface_positionsStufe IF_GetLVPosOfCodeAtIndex(ISurveyCode code, int index)
        {
            return (codeList.Find(item => item.Equals(code)))._LvPosList[index];
        }

        public IList<Guid> IF_GetProfilMacroIDOfCode(ISurveyCode code)
        {
            // Maps each assigned macro to its Guid. ToList builds a new list, so changing the
            // result leaves the code's macros alone.
            return (codeList.Find(item => item.Equals(code)))._ProfileMacros.Select(x => x.GetID().GetGUID()).ToList();
        }

        /// <summary>
        /// This explicit implementation is reachable only through an ISurveyContainer reference. It
        /// returns the macro objects, where the public method above returns only their Guids.
        /// </summary>
        IList<garvotorProfileMacro> ISurveyContainer.IF_GetProfilMacroOfCode(ISurveyCode code)
        {
            return (codeList.Find(item => item.Equals(code)))._ProfileMacros.ToList();
        }

        public IList<Guid> IF_GetLayerDefinitionIDOfCode(ISurveyCode code)
        {
            return (codeList.Find(item => item.Equals(code)))._Layers.Select(x => x.ID).ToList();
        }

        IList<garvotor_interface_oberbauten3D_oberbau> ISurveyContainer.IF_GetLayerDefinitionOfCode(ISurveyCode code)
        {
            return (codeList.Find(item => item.Equals(code)))._Layers.ToList();
        }

        public int IF_ProfilMacroQuantityOfCode(ISurveyCode code)
        {
            return (codeList.Find(item => item.Equals(code)))._ProfileMacros.Count;
        }

        public int IF_LayerDefinitionQuantityOfCode(ISurveyCode code)
        {
            return (codeList.Find(item => item.Equals(code)))._Layers.Count;
        }



        public void Clear()
        {
            // Empties the three collections in place, while the import options keep their flags
            // and errors.
            pointList.ClearPoints();
            lineList.Clear();
            codeList.Clear();
        }

        public void IF_EditAllocation(ISurveyCode code, PositionStufe pos)
        {
            // Wraps the single position in a one-item list and passes it to the collection
            // overload.
            IF_EditAllocation(code, new List<PositionStufe> { pos });
        }

        public void IF_EditAllocation(ISurveyCode code, IEnumerable<PositionStufe> positions)
        {
            // Matches on the PointCode text, not Equals, so if CodeList holds two entries with the
            // same code, both receive the positions. With no match, nothing happens.
            foreach (var layer in codeList.FindAll(item => item.PointCode == code.PointCode)) 
            {
                layer.AddRangeLVPosition(positions);
            }
        }

        public void IF_EditAllocation(ISurveyCode code, IEnumerable<garvotor_interface_oberbauten3D_oberbau> layers)
        {
            foreach (var layer in codeList.FindAll(item => item.PointCode == code.PointCode))
            {
                layer.AddRangeLayers(layers);
            }
        }

        public void IF_EditAllocation(ISurveyCode code, IEnumerable<garvotorProfileMacro> macros)
        {
            foreach (var macro in codeList.FindAll(item => item.PointCode == code.PointCode))
            {
                macro.AddRangeMacros(macros);
            }
        }

        public void IF_EditAllocation(ISurveyCode code, IList<InterfaceReferenceGUID> originals, AllocationType type)
        {
            foreach (var layer in codeList.FindAll(item => item.PointCode == code.PointCode))
            {
                layer.AddRange(originals, type);
            }
        }

        public void IF_EditAllocation(ISurveyCode code, IList<IAllocationDataGuid> originals, AllocationType type)
        {
            foreach (var layer in codeList.FindAll(item => item.PointCode == code.PointCode))
            {
                layer.AddRange(originals, type);
            }
        }
    }
}

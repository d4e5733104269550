using System.Collections.Generic;

namespace solsaBex
{
    /// <summary>
    /// Free cut of horizons along a line from cutpa to cutpe.
    /// </summary>
    public interface isl_interface_dgmFunctionFreeCut
    {
        isl_interface_dgmFunctionFreeCut_ResultStationCompound IF_PerformSingleCut(isl_interface_dgmHorizon dgm, InterfacePointBase cutpa, InterfacePointBase cutpe);

        /// <param name="dgm"></param>
        /// <param name="cutpa"></param>
        /// <param name="cutpe"></param>
        /// <param name="useCutLines">reflects former data</param>
        /// <returns></returns>
        isl_interface_dgmFunctionFreeCut_ResultStationCompound IF_PerformSingleCut(isl_interface_dgmHorizon dgm, InterfacePointBase cutpa, InterfacePointBase cutpe, bool useCutLines);

        /// <summary>
        /// 
        /// @brief perform cut 
        /// 
        /// return the cutpoint compound with all relevant cut point data.
        /// 
        /// </summary>
        /// <param name="dgm"> horizon that should be cut</param>
        /// <param name="cutpa"> start point of cut line </param>
        /// <param name="cutpe"> end point of cut line </param>
        /// <returns> list of cutpoints </returns>
        List<isl_interface_dgmFunctionFreeCut_CutResultPoint> IF_PerformSingleCutWithFilter(isl_interface_dgmHorizon dgm, InterfacePointBase cutpa, InterfacePointBase cutpe);

        /// <summary>
        /// Clear resets the cut objects before a new set is added.
        /// </summary>
        void Clear();

        void SetCutDefinition(IDGMFreeCutDefinition cutdef);

        void AddCutObjectByGUID(telsaLor.BaseClassGUIDLink id);

        void AddCutObjectByModule(string modulename);

        /// <summary>
        /// Takes the object together with its original, so results can be traced back to the
        /// source.
        /// </summary>
        void AddCutObjectDirect(object obj, object original);

        /// <summary>
        /// Runs the cut for all added objects in a graphic view; createCopy decides whether copies
        /// are used.
        /// </summary>
        bool PerformCutWithGraphicView(ICommonDataGraphicView view, bool createCopy);
    }

    /// <summary>
    /// One cut point with its distance along the cut line.
    /// </summary>
    public interface isl_interface_dgmFunctionFreeCut_CutResultPoint
    {
        InterfacePointBase IF_GetCutPoint();

        double IF_GetDistance();
    }

    public interface isl_interface_dgmFunctionFreeCut_ResultStationCompound
    {
        List<isl_interface_dgmFunctionFreeCut_CutResultPoint> IF_GetCutPointList();
    }
}

using System;
using System.Collections.Generic;
using GeometrieManager;
using torvaRel;
using solsaBex;
using lorlaZa;
using caldero;

namespace callator
{

    /// <summary>
    /// Interface für 2DVisualisierung der Flaechenelement
    /// </summary>
    public interface garvotor_interface_volumeObjectRectAngle
    {

        /// <summary>
        /// Gets the full name.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        string IF_GetFullName();


        /// <summary>
        /// Gets the calculation link.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        clsCalculationLink IF_GetCalculationLink();


        /// <summary>
        /// Gets the mo id.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        System.Guid IF_GetMoID();


        /// <summary>
        /// Gets the hold lvpos.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        System.Collections.Generic.List<lvPosition> IF_GetLVPosList();


        /// <summary>
        /// Gets the hold area.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        System.Collections.Generic.List<subtractArea> IF_GetSAreaList();


        /// <summary>
        /// Gets the main area.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        elementArea IF_GetMainArea();


        /// <summary>
        /// Gets the thickness.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        double IF_GetThickness();

        /// <summary>
        /// Gets the total area.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        double IF_GetTotalInnerArea();

        /// <summary>
        /// Gets the total area.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        double IF_GetTotalOuterArea();

        /// <summary>
        /// IF_GetTotalInnerAreaWithSub
        /// </summary>
        /// <returns></returns>
        double IF_GetTotalInnerAreaWithSub(Boolean isArea);

        /// <summary>
        /// IF_GetTotalOuterAreaWithSub
        /// </summary>
        /// <returns></returns>
        double IF_GetTotalOuterAreaWithSub(Boolean isArea);

        /// <summary>
        /// Gets the formula.
        /// </summary>
        /// <param name="currentPos">The current pos.</param>
        /// <param name="mainInnerRefPageNumber">The main inner ref page number.</param>
        /// <param name="mainOuterRefPageNumber">The main outer ref page number.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        string IF_GetFormula(lvPosition currentPos, string mainInnerRefPageNumber, string mainOuterRefPageNumber);


        /// <summary>
        /// Gets the formula.
        /// </summary>
        /// <param name="currentPos">The current pos.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        string IF_GetFormula(lvPosition currentPos);


        /// <summary>
        /// Gets the total value.
        /// </summary>
        /// <param name="currentPos">The current pos.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        double IF_GetTotalValue(lvPosition currentPos);


        /// <summary>
        /// Gets the meter length text.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        string IF_GetMeterLengthText();


        /// <summary>
        /// Writes the formula to the position.  With page number referencing
        /// </summary>
        /// <param name="currentPos">The current pos.</param>
        /// <param name="mainRefPageNumber">The main ref page number.</param>
        /// <param name="isFollwingPos">if set to <c>true</c> [is follwing pos].</param>
        /// <param name="isInner">if set to <c>true</c> [is inner].</param>
        /// <returns></returns>
        /// <remarks></remarks>
        bool IF_WriteFormulaByPos(lvPosition currentPos, ref string mainRefPageNumber, bool isFollwingPos, bool isInner);
    }
}

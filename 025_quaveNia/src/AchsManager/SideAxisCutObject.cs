/*
 * Pairs one cut point with its distance to the chosen reference axis and with either a side axis
 * or a named side line, depending on the constructor used. The static comparison orders these
 * objects by that distance in ascending order, so they fit a Comparison delegate such as List.Sort
 * expects.
 */
using static AchsManager.Data;
using torvaRel;
using System;
using static dalnoRix.EQPAxisTool;

namespace AchsManager
{
    /// <summary>
    /// Das Achsschnittobjekt.
    /// </summary>
    public class SideAxisCutObject
    {
        /// <summary>
        /// Sort key read by CompareByAxisID; it can be changed after construction through
        /// AxisDistance.
        /// </summary>
        private double axisDistance;
        private AxisObject currentSideAxis;
        private CommonDataNamedLine currentSideLine;
        private EQPTAxisCutPoint currentCutPoint;

        /// <summary>
        /// Only the side axis is set here, so CurrentSideLine stays null until it is assigned
        /// through its property.
        /// </summary>
        public SideAxisCutObject(double distance,EQPTAxisCutPoint cutPoint, AxisObject sideAxis)
        {
            axisDistance = distance;
            currentCutPoint = cutPoint;
            currentSideAxis= sideAxis;
        }
        /// <summary>
        /// Only the side line is set here, so CurrentSideAxis stays null unless it is assigned
        /// later.
        /// </summary>
        public SideAxisCutObject(double distance, EQPTAxisCutPoint cutPoint, CommonDataNamedLine sideLine)
        {
            axisDistance = distance;
            currentCutPoint = cutPoint;
            currentSideLine = sideLine;
        }
        /// <summary>
        /// Die Distanz zur gewählten Bezugsachse/Querprofil
        /// </summary>
        public double AxisDistance
        {
            get
            {
                return axisDistance;	
            }
            set
            {
                axisDistance = value;
            }
        }
        /// <summary>
        /// Aktuelle Seitenachse
        /// </summary>
        public AxisObject CurrentSideAxis
        {
            get
            {
                return currentSideAxis;
            }
            set
            {
                currentSideAxis = value;
            }
        }
        /// <summary>
        /// Aktuelle Seitenlinie
        /// </summary>
        public CommonDataNamedLine CurrentSideLine
        {
            get
            {
                return currentSideLine;
            }
            set
            {
                currentSideLine = value;
            }
        }
        /// <summary>
        /// Aktueller Schnittpunkt
        /// </summary>
        public EQPTAxisCutPoint CurrentCutPoint
        {
            get
            {
                return currentCutPoint;
            }
            set
            {
                currentCutPoint = value;
            }
        }
        /// <summary>
        /// Vergleich nach Distanz zur Bezugsachse
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static int CompareByAxisID(SideAxisCutObject a, SideAxisCutObject b)
        {
            // Ascending: with distances 2.5 and 7.0 the result is negative, so the 2.5 object
            // sorts first, and equal distances return 0.
            return a.axisDistance.CompareTo(b.axisDistance);
        }
    }
}

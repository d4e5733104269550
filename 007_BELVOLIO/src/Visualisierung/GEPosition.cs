/*
 * Stores a position's descriptive strings together with the GEStation objects that belong to it.
 * The constructor fills the OZ, name, number and axis id, while AchsName stays empty until it is
 * assigned. Properties return and replace fields directly, with no copying or checks.
 */
using System;
using System.Collections.Generic;
using GeometrieManager;

namespace BELVOLIO.Visualisierung
{
    public class GEPosition
    {
        private String positionOZ = "";
        private String positionsName = "";
        private String positionsNumber = "";
        private String achsID = "";
        private String achsName = "";
        /// <summary>
        /// Starts as an empty list rather than null. Since the getter hands out this same instance,
        /// a caller's Add or Remove changes the position's stations in place.
        /// </summary>
        private List<GEStation> listOfStations = new List<GEStation>();


        public GEPosition(String positionOZ, String positionName, String positionNumber, String achsID)
        {
            this.positionOZ = positionOZ;
            this.positionsName = positionName;
            this.positionsNumber = positionNumber;
            this.achsID = achsID;
        }

        public string PositionOZ
        {
            get { return positionOZ; }
            set { positionOZ = value; }
        }

        public string PositionsName
        {
            get { return positionsName; }
            set { positionsName = value; }
        }

        public string AchsID
        {
            get { return achsID; }
            set { achsID = value; }
        }

        public string AchsName
        {
            get { return achsName; }
            set { achsName = value; }
        }

        public List<GEStation> ListOfStations
        {
            get { return listOfStations; }
            set { listOfStations = value; }
        }



    }
}

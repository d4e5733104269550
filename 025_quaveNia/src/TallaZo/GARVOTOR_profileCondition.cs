/*
 * Evaluates one configurable condition against the current state of the singleton
 * dynamicCrossProfile and reports wahr, falsch or undefiniert. The settable properties describe
 * the test. _Type picks what is compared: two reference points horizontally, vertically or by
 * slope, a point against a horizon, or user variables at the active station. _CondOperator picks
 * the comparison. getStatus reads coordinates, horizons or variable values from
 * dynamicCrossProfile, uses dynamicCrossProfileFunctions for slope units and horizon relations,
 * and writes its result into the status field that _Status also exposes. The properties are not
 * validated, so they must be set before getStatus is called.
 */
using System;

namespace TallaZo
{
    public class GARVOTOR_profileCondition
    {
        /// <summary>
        /// Returned by ToString and built into the error text of the horizon case in getStatus.
        /// </summary>
        private string name = "";
        private conditionType type = conditionType.pointHorizonVertDist;
        private conditionOperator condOperator = conditionOperator.groesser;
        private string point1 = "";
        private string point2 = "";
        private string variable1 = "";
        private string variable2 = "";
        /// <summary>
        /// Has three roles depending on the type: an offset added to the second point in the two
        /// distance cases, the argument passed to isPointOverHorizon in the horizon case, and the
        /// target value in the variableValue case.
        /// </summary>
        private double value1;
        /// <summary>
        /// Key into _ListOfActiveHorizons, read only by the pointHorizonVertDist case.
        /// </summary>
        private int horizonKZ;
        /// <summary>
        /// Target slope in the unit held by unit, read only by the pointPointSlope case, which
        /// converts it to radians before comparing.
        /// </summary>
        private double slopeVal;
        private GARVOTOR_profileUnit unit = GARVOTOR_profileUnit.Prozent;
        /// <summary>
        /// The constructor replaces this with a new Guid, so a new condition keeps Guid.Empty only
        /// if _ID is later set to it.
        /// </summary>
        private Guid id = Guid.Empty;
        /// <summary>
        /// Holds the last result of getStatus. When the horizon case fails its lookup, this field
        /// keeps its old value even though undefiniert is returned.
        /// </summary>
        private conditionStatus status = conditionStatus.undefiniert;

        public GARVOTOR_profileCondition()
        {
            id = Guid.NewGuid();
        }

        public string _Name
        {
            get { return name; }
            set { name = value; }
        }

        public conditionType _Type
        {
            get { return type; }
            set { type = value; }
        }

        public conditionOperator _CondOperator
        {
            get { return condOperator; }
            set { condOperator = value; }
        }

        public double _SlopeVal
        {
            get { return slopeVal; }
            set { slopeVal = value; }
        }

        public string _Point1
        {
            get { return point1; }
            set { point1 = value; }
        }

        public string _Point2
        {
            get { return point2; }
            set { point2 = value; }
        }

        public string _Variable1
        {
            get { return variable1; }
            set { variable1 = value;}
        }

        public string _Variable2
        {
            get { return variable2; }
            set { variable2 = value;}
        }

        public double _Value1
        {
            get { return value1; }
            set { value1 = value; }
        }

        public int _HorizonKZ
        {
            get { return horizonKZ; }
            set { horizonKZ = value; }
        }

        public GARVOTOR_profileUnit _Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        /// <summary>
        /// Settable, so a stored identity can replace the one made by the constructor.
        /// </summary>
        public Guid _ID
        {
            get { return id; }
            set { id = value; }
        }

        public conditionStatus _Status
        {
            get { return status; }
            set { status = value; }
        }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Gibt den Status der Bedingung zurück: wahr / falsch oder undefuniert
        /// </summary>
        /// <returns></returns>
        public conditionStatus getStatus()
        {
            // Filled through out parameters by getCoordinatesOfReferencePoint; each distance case
            // compares only one of the two axes, while the slope case uses both.
            double hPoint1;
            double vPoint1;
            double hPoint2;
            double vPoint2;

            double slope;
            // Each case stores its outcome in status before the shared return at the end; a type
            // with no case here returns status unchanged.
            switch (type)
            {                
                case conditionType.pointPointHorDist:
                    // If either named point has no coordinates, the condition is undefiniert and
                    // the method returns at once, before any comparison.
                    if( dynamicCrossProfile._Instance.getCoordinatesOfReferencePoint(point1, out hPoint1, out vPoint1) == false)
                    {
                        status = conditionStatus.undefiniert;
                        return status;
                    }
                    if (dynamicCrossProfile._Instance.getCoordinatesOfReferencePoint(point2, out hPoint2, out vPoint2) == false)
                    {
                        status = conditionStatus.undefiniert;
                        return status;
                    }
                    // Offsets smaller than 0.001 in size are ignored. For example, hPoint2 = 5.0
                    // and value1 = 2.0 give 7.0, so with groesser an hPoint1 of 7.5 is wahr and
                    // 6.9 is falsch.
                    if (Math.Abs(value1) > 0.001)
                    {
                        hPoint2 = hPoint2 + value1;
                    }
                    switch (condOperator)
                    {
                        case conditionOperator.gleich:
                            // gleich uses a tolerance of 0.0001, while ungleich below uses exact
                            // !=, so the two are not opposites: a difference of 0.00005 makes both
                            // wahr.
                            if (Math.Abs(hPoint1 - hPoint2) < 0.0001)
                            {
                                status = conditionStatus.wahr;
                            }
                            else
                            {
                                status = conditionStatus.falsch;
                            }
                            break;
                        // The chain handles the five remaining operators; a false comparison, or
                        // any operator not listed, falls through to falsch.
                        default:
                            if (condOperator == conditionOperator.groesser && hPoint1 > hPoint2) { status = conditionStatus.wahr; }
                            else if (condOperator == conditionOperator.kleiner && hPoint1 < hPoint2) { status = conditionStatus.wahr; }
                            else if (condOperator == conditionOperator.ungleich && hPoint1 != hPoint2) { status = conditionStatus.wahr; }
                            else if (condOperator == conditionOperator.groesserGleich && hPoint1 >= hPoint2) { status = conditionStatus.wahr; }
                            else if (condOperator == conditionOperator.kleinerGleich && hPoint1 <= hPoint2) { status = conditionStatus.wahr; }
                            else
                            {
                                status = conditionStatus.falsch;
                            }
                            break;                                       
                    }
                    break;
                // Same shape as the horizontal case, but compares vertical coordinates.
                case conditionType.pointPointVertDist:
                    if (dynamicCrossProfile._Instance.getCoordinatesOfReferencePoint(point1, out hPoint1, out vPoint1) == false)
                    {
                        status = conditionStatus.undefiniert;
                        return status;
                    }
                    if (dynamicCrossProfile._Instance.getCoordinatesOfReferencePoint(point2, out hPoint2, out vPoint2) == false)
                    {
                        status = conditionStatus.undefiniert;
                        return status;
                    }
                    // Same 0.001 threshold: vPoint2 = 100.0 with value1 = -0.5 becomes 99.5 before
                    // the comparison.
                    if (Math.Abs(value1) > 0.001)
                    {
                        vPoint2 = vPoint2 + value1;
                    }

                    switch (condOperator)
                    {
                        case conditionOperator.gleich:
                            if (Math.Abs(vPoint1 - vPoint2) < 0.0001)
                            {
                                status = conditionStatus.wahr;
                            }
                            else
                            {
                                status = conditionStatus.falsch;
                            }
                            break;
                        default:
                            if (condOperator == conditionOperator.groesser && vPoint1 > vPoint2) { status = conditionStatus.wahr; }
                            else if (condOperator == conditionOperator.kleiner && vPoint1 < vPoint2) { status = conditionStatus.wahr; }
                            else if (condOperator == conditionOperator.ungleich && vPoint1 != vPoint2) { status = conditionStatus.wahr; }
                            else if (condOperator == conditionOperator.groesserGleich && vPoint1 >= vPoint2) { status = conditionStatus.wahr; }
                            else if (condOperator == conditionOperator.kleinerGleich && vPoint1 <= vPoint2) { status = conditionStatus.wahr; }
                            else
                            {
                                status = conditionStatus.falsch;
                            }
                            break;
                    }
                    break;
                // Compares the angle of the line through the two points with slopeVal, with both
                // in radians.
                case conditionType.pointPointSlope:
                    if (dynamicCrossProfile._Instance.getCoordinatesOfReferencePoint(point1, out hPoint1, out vPoint1) == false)
                    {
                        status = conditionStatus.undefiniert;
                        return status;
                    }
                    if (dynamicCrossProfile._Instance.getCoordinatesOfReferencePoint(point2, out hPoint2, out vPoint2) == false)
                    {
                        status = conditionStatus.undefiniert;
                        return status;
                    }

                    // A local radian form of the stored slopeVal. The stored value keeps its unit.
                    double slopeVal = dynamicCrossProfileFunctions._Instance.getSlopeAsRadian(this.slopeVal, unit);
                    // The angle in radians of the vertical to the horizontal difference. Points with the same
                    // horizontal coordinate give plus or minus half pi or NaN, and NaN makes every comparison
                    // except "ungleich" false.
                    slope = Math.Atan((vPoint2 - vPoint1) / (hPoint2 - hPoint1));

                    switch (condOperator)
                    {
                        case conditionOperator.gleich:
                            // The gleich tolerance of 0.0001 is in radians, about 0.0057 degrees,
                            // whatever unit slopeVal was entered in.
                            if (Math.Abs(slope - slopeVal) < 0.0001)
                            {
                                status = conditionStatus.wahr;
                            }
                            else
                            {
                                status = conditionStatus.falsch;
                            }
                            break;
                        default:
                            // Swapping point1 and point2 negates both differences, so the quotient
                            // and the angle stay the same; only the tilt of the line matters, not
                            // which point is given first.
                            if (condOperator == conditionOperator.groesser && slope > slopeVal) { status = conditionStatus.wahr; }
                            else if (condOperator == conditionOperator.kleiner && slope < slopeVal) { status = conditionStatus.wahr; }
                            else if (condOperator == conditionOperator.ungleich && slope != slopeVal) { status = conditionStatus.wahr; }
                            else if (condOperator == conditionOperator.groesserGleich && slope >= slopeVal) { status = conditionStatus.wahr; }
                            else if (condOperator == conditionOperator.kleinerGleich && slope <= slopeVal) { status = conditionStatus.wahr; }
                            else
                            {
                                status = conditionStatus.falsch;
                            }
                            break;
                    }                    
                    break;
                // Compares a reference point with a horizon: value1 is passed on to
                // isPointOverHorizon, and the operators are mapped onto its on, over or under
                // result.
                case conditionType.pointHorizonVertDist:
                    GARVOTOR_Horizon horiz = null;
                    // ContainsKey guards the indexer, so a missing horizonKZ leaves horiz null
                    // instead of throwing.
                    if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horizonKZ))
                    {
                        horiz = dynamicCrossProfile._Instance._ListOfActiveHorizons[horizonKZ];                        
                    }

                    GARVOTOR_HorizonPoint refPoint = dynamicCrossProfile._Instance.getRefPointByName(point1);
                    // On a missing horizon or point, an error is logged through addError and
                    // undefiniert is returned without being stored in status.
                    if(horiz == null || refPoint == null)
                    {
                        dynamicCrossProfile._Instance.addError("An error ocurred in condition " + name + ". The horizon or point for calculation could not be found. \r\nThe profile is not covalid!", "","");
                        return conditionStatus.undefiniert; 
                    }

                    GARVOTOR_relationToHorizon referencePointToHorizon = dynamicCrossProfileFunctions._Instance.isPointOverHorizon(refPoint, horiz, value1);
                    switch (condOperator) { 
                        case conditionOperator.gleich:
                            // Only the relation counts here, so gleich means exactly the on
                            // result.
                            if(referencePointToHorizon == GARVOTOR_relationToHorizon.on)
                            {
                                status = conditionStatus.wahr;
                            }
                            else
                            {
                                status = conditionStatus.falsch;
                            }
                            break;
                        default:
                            // Mapping: groesser needs over, kleiner needs under, ungleich needs
                            // anything but on, groesserGleich needs on or over, and kleinerGleich
                            // needs on or under.
                            if(condOperator == conditionOperator.groesser && referencePointToHorizon == GARVOTOR_relationToHorizon.over) { 
                                status = conditionStatus.wahr; 
                            }
                            else if(condOperator == conditionOperator.kleiner && referencePointToHorizon == GARVOTOR_relationToHorizon.under)
                            {
                                status = conditionStatus.wahr;
                            }
                            else if (condOperator == conditionOperator.ungleich && referencePointToHorizon != GARVOTOR_relationToHorizon.on)
                            {
                                status = conditionStatus.wahr;
                            }
                            else if (condOperator == conditionOperator.groesserGleich && (referencePointToHorizon == GARVOTOR_relationToHorizon.on || referencePointToHorizon == GARVOTOR_relationToHorizon.over))
                            {
                                status = conditionStatus.wahr; 
                            }                    
                            else if (condOperator == conditionOperator.kleinerGleich && (referencePointToHorizon == GARVOTOR_relationToHorizon.on || referencePointToHorizon == GARVOTOR_relationToHorizon.under))
                            {
                                status = conditionStatus.wahr; 
                            }
                            else
                            {
                                status = conditionStatus.falsch;
                            }
                            break;
                    }
                    break;
                // Compares the first user variable's base value at dynamicCrossProfile's active
                // station with value1.
                case conditionType.variableValue:
                    GARVOTOR_Variable var = dynamicCrossProfile._Instance.getUserVariableByName(_Variable1);
                    // A variable whose name is empty gives falsch here, not undefiniert as in the
                    // point cases.
                    if (var.name == "")
                    {
                        status = conditionStatus.falsch;
                    }
                    else
                    {
                        bool varGesetzt = false;
                        
                        TallaZo.garvotor_varValue valVar = var.getValAtStat(dynamicCrossProfile._Instance._ActiveStation,out varGesetzt);

                        switch (condOperator)
                        {
                            case conditionOperator.gleich:
                                // The tolerance here is 0.001, ten times that of the point cases:
                                // a base value of 2.0004 against a value1 of 2.0 makes gleich
                                // wahr.
                                if (Math.Abs(valVar.baseValue - value1) < 0.001)
                                {
                                    status = conditionStatus.wahr;
                                }
                                else
                                {
                                    status = conditionStatus.falsch;
                                }
                                break;
                            default:
                                if (condOperator == conditionOperator.groesser && valVar.baseValue > value1) { status = conditionStatus.wahr; }
                                else if (condOperator == conditionOperator.kleiner && valVar.baseValue < value1) { status = conditionStatus.wahr; }
                                else if (condOperator == conditionOperator.ungleich && valVar.baseValue != value1) { status = conditionStatus.wahr; }
                                else if (condOperator == conditionOperator.groesserGleich && valVar.baseValue >= value1) { status = conditionStatus.wahr; }
                                else if (condOperator == conditionOperator.kleinerGleich && valVar.baseValue <= value1) { status = conditionStatus.wahr; }
                                else
                                {
                                    status = conditionStatus.falsch;
                                }
                                break;
                        }
                    }                  
                    break;
                // Compares the base values of two user variables at the active station. Either
                // variable having an empty name gives falsch, and the second is fetched only when
                // the first has a name.
                case conditionType.variableVariable:
                        GARVOTOR_Variable varVar1 = dynamicCrossProfile._Instance.getUserVariableByName(_Variable1);
                        if (varVar1.name == "")
                        {
                            status = conditionStatus.falsch;
                        }
                        else
                        {
                            GARVOTOR_Variable varVar2 = dynamicCrossProfile._Instance.getUserVariableByName(_Variable2);
                            if (varVar2.name == "")
                            {
                                status = conditionStatus.falsch;
                            }
                            else
                            {
                                
                                bool varGesetzt = false;

                                TallaZo.garvotor_varValue valVar1 = varVar1.getValAtStat(dynamicCrossProfile._Instance._ActiveStation, out varGesetzt);
                                TallaZo.garvotor_varValue valVar2 = varVar2.getValAtStat(dynamicCrossProfile._Instance._ActiveStation, out varGesetzt);

                                switch (condOperator)
                                {
                                    case conditionOperator.gleich:
                                        // Same 0.001 tolerance: 10.0 and 10.0008 count as gleich,
                                        // yet ungleich, which uses exact !=, would also be wahr
                                        // for them.
                                        if (Math.Abs(valVar1.baseValue - valVar2.baseValue) < 0.001)
                                        {
                                            status = conditionStatus.wahr;
                                        }
                                        else
                                        {
                                            status = conditionStatus.falsch;
                                        }
                                        break;
                                    default:
                                        if (condOperator == conditionOperator.groesser && valVar1.baseValue > valVar2.baseValue) { status = conditionStatus.wahr; }
                                        else if (condOperator == conditionOperator.kleiner && valVar1.baseValue < valVar2.baseValue) { status = conditionStatus.wahr; }
                                        else if (condOperator == conditionOperator.ungleich && valVar1.baseValue != valVar2.baseValue) { status = conditionStatus.wahr; }
                                        else if (condOperator == conditionOperator.groesserGleich && valVar1.baseValue >= valVar2.baseValue) { status = conditionStatus.wahr; }
                                        else if (condOperator == conditionOperator.kleinerGleich && valVar1.baseValue <= valVar2.baseValue) { status = conditionStatus.wahr; }
                                        else
                                        {
                                            status = conditionStatus.falsch;
                                        }
                                        break;
                                }
                            }
                        }                    
                    break;

                    
            }

            // Returns the stored status, which the cases above have set unless the type matched
            // none of them.
            return status;
                    
        }

    }
}

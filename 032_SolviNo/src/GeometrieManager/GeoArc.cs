using System;

using caldero;
using System.IO;

using solsaBex;
using galnono;
using fennoNor;
using solvino.drareTra;

namespace GeometrieManager
{
    #region GeoArc

    /// <summary>
	/// Der Kreisbogen
	/// </summary>
	public class GeoArc : GeoCurve, galnono.garvotor_interface_transformable
	{
        public GeoArc()
		{
        }

        /// <summary>
        /// The field order here must stay the same for writing and reading. A change in order or
        /// count needs a new number in HandleVersion.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            SerializationInterface ip1 = cb.AddObject(this.startpoint);
            SerializationInterface ip2 = cb.AddObject(this.centerpoint);
            SerializationInterface ip3 = cb.AddObject(this.endpoint);
            cb.AddDouble(ref this.arc_radius);
            cb.AddDouble(ref this.arc_angle);
            cb.AddBool(ref this.isCircle);
            cb.AddBool(ref this.isSmaller);



            base.DefineSerializationData(cb);
        }

        #region Properties

        /// <summary>
        /// Der Startpunkt des Bogen
        /// </summary>
        public GeoPoint SP
        {
            get { return this.startpoint; }
            set { this.startpoint.set(value); }
        }

		/// <summary>
		/// Der Endpunkt des Bogen
		/// </summary>
		public GeoPoint EP
        {
            get { return this.endpoint; }
            set { this.endpoint.set(value); }
        }

        /// <summary>
        /// Der Mittelpunkt des Bogen
        /// </summary>
        public GeoPoint CP
        {
            get { return this.centerpoint; }
            set { this.centerpoint.set(value); }
        }

        /// <summary>
        /// Liefert den Radius (mit Vorzeichen)
        /// </summary>
        public double RADIUS
        {
            get { return this.arc_radius; }
            set { this.arc_radius = value; }
        }

        /// <summary>
        /// Liefert den absoluten Radius
        /// </summary>
        public double RadiusValue
        {
            get { return Math.Abs(this.arc_radius); }
        }

        /// <summary>
        /// Liefert den Winkel des Bogen
        /// </summary>
        public double ANGLE
        {
            get { return this.arc_angle; }
            set { this.arc_angle = value; }
        }

        /// <summary>
        /// Liefert true wenn es sich um einen Vollkreis handelt
        /// </summary>
        public bool IsCircle
        {
            get { return isCircle; }
        }

        /// <summary>
        /// Liefert true wenn es sich um einem kleinen Kreisbogen (<=180grad) handelt
        /// </summary>
        public bool IsSmaller
        {
            get { return this.isSmaller; }
        }

        #endregion

        #region Implementation of garvotor_interface_transformable


        /// <summary>
        /// The radius goes through TransformLength, so a scaling transform also changes it and it
        /// keeps matching the transformed points.
        /// </summary>
        public override void Transform(galnono.transformationDefinitionBase transform)
		{
			transform.Transform(SP);
			transform.Transform(EP);
			transform.Transform(CP);
			transform.TransformLength(ref this.arc_radius);

		}

        #endregion

        #region Methoden

        public bool IsPointOnArc(GeoPoint point)
        {

            if (Math.Abs(centerpoint.Distance2DTo(point) - this.RadiusValue) < double.Epsilon)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Erzeuge eine Polylinie aus dem Kreisbogen
        /// </summary>
        /// <param name="precision"></param>
        /// <returns></returns>
        public GeoObjectPolyline createPolyline2D(int precision = 20)
        {
            // The same points as CreatePolyline2DKm, which steps across the wrap past zero by the
            // radius sign.
            return CreatePolyline2DKm(precision);
        }

        //Funktion für den km,per, bearbeitung
        public GeoObjectPolyline CreatePolyline2DKm(int precision = 20)
        {

            GeoObjectPolyline returnPoly = new GeoObjectPolyline();

            double startPunkt = GeodeticTools.GetDirectionAngle(CP, SP);

            GeoPoint newPunkt;

            //Winkelabstand
            double endwinkel = GeodeticTools.GetDirectionAngle(CP, EP);
            // The same method with the wrap-around handled in gon. Example: start 350, end 50 and
            // a positive radius give a step of (400-350+50)/20 = 5 gon.
            double Winkelabstand = (endwinkel - startPunkt) / precision;

            if (RADIUS < 0)
            {
                if (startPunkt < endwinkel)
                {
                    Winkelabstand = -(400 - (endwinkel) + (startPunkt)) / precision;
                }

            }

            if (RADIUS > 0 && startPunkt > endwinkel)
            {
                Winkelabstand = (400 - startPunkt + (endwinkel)) / precision;

            }



            returnPoly.AddPoint(SP);

            double i = startPunkt;

            for (int j = 1; j < precision; j++)
            {
                i = i + Winkelabstand;

                newPunkt = GeodeticTools.GetNewPointByDirectionAndAngle(CP, RadiusValue, i);

                returnPoly.AddPoint(newPunkt);

            }

            returnPoly.AddPoint(EP);

            return returnPoly;
        }

        /// <summary>
        /// Kreisbogen Z-Koordinate berechnen
        /// </summary>
        /// <param name="SP"></param>
        /// <param name="EP"></param>
        /// <param name="cutpoint"></param>
        /// <returns></returns>
        public double CalculateZCoord(InterfacePointBase SP, InterfacePointBase EP, InterfacePointBase cutpoint)
        {
            // The height is interpolated linearly by the straight distance from SP, not along the
            // arc. Example: Z values 10 and 14, a chord of 20 and a cut at 5 give 11.
            double ResultNewZ = 0;

            GeoPoint3D SP3BogenFreprofil = new GeoPoint3D(SP);
            GeoPoint3D EP3BogenFreprofil = new GeoPoint3D(EP);

            double ZintegerUnterschied = Math.Abs(EP3BogenFreprofil.Z - SP3BogenFreprofil.Z);
            double DistStartEndpunkt = GeoTool.Get().PointDistance(SP3BogenFreprofil, EP3BogenFreprofil);
            double DistStartBogenpunkt = GeoTool.Get().PointDistance(cutpoint, SP3BogenFreprofil);


            // The direction of the height change is chosen by the Z values of the arguments.
            if (SP3BogenFreprofil.Z < EP3BogenFreprofil.Z)
            {
                ResultNewZ = SP3BogenFreprofil.Z + (ZintegerUnterschied / (DistStartEndpunkt / DistStartBogenpunkt));

            }
            else
            {
                ResultNewZ = SP3BogenFreprofil.Z - (ZintegerUnterschied / (DistStartEndpunkt / DistStartBogenpunkt));

            }

            return ResultNewZ;
        }

        public void ChangeRadius(double newradius)
        {
            // Only the magnitude changes and the sign is kept. Example: a radius of -50 and a new
            // radius of 60 give an offset of +10, and the radius becomes -60.
            double checkvalue = Math.Abs(newradius) - Math.Abs(this.RADIUS);

            this.ChangeRadiusByOffset(checkvalue);
        }

        /// <summary>
        /// Radius eines Bogens ändern, indem Start- und Endpunkt entlang des Radius verschoben werden
        /// </summary>
        /// <param name="offset"></param>
        public void ChangeRadiusByOffset(double offset)
        {
            //Offset kann positiv, negativ, 0 sein

            //von der Mitte ausgehend der Start anpassen
            bool rr = GeoTool.Get().LineChangeLength(ref this.centerpoint, ref this.startpoint, 0, offset);

            //von der Mitte ausgehend der Endpunkt anpassen
            bool rr1 = GeoTool.Get().LineChangeLength(ref this.centerpoint, ref this.endpoint, 0, offset); ;

            if (this.RADIUS < 0)
            {
                //ergänzend den negativen Radius anpassen
                this.RADIUS = this.RADIUS - offset;

            }
            else
            {
                //ergänzend den radius anpassen
                this.RADIUS = this.RADIUS + offset;

            }

        }



        #endregion

        #region Überschreibungen von GeoCurve
        public override GeoPoint GetStartpoint()
        {
            return this.startpoint;
        }
        public override void SetStartpoint(GeoPoint point)
        {
            SP.set(point);
            Recalculate();
        }
        public override GeoPoint GetEndpoint()
        {
            return this.endpoint;
        }
        public override void SetEndpoint(GeoPoint point)
        {
            EP.set(point);
            Recalculate();
        }
        public override double GetLength()
        {
            return GetArcLength();

        }

        public override double GetRadius()
        {
            return this.RADIUS;
        }


        public override GeoCurve CreateNewCopy()
        {
            // The setters copy coordinates into the new arc's own points, so the copy shares no
            // point objects with this arc.
            return new GeoArc { SP = this.SP, EP = this.EP, CP = this.CP, RADIUS = this.RADIUS };
        }

        /// <summary>
        /// Alle Geometrieobjekte des Bogen durchtauschen und den Radiuswert invertieren. Es wird sich dadurch die Bogenrichtung umkehren
        /// </summary>
        public override void Reverse()
        {
            // A separate copy is needed because set copies coordinates into the existing point
            // objects. Without it, SP would already hold EP's coordinates before EP is written.
            GeoPoint temppoint = new GeoPoint();
            temppoint.set(this.SP);
            SP.set(this.EP);
            EP.set(temppoint);
            // Flipping the sign keeps the centre on the same side after start and end have been
            // swapped, so the same curve is traced backwards.
            RADIUS = RADIUS * -1;

            bool rr = Recalculate();
        }

        /// <summary>
        /// Mittels einer Entfernungsangabe auf dem Bogen kann der Punkt und die Richtung an dieser Stelle ermittelt werden.
        /// </summary>
        /// <param name="distvalue">Indentifikation des Punkte auf Bogen mittels Distanz von Bogenanfang</param>
        /// <param name="tol">Toleranz</param>
        /// <param name="pointonline">Liefert den Punkt auf dem Bogen</param>
        /// <param name="angleonline">Liefert die Bogenrichtung am zu bestimmenden Punkt am Bogen</param>
        /// <returns></returns>
        public override bool GetPointAndAngleByValue(double distvalue, double tol, ref GeoPoint pointonline, ref double angleonline)
        {
            bool returnValue = false;
            angleonline = 0;
            double bogenlaenge = GetArcLength();
            // Distances are accepted from -tol up to the arc length plus tol. Outside that range
            // the point is left untouched and false is returned.
            if (distvalue >= (0 - tol))
            {
                if (distvalue <= bogenlaenge + tol)
                {
                    pointonline.set(SP);
                    // The rotation is the sweep scaled by distvalue over the arc length. A
                    // distvalue of 0 gives length/0 = infinity and therefore a rotation of 0,
                    // which yields SP.
                    double rad = GetArcAngle() / (bogenlaenge / distvalue);
                    // A negative radius rotates in the positive sense and a positive radius in the
                    // negative sense. The tangent is the radial direction turned by a right angle
                    // toward the direction of travel.
                    if (arc_radius < 0)
                    {
                        GeoTool.Get().Rotate(ref pointonline, CP, rad);
                        angleonline = GeoTool.Get().PointDirection(CP, pointonline) + GeoTool.M_PI_2;
                    }
                    else
                    {
                        GeoTool.Get().Rotate(ref pointonline, CP, rad * -1);
                        angleonline = GeoTool.Get().PointDirection(CP, pointonline) - GeoTool.M_PI_2;
                    }
                    returnValue = true;
                }
            }
            return returnValue;
        }


        public bool GetPointAndAngleByValueOver180(double distvalue, double arcangle, double tol, ref GeoPoint pointonline, ref double angleonline)
        {
            bool returnValue = false;
            angleonline = 0;
            double bogenlaenge = GetArcLength();
            if (distvalue >= (0 - tol))
            {
                if (distvalue <= bogenlaenge + tol)
                {
                    // The helper arc is rebuilt with the given arc angle, so angles above π place
                    // the centre for the large arc. Only that helper centre is used for rotating.
                    GeoArc korrektur = new GeoArc();
                    bool gg = korrektur.Create(SP.X, SP.Y, EP.X, EP.Y, RADIUS, arcangle);

                    pointonline.set(SP);
                    double rad = GetArcAngle() / (bogenlaenge / distvalue);
                    if (arc_radius < 0)
                    {
                        GeoTool.Get().Rotate(ref pointonline, korrektur.CP, rad);
                        angleonline = GeoTool.Get().PointDirection(korrektur.CP, pointonline) + GeoTool.M_PI_2;
                    }
                    else
                    {
                        GeoTool.Get().Rotate(ref pointonline, korrektur.CP, rad * -1);
                        angleonline = GeoTool.Get().PointDirection(korrektur.CP, pointonline) - GeoTool.M_PI_2;
                    }
                    returnValue = true;
                }
            }
            return returnValue;
        }


        public bool GetPointAndAngleByValueTEST(double distvalue, double tol, ref GeoPoint pointonline, ref double angleonline)
        {
            bool returnValue = false;
            angleonline = 0;
            double bogenlaenge = GetArcLength();
            if (distvalue >= (0 - tol))
            {
                if (distvalue <= bogenlaenge + tol)
                {
                    double atest = GetArcAngleSECONDVERSION();

                    // For sweeps below π the stored centre is used. Otherwise a helper arc built
                    // with the computed sweep supplies the centre for the rotation.
                    if (Math.Abs(atest) < Math.PI)
                    {

                        pointonline.set(SP);
                        double rad = GetArcAngle() / (bogenlaenge / distvalue);
                        if (arc_radius < 0)
                        {
                            GeoTool.Get().Rotate(ref pointonline, CP, rad);
                            angleonline = GeoTool.Get().PointDirection(CP, pointonline) + GeoTool.M_PI_2;
                        }
                        else
                        {
                            GeoTool.Get().Rotate(ref pointonline, CP, rad * -1);
                            angleonline = GeoTool.Get().PointDirection(CP, pointonline) - GeoTool.M_PI_2;
                        }
                        returnValue = true;

                    }
                    else
                    {

                        GeoArc korrektur = new GeoArc();
                        bool gg = korrektur.Create(SP.X, SP.Y, EP.X, EP.Y, RADIUS, atest);

                        pointonline.set(SP);
                        double rad = atest / (bogenlaenge / distvalue);
                        if (arc_radius < 0)
                        {
                            GeoTool.Get().Rotate(ref pointonline, korrektur.CP, rad);
                            angleonline = GeoTool.Get().PointDirection(korrektur.CP, pointonline) + GeoTool.M_PI_2;
                        }
                        else
                        {
                            GeoTool.Get().Rotate(ref pointonline, korrektur.CP, rad * -1);
                            angleonline = GeoTool.Get().PointDirection(korrektur.CP, pointonline) - GeoTool.M_PI_2;
                        }
                        returnValue = true;

                    }
                }
            }
            return returnValue;
        }




        /// <summary>
        /// Liefert den Arcwinkel
        /// </summary>
        /// <returns></returns>
        public double GetArcAngleSECONDVERSION()
        {
            double returnValue = 0.0;

            double startangle;
            double endangle;
            bool rr = GetAngles(out startangle, out endangle);

            // The half-turn is added when the centre lies on the side opposite to what the radius
            // sign expects, which marks a sweep beyond π.
            returnValue = GeoTool.Get().TrimAngle(GeoTool.M_2_PI - endangle + startangle);
            if (RADIUS > 0)
            {
                if (GeoTool.Get().GetPointSide(SP, CP, EP) == GeoTool.SideDef.SideLeft)
                {
                    returnValue = returnValue + Math.PI;
                }
            }
            else
            {
                if (GeoTool.Get().GetPointSide(SP, CP, EP) == GeoTool.SideDef.SideRight)
                {
                    returnValue = returnValue + Math.PI;
                }
            }

            returnValue = Math.Abs(returnValue);
            return returnValue;
        }

        /// <summary>
        /// Liefert den Richtungswinkel vom Endpunkt zum Mittelpunkt
        /// </summary>
        /// <returns></returns>
        public override double GetDirectionAngle()
        {
            double returnValue = 0;
            // The tangent at the end is the direction from the end point to the centre, turned by
            // a right angle whose sign follows the radius.
            if (RADIUS > 0)
            {
                returnValue = GeoTool.Get().PointDirection(EP, CP) + GeoTool.M_PI_2;
            }
            else
            {
                returnValue = GeoTool.Get().PointDirection(EP, CP) - GeoTool.M_PI_2;
            }

            return returnValue;
        }

        /// <summary>
        /// Liefert den Richtungswinkel vom Startpunkt zum Mittelpunkt
        /// </summary>
        /// <returns></returns>
        public override double GetDirectionAngleBackwards()
        {
            double returnValue = 0;
            // The backward tangent at the start is turned by a right angle in the other sense than
            // the end tangent.
            if (RADIUS > 0)
            {
                returnValue = GeoTool.Get().PointDirection(SP, CP) - GeoTool.M_PI_2;
            }
            else
            {
                returnValue = GeoTool.Get().PointDirection(SP, CP) + GeoTool.M_PI_2;
            }

            return returnValue;
        }

        /// <summary>
        /// Liefert die seite auf der der Punkt vom bogen liegt. Hängt einzig und allein vom Radius ab
        /// </summary>
        /// <param name="ps"></param>
        /// <returns></returns>
        public override GeoTool.SideDef GetPointSide(InterfacePointBase ps)
        {
            GeoTool.SideDef returnValue = GeoTool.SideDef.SideUndefined;
            // Inside the circle counts as right for a positive radius and as left for a negative
            // one. Outside, the sides are reversed. Only the distance to the centre is tested.
            if (GeoTool.Get().PointDistance(ps, CP) < Math.Abs(RADIUS))
            {
                if (RADIUS > 0)
                {
                    returnValue = GeoTool.SideDef.SideRight;
                }
                else
                {
                    returnValue = GeoTool.SideDef.SideLeft;
                }
            }
            else
            {
                if (RADIUS > 0)
                {
                    returnValue = GeoTool.SideDef.SideLeft;
                }
                else
                {
                    returnValue = GeoTool.SideDef.SideRight;
                }

            }

            return returnValue;
        }

        #endregion

        #region Methoden für die Erstellung

        /// <summary>
        /// Erzeugt einen Bogen aus Startpunkt, Radius, Bogenlänge und Richtungsanschluß.
        /// </summary>
        /// <param name="p1">Startpunkt</param>
        /// <param name="radiusExt">Radius</param>
        /// <param name="length">Bogenlänge</param>
        /// <param name="riwiStart">Richtungsanschluß</param>
        /// <param name="riwiEnd">Richtungsabschluß</param>
        /// <param name="mssg">Fehlermeldung</param>
        /// <returns></returns>
        public bool Create(InterfacePointBase p1, double radiusExt, double length, double riwiStart, out double riwiEnd, out string mssg)
        {

            mssg = "";
            riwiEnd = 0;
            if (radiusExt == 0)
            {
                mssg = "Kreisradius ungültig!";
                return false;
            }


            SP.set(p1);
            this.RADIUS = radiusExt;




            double mp = 0;

            // Sweeps are limited to just under 200 gon, a half-circle, and longer input is
            // rejected with the largest allowed length in the message.
            double maxlaenge = 199.999;

            // Angles here are in gon, with 400 to a full turn. Example: length 100 and radius 200
            // give a sweep of 31.831 gon.
            double bogenwinkel = Math.Abs(length / radiusExt * 200 / Math.PI);

            if (bogenwinkel > maxlaenge)
            {
                double rmax = Math.Round((maxlaenge * radiusExt * Math.PI) / 200, 3);
                mssg = string.Format("Maximal {0} m zulässig hierbei wird der RIWI-Schema Modulwert minimal verwendet. Wert in der Zeitachse schieben!", rmax);
                return false;
            }

            double mp1 = 0;
            // A positive radius curves to the right. The centre lies 100 gon to the right of the
            // starting direction, and the end direction is the start direction plus the sweep.
            if (radiusExt > 0)
            {//rechts
                mp1 = GeodeticTools.AddToDirectionAngle(riwiStart, 100);
                riwiEnd = GeodeticTools.AddToDirectionAngle(riwiStart, bogenwinkel);
                // This is the direction from the centre to the end point: the back direction from
                // the centre to the start point, turned by the sweep.
                mp = GeodeticTools.AddToDirectionAngle(mp1, -200 + bogenwinkel);
            }
            else
            { //links
                mp1 = GeodeticTools.AddToDirectionAngle(riwiStart, -100);
                riwiEnd = GeodeticTools.AddToDirectionAngle(riwiStart, bogenwinkel * -1);
                mp = GeodeticTools.AddToDirectionAngle(mp1, 200 - bogenwinkel);

            }


            this.CP.set(GeodeticTools.GetNewPointByDirectionAndAngle(p1, Math.Abs(radiusExt), mp1));
            this.EP.set(GeodeticTools.GetNewPointByDirectionAndAngle(CP, Math.Abs(radiusExt), mp));

            return true;
        }



        /// <summary>
        /// Erzeuge einen Kreisbogen aus 3 Punkten
        /// </summary>
        /// <param name="p1">Startpunkt</param>
        /// <param name="p2">Zwischenpunkt</param>
        /// <param name="p3">Endpunkt</param>
        /// <param name="useTangent">Muss false sein, sonst wird kein Bogen erzeugt</param>
        /// <returns></returns>
        public bool Create(InterfacePointBase p1, InterfacePointBase p2, InterfacePointBase p3, bool useTangent)
        {
            bool returnValue = false;

            try
            {
                GeoTool gg = GeoTool.Get();

                // The centre is where the perpendicular bisectors of p1-p2 and p3-p2 meet. If
                // useTangent is true, nothing is built and false is returned.
                if (useTangent == false)
                {
                    double rr = gg.PointDirection(p1, p2);
                    GeoPoint mp1 = new GeoPoint();

                    bool gg1 = gg.CalculatePointVector(p1, gg.PointDistance(p1, p2) / 2, rr, ref mp1);

                    rr = rr - GeoTool.M_PI_2;


                    GeoPoint dp1 = new GeoPoint();
                    // The point distance is used as the length so the second point only fixes the
                    // direction of the bisector line for the intersection.
                    bool gg2 = gg.CalculatePointVector(mp1, gg.PointDistance(p1, p2), rr, ref dp1);

                    rr = gg.PointDirection(p3, p2);
                    GeoPoint mp2 = new GeoPoint();
                    bool gg3 = gg.CalculatePointVector(p3, gg.PointDistance(p3, p2) / 2, rr, ref mp2);

                    rr = rr + GeoTool.M_PI_2;
                    GeoPoint dp2 = new GeoPoint();
                    bool gg4 = gg.CalculatePointVector(mp2, gg.PointDistance(p3, p2), rr, ref dp2);

                    GeoPoint cp1 = new GeoPoint();
                    GeoTool.MeetPointDef meetvalue = gg.GetMeetPoint(mp1, dp1, mp2, dp2, ref cp1);
                    if ((meetvalue == GeoTool.MeetPointDef.MeetAbsolute) || (meetvalue == GeoTool.MeetPointDef.MeetRelative))
                    {

                        SP.set(p1);
                        EP.set(p3);
                        CP.set(cp1);
                        RADIUS = gg.PointDistance(p2, cp1);
                        // When the middle point lies right of p1→p3, the radius is negative. This
                        // matches the left or right placement of the centre used by the other
                        // Create methods.
                        if (gg.GetPointSide(p1, p3, p2) == GeoTool.SideDef.SideRight)
                        {
                            RADIUS = RADIUS * -1;
                        }


                        returnValue = true;
                    }
                }
            }
            catch (Exception)
            {
                returnValue = false;
            }

            return returnValue;


        }

        /// <summary>
        /// CreateWithBulge
        /// </summary>
        /// <param name="spx">Startpunkt</param>
        /// <param name="spy">Startpunkt</param>
        /// <param name="epx">Endpunkt</param>
        /// <param name="epy">Endpunkt</param>
        /// <param name="bulge">Bulge als tan(Zentriwinkel/4)</param>
        /// <returns>Erfolgsnachweis</returns>
        public bool CreateWithBulge(double spx, double spy, double epx, double epy, double bulge)
        {
            // The bulge is tan(sweep/4), so ang is half the sweep, and the radius is
            // chord/(2·sin(ang)). Example: bulge 1 gives ang = π/2 and a radius of half the chord.
            double ang = Math.Atan(Math.Abs(bulge)) * 2;
            double radius = GeoTool.Get().CoordDistance2D(spx, spy, epx, epy) / (2 * Math.Sin(ang));
            // A positive bulge gives a negative radius. GetBulge applies the inverse sign rule.
            int vz = Math.Sign(bulge) * -1;
            radius = radius * vz;

            return Create(spx, spy, epx, epy, radius);

        }

        /// <summary>
        /// Erzeugt einen Kreisbogen, wenn Start und Endpunkt bereits vorhanden sind
        /// </summary>
        /// <param name="pa">Startpunkt</param>
        /// <param name="pe">Endpunkt</param>
        /// <param name="radius">Ausrundung. Das Vorzeichen bestimmt, auf welcher Seite der Mittelpunkt und damit der Kreisbogen liegt. 
        /// Großer Radius erzeugt einen großen Kreisbogen, kleiner Radius einen kleinen Kreisbogen -> Winkel bezieht sich auf den kleineren Kreisbogen</param>
        /// <returns>Erfolgsnachweis</returns>
        public bool Create(InterfacePointBase pa, InterfacePointBase pe, double radius)
        {
            return Create(pa.X, pa.Y, pe.X, pe.Y, radius);

        }

        public bool CheckIsSmallerArc()
        {
            return isSmaller;
        }


        /// <summary>
        /// Erzeugt einen Kreisbogen, wenn Start und Endpunkt bereits vorhanden sind
        /// </summary>
        /// <param name="spx">Startpunkt</param>
        /// <param name="spy">Startpunkt</param>
        /// <param name="epx">Endpunkt</param>
        /// <param name="epy">Endpunkt</param>
        /// <param name="radius">Ausrundung. Das Vorzeichen bestimmt, auf welcher Seite der Mittelpunkt und damit der Kreisbogen liegt. 
        /// Großer Radius erzeugt einen großen Kreisbogen, kleiner Radius einen kleinen Kreisbogen -> Winkel bezieht sich auf den kleineren Kreisbogen</param>
        /// <returns></returns>
        public bool Create(double spx, double spy, double epx, double epy, double radius)
        {
            bool returnValue = false;
            GeoTool gtl = GeoTool.Get();
            SP.setCoord(spx, spy);
            EP.setCoord(epx, epy);
            RADIUS = radius;
            if (radius != 0 && gtl.PointDistance(SP, EP) > 0)
            {
                double originDistance = gtl.PointDistance(SP, EP);

                // A radius shorter than half the chord cannot reach both points, so its magnitude
                // is raised to half the chord and its sign kept. Example: chord 10, radius -3
                // gives radius -5 and the centre at the chord midpoint.
                if (originDistance / 2 > Math.Abs(this.RADIUS))
                {
                    if (this.RADIUS > 0)
                    {
                        this.RADIUS = originDistance / 2;
                    }
                    else
                    {
                        this.RADIUS = originDistance / 2 * -1;
                    }
                }

                // The centre lies on the perpendicular bisector of the chord at distance sqrt(R² -
                // (chord/2)²) from the midpoint. Example: chord 10, radius 13 gives an offset of
                // 12.
                double tiefe = (originDistance / 2);
                double eh2 = RADIUS * RADIUS - tiefe * tiefe;
                double abstandWert = 0; //eh2 ist für den kleiner Kreisbogen verwendbar

                //wenn eh2 extrem klein ist null machen.
                if (Math.Abs(eh2) > 0.000001)
                {
                    abstandWert = Math.Sqrt(Math.Abs(eh2));
                }

                double directionAngle = gtl.PointDirection(SP, EP);


                // A positive radius puts the centre to the right of the direction SP→EP and a
                // negative radius to the left. The original argument is tested because the clamp
                // above keeps the sign.
                if (radius > 0)
                {
                    directionAngle -= GeoTool.M_PI_2;
                }
                else
                {
                    directionAngle += GeoTool.M_PI_2;
                }

                double trimmedDirectionAngle = GeoTool.Get().TrimAngle(directionAngle);

                GeoPoint hilfsPoint = new GeoPoint();
                bool gg = gtl.CalculatePointVector(SP, tiefe, gtl.PointDirection(SP, EP), ref hilfsPoint);

                bool gg1 = gtl.CalculatePointVector(hilfsPoint, abstandWert, directionAngle, ref centerpoint);

                this.CheckIsSmallerArc();

                returnValue = true;
            }
            return returnValue;
        }


        /// <summary>
        /// Erzeugt einen Kreisbogen, wenn Start und Endpunkt bereits vorhanden sind
        /// </summary>
        /// <param name="spx">Startpunkt</param>
        /// <param name="spy">Startpunkt</param>
        /// <param name="epx">Endpunkt</param>
        /// <param name="epy">Endpunkt</param>
        /// <param name="radius">Ausrundung. Das Vorzeichen bestimmt, auf welcher Seite der Mittelpunkt und damit der Kreisbogen liegt. 
        /// Großer Radius erzeugt einen großen Kreisbogen, kleiner Radius einen kleinen Kreisbogen -> Winkel bezieht sich auf den kleineren Kreisbogen</param>
        /// <param name="angle">Arcangle</param>
        /// <returns></returns>
        public bool Create(double spx, double spy, double epx, double epy, double radius, double angle)
        {
            bool returnValue = false;
            GeoTool gtl = GeoTool.Get();
            SP.setCoord(spx, spy);
            EP.setCoord(epx, epy);
            RADIUS = radius;
            ANGLE = angle;
            if (radius != 0 && gtl.PointDistance(SP, EP) > 0)
            {
                double tiefe = (gtl.PointDistance(SP, EP) / 2);
                double eh2 = RADIUS * RADIUS - tiefe * tiefe;
                double abstandWert = 0;
                if (Math.Abs(eh2) > 0.000001)
                {
                    abstandWert = Math.Sqrt(Math.Abs(eh2));
                }

                double directionAngle = gtl.PointDirection(SP, EP);

                if (radius > 0)
                {
                    directionAngle -= GeoTool.M_PI_2;
                }
                else
                {
                    directionAngle += GeoTool.M_PI_2;
                }

                double trimmedDirectionAngle = GeoTool.Get().TrimAngle(directionAngle);

                GeoPoint hilfsPoint = new GeoPoint();
                // For an angle above π the centre is moved to the other side of the chord, so the
                // large arc is produced instead of the one with the centre on the radius-sign
                // side.
                bool gg = gtl.CalculatePointVector(SP, tiefe, gtl.PointDirection(SP, EP), ref hilfsPoint);

                bool gg1 = gtl.CalculatePointVector(hilfsPoint, abstandWert, directionAngle, ref centerpoint);

                if (angle > Math.PI)
                {
                    isSmaller = false;

                    GeoTool.SideDef returnSide = gtl.GetPointSide(SP, EP, centerpoint);
                    if ((returnSide == GeoTool.SideDef.SideLeft) && radius < 0)
                    {
                        bool gg2 = gtl.CalculatePointVector(hilfsPoint, abstandWert * -1, directionAngle, ref centerpoint);
                    }
                    else if ((returnSide == GeoTool.SideDef.SideRight) && radius > 0)
                    {
                        bool gg3 = gtl.CalculatePointVector(hilfsPoint, abstandWert * -1, directionAngle, ref centerpoint);
                    }
                }

                returnValue = true;
            }
            return returnValue;
        }


        /// <summary>
        /// 180° Kreisbogen erzeugen
        /// </summary>
        /// <param name="spx"></param>
        /// <param name="spy"></param>
        /// <param name="epx"></param>
        /// <param name="epy"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public bool Create180(double spx, double spy, double epx, double epy, double radius)
        {
            bool returnValue = false;
            GeoTool gtl = GeoTool.Get();
            SP.setCoord(spx, spy);
            EP.setCoord(epx, epy);
            RADIUS = radius;
            isSmaller = false;
            if (radius != 0 && gtl.PointDistance(SP, EP) > 0)
            {
                double originDistance = gtl.PointDistance(SP, EP);

                if (originDistance / 2 > Math.Abs(this.RADIUS))
                {
                    if (this.RADIUS > 0)
                    {
                        this.RADIUS = originDistance / 2;
                    }
                    else
                    {
                        this.RADIUS = originDistance / 2 * -1;
                    }
                }

                double tiefe = (originDistance / 2);
                double eh2 = RADIUS * RADIUS - tiefe * tiefe;
                double abstandWert = 0; //eh2 ist für den kleiner Kreisbogen verwendbar

                //wenn eh2 extrem klein ist null machen.
                if (Math.Abs(eh2) > 0.000001)
                {
                    abstandWert = Math.Sqrt(Math.Abs(eh2));
                }

                double directionAngle = gtl.PointDirection(SP, EP);


                if (radius > 0)
                {
                    directionAngle -= GeoTool.M_PI_2;
                }
                else
                {
                    directionAngle += GeoTool.M_PI_2;
                }

                double trimmedDirectionAngle = GeoTool.Get().TrimAngle(directionAngle);

                GeoPoint hilfsPoint = new GeoPoint();
                bool gg = gtl.CalculatePointVector(SP, tiefe, gtl.PointDirection(SP, EP), ref hilfsPoint);

                bool gg1 = gtl.CalculatePointVector(hilfsPoint, abstandWert, directionAngle, ref centerpoint);

                returnValue = true;
            }
            return returnValue;
        }


        public bool CreateSECONDVERSION(double spx, double spy, double epx, double epy, double radius, double angle)
        {
            bool returnValue = false;
            GeoTool gtl = GeoTool.Get();
            SP.setCoord(spx, spy);
            EP.setCoord(epx, epy);
            RADIUS = radius;
            ANGLE = angle;
            if (radius != 0 && gtl.PointDistance(SP, EP) > 0)
            {
                double tiefe = (gtl.PointDistance(SP, EP) / 2);
                double eh2 = RADIUS * RADIUS - tiefe * tiefe;
                double abstandWert = 0;
                if (Math.Abs(eh2) > 0.000001)
                {
                    abstandWert = Math.Sqrt(Math.Abs(eh2));
                }

                double directionAngle = gtl.PointDirection(SP, EP);

                if (radius > 0)
                {
                    directionAngle -= GeoTool.M_PI_2;
                }
                else
                {
                    directionAngle += GeoTool.M_PI_2;
                }

                double trimmedDirectionAngle = GeoTool.Get().TrimAngle(directionAngle);

                GeoPoint hilfsPoint = new GeoPoint();
                bool gg = gtl.CalculatePointVector(SP, tiefe, gtl.PointDirection(SP, EP), ref hilfsPoint);

                bool gg1 = gtl.CalculatePointVector(hilfsPoint, abstandWert, directionAngle, ref centerpoint);

                if (angle > (Math.PI / 2))
                {
                    GeoTool.SideDef returnSide = gtl.GetPointSide(SP, EP, centerpoint);
                    if ((returnSide == GeoTool.SideDef.SideLeft) && radius < 0)
                    {
                        gg = gtl.CalculatePointVector(hilfsPoint, abstandWert * -1, directionAngle, ref centerpoint);
                    }
                    else if ((returnSide == GeoTool.SideDef.SideRight) && radius > 0)
                    {
                        bool gg2 = gtl.CalculatePointVector(hilfsPoint, abstandWert * -1, directionAngle, ref centerpoint);
                    }
                }


                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Erzeugt einen Vollkreis aus dem vorhandenen Mittelpunkt und Radius
        /// </summary>
        /// <returns></returns>
        public bool MakeCircle()
        {
            // Uses the three-argument overload, which builds a full circle from the centre and
            // radius.
            return Create(CP.X, CP.Y, RADIUS);
        }

        private bool isCircle = false;

        /// <summary>
        /// Erzeugt einen Vollkreis
        /// </summary>
        /// <param name="cpx">Mittelpunkt X</param>
        /// <param name="cpy">Mittelpunkt Y</param>
        /// <param name="radius">Radius</param>
        /// <returns></returns>
        public bool CreateCircle(double cpx, double cpy, double radius)
        {

            return Create(cpx, cpy, radius);


        }

        /// <summary>
        /// Erzeugt einen Vollkreis
        /// </summary>
        /// <param name="cpx">Mittelpunkt X</param>
        /// <param name="cpy">Mittelpunkt Y</param>
        /// <param name="radius">Radius</param>
        /// <returns></returns>
        public bool Create(double cpx, double cpy, double radius)
        {

            // SP and EP coincide on the circle. Because the radius is signed, a negative radius
            // puts them to the left of the centre.
            CP.setCoord(cpx, cpy);
            EP.setCoord(cpx + radius, cpy);
            SP.setCoord(cpx + radius, cpy);
            RADIUS = radius;
            isCircle = true;
            return true;

        }

        /// <summary>
        /// Erzeuge einen Kreisbogen, welcher die CalculateParalleLine-Funktion verwendet
        /// </summary>
        /// <param name="l1pa">Startpunkt L1</param>
        /// <param name="l1pe">Endpunkt  L1</param>
        /// <param name="l2pa">Startpunkt L2</param>
        /// <param name="l2pe">Endpunkt  L2</param>
        /// <param name="radius">Radius des Kreisbogens</param>
        /// <returns></returns>
        public bool CreateTangential(InterfacePointBase l1pa, InterfacePointBase l1pe, InterfacePointBase l2pa, InterfacePointBase l2pe, double radius)
        {
            bool returnValue = false;
            try
            {
                GeoTool gt = GeoTool.Get();

                double mdist;

                GeoTool.SideDef side;
                // The side of l2pe relative to line 1 decides whether the lines are shifted to the
                // left or the right. The centre is where the two shifted lines meet.
                side = gt.GetPointSide(l1pa, l1pe, l2pe);
                double calcradius = Math.Abs(radius);
                if (side == GeoTool.SideDef.SideRight)
                {
                    calcradius = calcradius * -1;
                }

                GeoPoint p1start = new GeoPoint();
                GeoPoint p1end = new GeoPoint();
                GeoPoint p2start = new GeoPoint();
                GeoPoint p2end = new GeoPoint();

                // Linie um radius verschieben
                gt.CalculateParallelLine(l1pa, l1pe, p1start, p1end, calcradius);
                gt.CalculateParallelLine(l2pa, l2pe, p2start, p2end, calcradius);

                //Schnittpunkt von beiden Geraden (Punkt, den beide hätten)
                GeoPoint meetp = new GeoPoint();
                GeoTool.MeetPointDef returnvalue = gt.GetMeetPoint(p1start, p1end, p2start, p2end, ref meetp);

                GeoPoint cp3start = new GeoPoint();
                GeoPoint cp3end = new GeoPoint();

                //Den Startpunkt des Kreisbogens bestimmen, indem der Winkel vom Schnittpunkt zum Linienpunkt bestimmt wird
                gt.CheckPointOnLineDistance(l1pa, l1pe, meetp, ref cp3start, out mdist);
                gt.CheckPointOnLineDistance(l2pa, l2pe, meetp, ref cp3end, out mdist);

                this.SP.set(cp3start);
                this.EP.set(cp3end);
                this.CP.set(meetp);
                this.RADIUS = Math.Abs(radius);
                // Here a left turn gives a negative radius, the opposite of the sign taken for
                // calcradius above.
                if (side == GeoTool.SideDef.SideLeft)
                {
                    this.RADIUS = this.RADIUS * -1;
                }

                isSmaller = true;

                returnValue = true;
            }
            catch
            {
                returnValue = false;
            }
            return returnValue;
        }


        /// <summary>
        /// The values are taken as given, with no check that the points lie at the radius from the
        /// centre.
        /// </summary>
        public bool CreateFromData(InterfacePointBase sp, InterfacePointBase ep, InterfacePointBase cp, double radius, bool smallerarc)
        {
            this.startpoint.set(sp);
            this.endpoint.set(ep);
            this.centerpoint.set(cp);
            this.RADIUS = radius;
            this.isSmaller = smallerarc;
            return true;
        }

        /// <summary>
        /// Kreisbogen neu wegen Startpunkt aber alle anderen Punkte bleiben gleich
        /// </summary>
        /// <returns></returns>
        public bool Recalculate()
        {
            GeoTool gtl = GeoTool.Get();

            double tiefe = gtl.PointDistance(SP, EP) / 2;
            double eh2 = RADIUS * RADIUS - tiefe * tiefe;

            double abstandWert = 0;
            if (Math.Abs(eh2) > 0.000001)
            {
                abstandWert = Math.Sqrt(Math.Abs(eh2));
            }

            double directionAngle = gtl.PointDirection(SP, EP);
            if (arc_radius > 0)
            {
                directionAngle -= GeoTool.M_PI_2;
            }
            else
            {
                directionAngle += GeoTool.M_PI_2;
            }

            double trimmedDirectionAngle = GeoTool.Get().TrimAngle(directionAngle);

            GeoPoint hilfsPoint = new GeoPoint();
            bool gg = gtl.CalculatePointVector(SP, tiefe, gtl.PointDirection(SP, EP), ref hilfsPoint);
            // The centre is always placed on the radius-sign side at the shorter bisector
            // distance, so an arc that was a large arc before is rebuilt as the small arc.
            bool gg1 = gtl.CalculatePointVector(hilfsPoint, abstandWert, (directionAngle), ref centerpoint);
            return true;

        }

        #endregion

        #region Informationsabfragen

        /// <summary>
        /// Liefert die gesamte Bogenlänge
        /// </summary>
        /// <returns></returns>
        public double GetArcLength()
        {
            double arcangle = GetArcAngle();
            // The π in the numerator and denominator cancels, so the length is |R| times the sweep
            // in radians. Example: radius 50 and a sweep of π/2 give 78.54.
            return Math.Abs((this.RADIUS) * GeoTool.M_PI * arcangle / GeoTool.M_PI);

        }

        public double GetArcLength(InterfacePointBase pointonarc)
        {
            double arcangle = GetArcAngle(pointonarc);
            return Math.Abs(RADIUS) * GeoTool.M_PI * arcangle / GeoTool.M_PI;

        }
        /// <summary>
        /// Liefert die Einzelwinkel des Bogens vom Mittelpunkt zu Start und Endpunkt
        /// </summary>
        /// <param name="startangle"></param>
        /// <param name="endangle"></param>
        /// <returns></returns>
        public bool GetAngles(out double startangle, out double endangle)
        {

            // For a negative radius start and end are swapped, so GetArcAngle always measures the
            // sweep in the same rotational sense, whichever way the arc runs.
            if (RADIUS > 0)
            {
                startangle = GeoTool.Get().PointDirection(centerpoint, startpoint);
                endangle = GeoTool.Get().PointDirection(centerpoint, endpoint);
            }
            else
            {
                startangle = GeoTool.Get().PointDirection(centerpoint, endpoint);
                endangle = GeoTool.Get().PointDirection(centerpoint, startpoint);
            }

            return true;
        }
        /// <summary>
        /// Liefert die Einzelwinkel des Bogens vom Mittelpunkt zu Start und einem Zwischenpunkt
        /// </summary>
        /// <param name="pointonarc"></param>
        /// <param name="startangle"></param>
        /// <param name="endangle"></param>
        /// <returns></returns>
        public bool GetAngles(InterfacePointBase pointonarc, out double startangle, out double endangle)
        {
            if (RADIUS > 0)
            {
                startangle = GeoTool.Get().PointDirection(centerpoint, startpoint);
                endangle = GeoTool.Get().PointDirection(centerpoint, pointonarc);

            }
            else
            {
                startangle = GeoTool.Get().PointDirection(centerpoint, pointonarc);
                endangle = GeoTool.Get().PointDirection(centerpoint, startpoint);
            }

            return true;


        }

        /// <summary>
        /// Liefert den Arcwinkel
        /// </summary>
        /// <returns></returns>
        public double GetArcAngle()
        {
            double startangle, endangle;
            bool rr = GetAngles(out startangle, out endangle);
            // The sweep is 2π minus end plus start, brought into range by TrimAngle. Example:
            // start 1.0, end 0.5 gives a sweep of 0.5 rad.
            return GeoTool.Get().TrimAngle(GeoTool.M_2_PI - endangle + startangle);

        }

        /// <summary>
        /// Liefert den Arcwinkel zu einem beliebigen Zwischenpunkt
        /// </summary>
        /// <returns></returns>
        public double GetArcAngle(InterfacePointBase pointonarc)
        {
            double startangle, endangle;
            bool rr = GetAngles(pointonarc, out startangle, out endangle);
            return GeoTool.Get().TrimAngle(GeoTool.M_2_PI - endangle + startangle);

        }


        /// <summary>
        /// Liefert eine BoundingBox des Kreisbogen
        /// </summary>
        /// <param name="upperleftx"></param>
        /// <param name="upperlefty"></param>
        /// <param name="underrightx"></param>
        /// <param name="underrighty"></param>
        public void GetBoundingBox(out double upperleftx, out double upperlefty, out double underrightx, out double underrighty)
        {
            // This is the box of the full circle, so it can be larger than the arc.
            // CalculateExtentsExact gives a tighter box.
            double radius = Math.Abs(RADIUS);
            upperleftx = this.CP.X - radius;
            upperlefty = this.CP.Y - radius;
            underrightx = this.CP.X + radius;
            underrighty = this.CP.Y + radius;

        }

        /// <summary>
        /// Prüfe ob der Punkt 'in' der winkelmäßigen Bogenfläche beinhaltet ist (tol ist in der Fläche)
        /// </summary>
        /// <param name="point"></param>
        /// <param name="tol"></param>
        /// <returns></returns>
        public bool CheckPointInsideArcArea(InterfacePointBase point, double tol)
        {

            if (this.CheckPointInsideAngles(point) == true)
            {
                // tol only widens the radial limit. The angular test has no tolerance.
                if (GeoTool.Get().PointDistance(point, this.centerpoint) <= (this.RadiusValue + tol))
                {
                    return true;
                }

            }

            return false;
        }

        /// <summary>
        /// Prüfe ob der Punkt 'in' der winkelmäßigen Bogenfläche beinhaltet ist
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public bool CheckPointInsideAngles(InterfacePointBase point)
        {
            bool returnValue = false;

            if (IsCircle)
            {
                returnValue = true;
            }
            else
            {

                GeoPoint mp = CP; //Hilfsgrößen
                GeoPoint ap = null;
                GeoPoint ep = null;

                // The boundary rays are ordered by the radius sign, so the wedge test below does
                // not depend on the direction of travel.
                if (RADIUS > 0)
                {
                    ap = SP;
                    ep = EP;
                }
                else
                {
                    ap = EP;
                    ep = SP;
                }

                // A small arc needs the point right of the first ray and left of the second. A
                // large arc accepts everything except the region left of the first ray and right
                // of the second.
                if (isSmaller)
                {
                    GeoTool.SideDef mps;
                    GeoTool.SideDef eps;

                    mps = GeoTool.Get().GetPointSide(mp, ap, point);
                    eps = GeoTool.Get().GetPointSide(mp, ep, point);

                    if (mps == GeoTool.SideDef.SideRight)
                    {
                        if (eps == GeoTool.SideDef.SideLeft)
                        {

                            returnValue = true;
                        }
                    }
                }
                else
                {
                    GeoTool.SideDef mps;
                    GeoTool.SideDef eps;

                    mps = GeoTool.Get().GetPointSide(mp, ap, point);
                    eps = GeoTool.Get().GetPointSide(mp, ep, point);


                    if (mps == GeoTool.SideDef.SideLeft)
                    {
                        if (eps == GeoTool.SideDef.SideRight)
                        {

                            returnValue = false;
                        }
                        else
                        {
                            returnValue = true;
                        }
                    }
                    else
                    {
                        returnValue = true;
                    }
                }
            }
            return returnValue;
        }





        /// <summary>
        /// Prüfe ob der Bogen den Punkt beinhaltet und liefere die Messwerte. Für die Bestimmung des Punktes an der Bogenmitte.
        /// </summary>
        /// <param name="checkp">Prüfpunkt</param>
        /// <param name="nearestpoint">nächstgelegener Punkt falls zu / oder Punkt</param>
        /// <param name="distance">nachsterPunkt Distanz</param>
        /// <param name="param">Abstand von Startpunkt bis nachstemPunkt == Station falls Punkt auf Kreisbogen</param>
        /// <returns></returns>
        public GeoTool.MeetPointDef CheckPointOnArcDistanceAndParam(InterfacePointBase checkp, ref GeoPoint nearestpoint, out double distance, out double param)
        {
            GeoTool.MeetPointDef retval = GeoTool.MeetPointDef.MeetNot;
            double passen = 0.00001;
            distance = 0;
            param = 0;
            // The nearest point is the projection of checkp onto the full circle along the ray
            // from the centre. The angular limits are tested afterwards.
            if (GeoTool.Get().CalculatePointVector(CP, Math.Abs(RADIUS), GeoTool.Get().PointDirection(CP, checkp), ref nearestpoint))
            {
                distance = GeoTool.Get().PointDistance(nearestpoint, checkp);

                retval = GeoTool.MeetPointDef.MeetRelative;

                // Points within 1e-5 of SP or EP snap to station 0 or to the full length before
                // the wedge test. Otherwise a match is only relative, with param left at 0.
                if (GeoTool.Get().PointDistance(nearestpoint, SP) < passen)
                {
                    param = 0;
                    retval = GeoTool.MeetPointDef.MeetAbsolute;
                }
                else if (GeoTool.Get().PointDistance(nearestpoint, EP) < passen)
                {
                    param = GetArcLength();
                    retval = GeoTool.MeetPointDef.MeetAbsolute;
                }
                else if (CheckPointInsideAngles(checkp))
                {
                    param = GetArcLength(checkp);
                    retval = GeoTool.MeetPointDef.MeetAbsolute;
                }
            }
            return retval;

        }



        /// <summary>
        /// Prüfe ob der Bogen den Punkt beinhaltet und liefere die Messwerte. Für die Bestimmung des Punktes an der Kreismitte.
        /// </summary>
        /// <param name="checkp"></param>
        /// <param name="nearestpoint"></param>
        /// <param name="distance"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public GeoTool.MeetPointDef CheckPointOnCircleDistanceAndParam(InterfacePointBase checkp, ref GeoPoint nearestpoint, out double distance, out double param)
        {
            GeoTool.MeetPointDef retval = GeoTool.MeetPointDef.MeetNot;
            distance = 0;
            param = 0;
            // The same projection onto the circle, but every point counts as absolute, whatever
            // the arc's limits.
            if (GeoTool.Get().CalculatePointVector(CP, Math.Abs(RADIUS), GeoTool.Get().PointDirection(CP, checkp), ref nearestpoint))
            {
                distance = GeoTool.Get().PointDistance(nearestpoint, checkp);
                retval = GeoTool.MeetPointDef.MeetAbsolute;
            }
            return retval;

        }





        /// <summary>
        /// Liefert den nächstgelegenen Punkt auf dem Bogen
        /// </summary>
        /// <param name="pickp"></param>
        /// <param name="nearestpoint"></param>
        /// <param name="dist"></param>
        /// <returns></returns>
        public override GeoTool.MeetPointDef GetNearestPoint(InterfacePointBase pickp, ref GeoPoint nearestpoint, out double dist)
        {
            double param = 0;
            return CheckPointOnArcDistanceAndParam(pickp, ref nearestpoint, out dist, out param);

        }

        /// <summary>
        /// Liefert den Abstand Sehne und Stich
        /// </summary>
        /// <param name="sehne"></param>
        /// <param name="stich"></param>
        /// <returns></returns>
        public bool GetSehneUndStich(out double sehne, out double stich)
        {
            GeoPoint mp = new GeoPoint();

            sehne = GeoTool.Get().PointDistance(SP, EP);
            bool gg = GeoTool.Get().CalculateMidPoint(EP, SP, ref mp);
            // The sagitta is the radius minus the distance from the centre to the chord midpoint.
            // Example: radius 13 and chord 10 give 13 - 12 = 1.
            stich = Math.Abs(RADIUS) - GeoTool.Get().PointDistance(CP, mp);


            return true;
        }

        /// <summary>
        /// Liefert die Bogenfläche über Näherungsberechnung
        /// </summary>
        /// <returns></returns>
        public double GetAreaSegment()
        {
            double sehne;
            double stich;
            this.GetSehneUndStich(out sehne, out stich);

            // This is the parabolic approximation, two thirds of chord times sagitta. Example:
            // chord 10 and sagitta 1 give 6.667.
            return (sehne * stich * 2) / 3;

        }

        /// <summary>
        /// Liefert die Bulge als tan(Centralwinkel/4)
        /// </summary>
        /// <returns></returns>
        public double GetBulge()
        {
            // A positive radius gives a negative bulge, matching CreateWithBulge. Example: a sweep
            // of π gives a magnitude of tan(π/4) = 1.
            double retval = Math.Tan(GetArcAngle() / 4);
            if (RADIUS > 0)
            {
                retval = retval * -1;
            }
            return retval;
        }



        public void CalculateArcPoint(InterfacePointBase arcpoint)
        {
            GeoPoint mp = new GeoPoint();

            double sehne;
            double stich;

            bool gg1 = GetSehneUndStich(out sehne, out stich);
            bool gg = GeoTool.Get().CalculateMidPoint(this.EP, this.SP, ref mp);

            double ang;
            // The perpendicular to the chord is turned toward the arc side given by the radius
            // sign. Going the sagitta length from the chord midpoint reaches the arc midpoint.
            if (this.RADIUS > 0)
            {
                ang = GeoTool.Get().PointDirection(this.SP, this.EP) + GeoTool.M_PI_2;
            }
            else
            {
                ang = GeoTool.Get().PointDirection(this.EP, this.SP) + GeoTool.M_PI_2;
            }

            bool gg2 = GeoTool.Get().CalculatePointVector(mp, stich, ang, ref mp);
            arcpoint.X = mp.X;
            arcpoint.Y = mp.Y;



        }


        public void CalculateExtentsExact(GeoExtents ext)
        {
            //Exakt, aber langsamer!
            GeoPoint temp = new GeoPoint();

            // Start, end and arc midpoint are added to the extents, so the box contains these
            // three points.
            CalculateArcPoint(temp);

            ext.ExtendByPoint(this.startpoint);
            ext.ExtendByPoint(this.endpoint);
            bool rr = ext.ExtendByPoint(temp);
        }

        #endregion

        //Attribute
        private double arc_radius = 0.0;
        private double arc_angle = 0.0;
        
        /// <summary>
        /// isSmaller is only set by Create with an angle, Create180, CreateTangential and
        /// CreateFromData. CheckPointInsideAngles reads it.
        /// </summary>
        private bool isSmaller = true; //Kleiner Kreisbogen oder nicht
        
        private GeoPoint startpoint = new GeoPoint(); //Startpunkt
        private GeoPoint endpoint = new GeoPoint();//Endpunkt
        private GeoPoint centerpoint = new GeoPoint();//Mittelpunkt

    }
	#endregion
}

/*
 * A station on a profile line: a point given by its station value along the line and a height,
 * plus radius, segment type and description. CreateVertex turns it into a line vertex with the
 * station as X and the height as Y, and drawObject draws at that spot. VertexNumber reads its
 * position from the parent line's station list. GetStationOffset takes the start station of the
 * line the parent links to. CreateCopy copies every field on top of the base copy.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using valtenia.VectorGeometry;
using solsaBex;
using lorlaZa;
using caldero;

namespace torvaRel
{
    public class CommonDataProfileLineStation : CommonDataBaseStation, garvotor_interface_drawable
    {
        /******************************************************************************/
        /*	attributes                                                                */
        /******************************************************************************/

        protected CommonDataProfileLine _parentLine=null;
        /// <summary>
        /// Link to the vertex this station came from. Copies get a new link to the same original.
        /// </summary>
        protected CommonDataLineVertexLinkGUID _originalLink=null;
        /// <summary>
        /// Height at this station. GetRelativeHeight and SetRelativeHeight read and write it
        /// unchanged.
        /// </summary>
        protected double _height=0;
        protected double _radius=0;
        protected CommonDataLineVertex.SegmentTypeDef _segmentType;
        protected String _description;

        /******************************************************************************/
        /*	constructors                                                              */
        /******************************************************************************/

        public CommonDataProfileLineStation()
        {
        }
        public CommonDataProfileLineStation(CommonDataProfileLine parentLine , double stationValue) 
        {
            _parentLine=parentLine;
            _stationValue=stationValue;
        }

        public int VertexNumber 
        {
            get
            {
                // The position is 1-based: a station third in the parent's true station list gives
                // 3. Stations without a parent, or missing from that list, give 0.
                if (_parentLine!=null)
                {
                    List<CommonDataProfileLineStation> tList=_parentLine.GetTrueStationList();
                    if (tList.Contains(this)) {return tList.IndexOf(this)+1;}
                    
                }
                return 0; // leider ungültig
            }
        }

		public CommonDataLineVertexLinkGUID OriginalLink { get => _originalLink; set => _originalLink = value; }
		public double Height           { get => _height;         set => _height = value; }
		public double Radius           { get => _radius;         set => _radius = value; }
		public CommonDataLineVertex.SegmentTypeDef SegmentType      { get => _segmentType;    set => _segmentType = value; }
		public string     Description    { get => _description;    set => _description = value; }

        public void SetParentLine(CommonDataProfileLine line)
        {
            _parentLine = line;
        }

		public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // The callback's result is assigned back to each field, and the enum goes through the
            // callback as an int and is cast back.
            _originalLink=cb.AddObjectNullable<CommonDataLineVertexLinkGUID>(_originalLink);
            cb.AddDouble(ref _height);
            cb.AddDouble(ref _radius);
            _segmentType=(CommonDataLineVertex.SegmentTypeDef)cb.AddEnum((int)_segmentType);
            cb.AddString(ref _description);
            base.DefineSerializationData (cb); // muss aktuell noch nach hinten !!!
        }


//**************************************
		// interface garvotor_interface_drawable

        public override bool drawObject(localDisplayList GL)
        {
            // Draws the station at its profile coordinates. It adds a point of size .2 with this
            // station set as the connected object, and the description as text of size .1 at the
            // same spot.
            CommonDataLineVertex Vertex=this.CreateVertex();
            GL.AddLineWidth(.01); 

            GL.AddPoint3D(Vertex ,.2); 
            GL.SetConnectedObject(this);
            GL.AddText2D(_description,Vertex.X,Vertex.Y,.1);
            return true;
        }


//**************************************
		// interface cloneable

		
        public override CommonDataBaseStation CreateCopy()
        {
            // Copies without a parent line.
            return this.CreateCopy(null);
        }
        
        public override CommonDataBaseStation CreateCopy(CommonDataNamedLine parentLine)
        {
            // The cast expects base.CreateCopy to return a CommonDataProfileLineStation, whose
            // fields are then filled from this one. The original link gets a fresh link to the
            // same original rather than sharing this station's link object.
            CommonDataProfileLineStation tStation=((CommonDataProfileLineStation)base.CreateCopy(parentLine));
            if (_originalLink!=null) {tStation._originalLink=new CommonDataLineVertexLinkGUID(_originalLink.GetOriginal());}
            tStation._height=_height;
            tStation._radius=_radius;
            tStation._segmentType=_segmentType;
            tStation._description=_description;
            return tStation;
        }


		//**************************************
		// interface CommonDataBaseStation

		public override CommonDataBaseStation CallCreateStation()
		{
			return new CommonDataProfileLineStation();
		}

        public virtual CommonDataProfileLineStation CallCreateStation(CommonDataProfileLine parentLine , double stationValue) 
        {
            return new CommonDataProfileLineStation(parentLine,stationValue);
        }

        public override double GetStationOffset()
        {
            double tOffset=0;
            // Expects the parent line and its OriginalLink to be set. When the linked original is
            // null, the offset is 0.
            CommonDataNamedLine parentLine=_parentLine.OriginalLink.GetOriginal();
            if (parentLine!=null)
            {
                tOffset=parentLine.GetStartStation();
            }
            return tOffset;
        }

        public virtual double GetRelativeHeight()
        {
            return _height;
        }

        public virtual void SetRelativeHeight(double relativHeight)
        {
            _height=relativHeight;
        }

        /******************************************************************************/
        /*	methods                                                                   */
        /******************************************************************************/

        public CommonDataLineVertex CreateVertex()
        {
            // Example: station value 12.5 and height 3 give a vertex at X 12.5, Y 3 that carries
            // this station's segment type and description.
            return new CommonDataLineVertex() {X=_stationValue ,Y=_height , SegmentType=_segmentType ,Description=_description };
        }
    }
}

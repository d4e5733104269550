/*
 * Represents one navigation point whose position lives in an internal GeoPoint3D, with flags for
 * line and surface membership, a string ID, a list of named point-to-point edges and a parent
 * component. Serialization handles a layout chosen by the callback's SerializationVersion, then
 * the point object and the base data. drawObject decides what to add to a display list from shared
 * state in NavigationData._Instance: the highlight pass, the component selected for highlighting,
 * the selected destination and the active display filter. Inactive points are drawn as a small
 * cross regardless of filter or pass.
 */
using System.Collections.Generic;


using caldero;
using System.Drawing;
using lorlaZa;
using GeometrieManager;
using System.ComponentModel;




namespace privanex
{
    [DefaultPropertyAttribute("_InternalName")]
    public class NavigationPoint : NavigationObject, SerializationInterface, garvotor_interface_drawable
    {
	/// <summary>
	/// Set only through IsLinePoint or deserialization; the PunkteAufLinien filter in drawObject
	/// draws the point only when this is true.
	/// </summary>
	bool isLinePoint ;
	/// <summary>
	/// Set only through IsSurfacePoint or deserialization; the PunkteAufFlaechen filter draws the
	/// point only when this is true.
	/// </summary>
	bool isSurfacePoint ;
	/// <summary>
	/// Held as a string; layouts up to 3 store an int that is converted with ToString, so a stored
	/// 17 becomes "17".
	/// </summary>
	string pointID ;
	
	/// <summary>
	/// Backing store for _X, _Y and _Z; replacing it through _InternalGeoPoint changes what those
	/// properties read and write.
	/// </summary>
	GeoPoint3D internalGeoPoint = new GeoPoint3D();
	/// <summary>
	/// Exposed through _PointToPointList; _PointToPointListCount reads Count directly, so this list
	/// must not be set to null.
	/// </summary>
	List<NamedPointEdge> pointToPointList = new List<NamedPointEdge>();
	
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

	    // Layout 4 stores only the ID string by reference here and skips the description and int
	    // ID steps below.
	    if( cb.SerializationVersion == 0x0004 ) cb.AddString( ref this.pointID );

	    // Layout 3 reads or writes both membership flags and the description, then also falls into
	    // the int ID step below.
	    if( cb.SerializationVersion == 0x0003 )
	    {
	    cb.AddBool( ref this.isLinePoint );
	    cb.AddBool( ref this.isSurfacePoint );
	    this.beschreibung = cb.AddString( beschreibung );
	    }
	    
	    // Layout 2 carries only the description before the int ID.
	    if( cb.SerializationVersion == 0x0002 ) 
	    {
            this.beschreibung = cb.AddString(beschreibung);
	    }
	    
	    // Every layout up to 3, including 0 and 1, ends with an int ID; the local starts at 0 and
	    // is replaced by the callback's return value, so the string ID for these layouts always
	    // comes from this int.
	    if( cb.SerializationVersion <= 0x0003 )
            { 
		int id = 0 ;
		id = cb.AddInt( id );
		this.pointID = id.ToString();
            }

            // The point geometry and then the base data follow the version-specific fields in
            // every layout.
            cb.AddObject(internalGeoPoint);
            base.DefineSerializationData(cb);
        }



       /* ----------------------------- */
        /* |     Eigenschafts-Tags     | */
        /* ----------------------------- */

        #region Eigenschafts-Tags
        /* ---------------------------------------------- */
        /* | Der Name der Variablen wird im Properties- | */
        /* | Fenster durch den Description-Text erklärt | */
        /* | Die Category gibt den Unterpunkt im        | */
        /* | Properties-Fenster an                      | */
        /* ---------------------------------------------- */

            // ----------------------------------------
            // Liste der Punkt - Verbindungen
            [System.ComponentModel.Description("Verbindungsliste der Punkte")]
            [System.ComponentModel.DisplayName("Verbindungsliste")]
            [System.ComponentModel.Category("Eigenschaften")]
            [System.ComponentModel.Browsable(false)]
            public List<NamedPointEdge> _PointToPointList
            { get { return this.pointToPointList; } set { this.pointToPointList = value; } }

            // ----------------------------------------
            // Anzahl der Punkt - Verbindungen
            [System.ComponentModel.Description("Anzahl Punktverbindungen für diesen Punkt")]
            [System.ComponentModel.DisplayName("Verbindungsliste")]
            [System.ComponentModel.Category("Eigenschaften")]
            [System.ComponentModel.ReadOnly(true)]
            public int _PointToPointListCount
            { get { return this.pointToPointList.Count; } }

            // ----------------------------------------
            // Eltern-Objekt
            [System.ComponentModel.Description("Elternobjekt")]
            [System.ComponentModel.DisplayName("Elternobjekt")]
            [System.ComponentModel.Category("Eigenschaften")]
            [System.ComponentModel.Browsable(false)]
            public ComponentObject Parent { get { return this.parentComponent; } set { this.parentComponent = value; } }

            // ----------------------------------------
            // Punkt-ID
            [System.ComponentModel.Description("PunktID")]
            [System.ComponentModel.DisplayName("Punkt-ID")]
            [System.ComponentModel.Category("Eigenschaften")]
            [System.ComponentModel.ReadOnly(true)]
	    public string PointID
		{ get { return this.pointID; }
		  // The property grid shows this as read-only, but code can still assign it.
		  set { this.pointID = value; }
		}

            // ----------------------------------------
            // Kommentar
            [System.ComponentModel.Description("Kommentar")]
            [System.ComponentModel.DisplayName("Kommentar")]
            [System.ComponentModel.Category("Eigenschaften")]
            [System.ComponentModel.ReadOnly(false)]
            public string Kommentar
            { get { return this._Beschreibung; } set { this._Beschreibung = value; } }

            // ----------------------------------------
            // interner Punkt
            [System.ComponentModel.Description("interner Punkt")]
            [System.ComponentModel.DisplayName("interner Punkt")]
            [System.ComponentModel.Category("Eigenschaften")]
            [System.ComponentModel.Browsable(false)]
            public GeoPoint3D _InternalGeoPoint
            { get { return this.internalGeoPoint; } set { this.internalGeoPoint = value; } }

            // ----------------------------------------
            // X-Koordinate
            [System.ComponentModel.Description("X Koordinate")]
            [System.ComponentModel.DisplayName("X")]
            [System.ComponentModel.Category("Eigenschaften")]
            [System.ComponentModel.ReadOnly(true)]
            public double _X
            { get { return this.internalGeoPoint.X; } set { this.internalGeoPoint.X = value; } }

            // ----------------------------------------
            // Y-Koordinate
            [System.ComponentModel.Description("Y Koordinate")]
            [System.ComponentModel.DisplayName("Y")]
            [System.ComponentModel.Category("Eigenschaften")]
            [System.ComponentModel.ReadOnly(true)]
            public double _Y
            { get { return this.internalGeoPoint.Y; } set { this.internalGeoPoint.Y = value; } }

            // ----------------------------------------
            // Z-Koordinate
            [System.ComponentModel.Description("Z Koordinate")]
            [System.ComponentModel.DisplayName("Z")]
            [System.ComponentModel.Category("Eigenschaften")]
            [System.ComponentModel.ReadOnly(true)]
            public double _Z
            { get { return this.internalGeoPoint.Z; } set { this.internalGeoPoint.Z = value; } }

        #endregion
 
        // LINE, SURFACE POINT REGION

          public bool IsLinePoint
          { get { return this.isLinePoint; } set { this.isLinePoint = value; } }

          /// <summary>
          /// Read by the PunkteAufFlaechen filter in drawObject.
          /// </summary>
          public bool IsSurfacePoint
          { get { return this.isSurfacePoint; } set { this.isSurfacePoint = value; } }

	/// <summary>
	/// Leaves pointID null and the coordinates at the initial values of the internal point.
	/// </summary>
	public NavigationPoint() {}

/// <summary>
/// Coordinates pass through _X, _Y and _Z into the internal point created by the field initializer.
/// </summary>
public NavigationPoint( double x , double y , double z )
{ this._X = x ;
  this._Y = y ;
  this._Z = z ;
}

	public NavigationPoint( double x , double y , double z , string pointID )
	{ this._X = x ;
  	  this._Y = y ;
  	  this._Z = z ;
	  this.pointID = pointID ;
	}

	/// <summary>
	/// The parent set here is what drawObject compares with the component selected for
	/// highlighting, and what the Fixpunkte filter reads.
	/// </summary>
	public NavigationPoint( double x , double y , double z , ComponentObject parent , string pointID )
	{ this.parentComponent = parent ;
	  this._X = x ;
  	  this._Y = y ;
  	  this._Z = z ;
	  this.pointID = pointID ;
	}

/// <summary>
/// The comment goes into the inherited description field, and the name into the inherited name
/// field.
/// </summary>
public NavigationPoint( double x , double y , double z , string comment , string name , string pointID )
{ this._X = x ;
  this._Y = y ;
  this._Z = z ;
  this.beschreibung = comment ;
  this.name = name ;
  this.pointID = pointID ;
}
public NavigationPoint( double x , double y , double z , string comment , ComponentObject parent , string name , string pointID )
{ parentComponent = parent ;
  this._X = x ;
  this._Y = y ;
  this._Z = z ;
  this.beschreibung = comment ;
  this.name = name ;
  this.pointID = pointID ;
}

public bool drawObject( lorlaZa.localDisplayList GL )
        {
          // Set by some branches when the point has a comment; a null Kommentar also passes the
          // test against string.Empty, because null is not equal to the empty string.
          bool doShowComment = false ;
	
          // Only active points get markers, labels and symbols; inactive ones skip to the cross
          // further down in every pass.
          if( _IsActive )
          {
            // These modes stay in effect for all markers below until the reset at the end of the
            // method.
            GL.AddBorderFillModes( true , true );
            GL.AddLineWidth( lineWidth );
            GL.AddAdaptiveModesOff() ;

            // In the highlight pass only a text label is added, and only when CurrentUIStatus
            // equals widerstandGraph, which also satisfies the inequality test; no marker, comment
            // symbol or navigated symbol is drawn in this pass.
            if( GL.PerformingHighlight )
	    {
              if( 
		NavigationData._Instance.CurrentUIStatus != garvotor_naviConnection.UIStatus.widerstandDrahtname 
		&& NavigationData._Instance.CurrentUIStatus == garvotor_naviConnection.UIStatus.widerstandGraph 
		)
                GL.AddText2D
	          ( "Punkt: " + _Name ,
                 internalGeoPoint.X ,
                 internalGeoPoint.Y ,
                 diameterPointActive );
  	    }
            else
            {

              // punkt finden durch abfrage falls punkt im currently selected objekt

              if
              ( NavigationData._Instance.CurrentSelectedComponentObjectForHighlight != null 
		&& NavigationData._Instance.CurrentSelectedComponentObjectForHighlight == parentComponent
		)
              {
                // The point belongs to the component selected for highlighting, so it gets a white
                // inner dot and a red outer point whose size exceeds the inactive diameter by
                // 0.02, for example 0.12 when diameterPointInactive is 0.1. This branch takes
                // precedence over destination and filter and never sets doShowComment.
                GL.AddColorDef( Color.White );
                GL.AddPoint3D( internalGeoPoint.X , internalGeoPoint.Y , internalGeoPoint.Z , diameterPointInactive / 2 , diameterPointInactive );
                GL.AddColorDef( Color.Red );
                GL.AddPoint3D( internalGeoPoint.X , internalGeoPoint.Y , internalGeoPoint.Z , diameterPointInactive + 0.02 , lineWidth + 0.01 );
                GL.SetConnectedObject( this );
	      }

            // punkte anzeigen die als zielpunkt ausgewählt wurden
             else if ( this == NavigationData._Instance.CurrentSelectedDestinationObject )
             {
		// The selected destination point uses the same two-layer marker in orange, and it is the
		// only branch outside the filter switch that can flag a comment.
		if( Kommentar != string.Empty )  doShowComment = true ;
                GL.AddColorDef( Color.White );
                GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointInactive/2, diameterPointInactive );
                GL.AddColorDef( Color.Orange );
                GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointInactive +0.02, lineWidth+0.01 );
                GL.SetConnectedObject( this );
             }

              else
              {

                // All other points are drawn according to the global display filter. A case that
                // breaks early draws no marker and leaves doShowComment false, but the navigated
                // symbol below can still appear.
                switch( NavigationData._Instance.FilterGraphics )
                {
		  // alles draws every active point with the active border color and never flags a comment.
		  case displayFilter.alles: 
                    GL.AddColorDef( System.Drawing.Color.White );
                    GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointInactive/2, diameterPointInactive );

                    GL.AddColorDef( NavigationData._Instance.ActiveColorBorder );
                    GL.AddPoint3D( internalGeoPoint.X , internalGeoPoint.Y , internalGeoPoint.Z , diameterPointInactive , lineWidth  );

                    GL.SetConnectedObject( this );
                 break;

	        // alle punkte aus  der NavigationData 
		case displayFilter.Punkte :
		// Punkte triples both size arguments of the gray outer point, so a diameterPointActive of
		// 0.05 gives 0.15.
		if( Kommentar != string.Empty )  doShowComment = true ;
                GL.AddColorDef( System.Drawing.Color.White );
                GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointInactive/2, diameterPointInactive );
                GL.AddColorDef(  System.Drawing.Color.DimGray );
                GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointActive *3 , lineWidth * 3  );
                GL.SetConnectedObject( this );
              break;

             case displayFilter.Fixpunkte :
              // parentComponent is dereferenced here, so points shown under this filter need a
              // parent. Points of components with fixpoints get a sixfold gray marker and may flag
              // a comment; the others get a plain marker in InactiveColor.
              if( parentComponent.ContainsFixpoints )
	      { 
		 if( Kommentar != string.Empty )  doShowComment = true ;
                GL.AddColorDef( System.Drawing.Color.White );
                GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointInactive/2, diameterPointInactive );
                GL.AddColorDef( System.Drawing.Color.DimGray );
                GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointActive * 6, lineWidth * 6  );
                GL.SetConnectedObject( this );
	      }
              else
              {
                GL.AddColorDef( System.Drawing.Color.White );
                GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointInactive/2, diameterPointInactive );
                GL.AddColorDef( NavigationData._Instance.InactiveColor );
                GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointActive  , lineWidth  );
                GL.SetConnectedObject( this );
              }
              break;

            case displayFilter.PunkteAufLinien :
		// Points whose isLinePoint flag is false get no marker.
		if( ! this.isLinePoint ) break ;
                GL.AddColorDef( System.Drawing.Color.White );
                GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointInactive/2, diameterPointInactive);
                GL.AddColorDef( System.Drawing.Color.DimGray );
                GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointActive, lineWidth);
                GL.SetConnectedObject( this );
              break;

            case displayFilter.PunkteAufFlaechen :
               // Points whose isSurfacePoint flag is false get no marker.
               if( ! this.isSurfacePoint ) break ;
                GL.AddColorDef( System.Drawing.Color.White );
                GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointInactive/2 , diameterPointInactive );
                GL.AddColorDef( System.Drawing.Color.DimGray );
                GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointActive, lineWidth );
                GL.SetConnectedObject( this );
	      break;

            case displayFilter.PunkteAufLinieName :
            case displayFilter.LinieName :
	      // Both name filters leave membership to NavigationData.checkPointOfLine; a false result
	      // leaves the point unmarked.
	      if( ! NavigationData._Instance.checkPointOfLine( this ) ) break ;
                GL.AddColorDef( System.Drawing.Color.White );
                GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointInactive/2 , diameterPointInactive );
                GL.AddColorDef( System.Drawing.Color.DimGray );
                GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointActive, lineWidth );
                GL.SetConnectedObject( this );
              break;
            case displayFilter.PunkteAufFlaecheName :
               // Membership comes from NavigationData.checkPointOfSurface; a false result leaves
               // the point unmarked.
               if( ! NavigationData._Instance.checkPointOfSurface( this ) ) break ;
                GL.AddColorDef( System.Drawing.Color.White );
                GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointInactive/2 , diameterPointInactive );
                GL.AddColorDef( System.Drawing.Color.DimGray );
                GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointActive , lineWidth );
                GL.SetConnectedObject( this );
             break;

              // alle punkte aus NavigationDAta mit kommentar
             case displayFilter.PunkteMitKommentar:
              // Only points whose Kommentar differs from string.Empty, null included, are drawn
              // under this filter, and the flag is cleared so no extra comment marker follows.
              if( Kommentar != string.Empty )
              {
               GL.AddColorDef( System.Drawing.Color.White );
               GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointInactive/2, diameterPointInactive );
	       doShowComment = false ;
               GL.AddColorDef( System.Drawing.Color.DimGray );
               GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointActive, lineWidth  );
               GL.SetConnectedObject( this );
              }

              break;

            case displayFilter.Linien :
		// Linien draws the same marker as alles but also flags points that have a comment.
		if( Kommentar != string.Empty )  doShowComment = true ;
                    GL.AddColorDef( System.Drawing.Color.White );
                    GL.AddPoint3D( internalGeoPoint.X, internalGeoPoint.Y, internalGeoPoint.Z, diameterPointInactive/2, diameterPointInactive );

                    GL.AddColorDef( NavigationData._Instance.ActiveColorBorder );
                    GL.AddPoint3D( internalGeoPoint.X , internalGeoPoint.Y , internalGeoPoint.Z , diameterPointInactive , lineWidth  );

                    GL.SetConnectedObject( this );

              break;

	      // Filters not listed here draw no point marker.
	      default: break;

                }

             }

            // The comment marker is a red point plus two short vertical 2D strokes at the point's
            // X, one from Y+0.025 down to Y and one from Y-0.01 to Y-0.02.
            if( doShowComment )
            {
               GL.AddColorDef( System.Drawing.Color.Red );
               GL.AddPoint3D( this.internalGeoPoint.X, this.internalGeoPoint.Y, this.internalGeoPoint.Z, diameterPointActive +0.02 , 0.015 );
               GL.AddLine2D( this.internalGeoPoint.X , this.internalGeoPoint.Y + 0.025 , this.internalGeoPoint.X , this.internalGeoPoint.Y , 0.01 );
               GL.AddLine2D( this.internalGeoPoint.X , this.internalGeoPoint.Y - 0.01 , this.internalGeoPoint.X , this.internalGeoPoint.Y - 0.02 , 0.01 );
              }

	    // Points already navigated to get a green dot and a white tick made of two strokes, from
	    // (X-0.02, Y) to (X, Y-0.02) and then up to (X+0.02, Y+0.03). This runs after every
	    // branch, including one that drew nothing.
	    if( this.WasNavigatedTo )
	    {
               GL.AddColorDef( System.Drawing.Color.Green );
               GL.AddPoint3D( this.internalGeoPoint.X, this.internalGeoPoint.Y, this.internalGeoPoint.Z, (diameterPointActive+0.02)/2, diameterPointActive+0.02 );
               GL.AddColorDef( System.Drawing.Color.White );
               GL.AddLine2D( this.internalGeoPoint.X - 0.02 , this.internalGeoPoint.Y , this.internalGeoPoint.X , this.internalGeoPoint.Y - 0.02 , 0.005  );
               GL.AddLine2D( this.internalGeoPoint.X , this.internalGeoPoint.Y - 0.02 , this.internalGeoPoint.X + 0.02 , this.internalGeoPoint.Y + 0.03 , 0.005  );
	    }

            }
          }
          else
          {
            // Inactive points get a cross in InactiveColor, made of two diagonals spanning 0.04 in
            // X and Y around the point; this also happens in highlight passes.
            GL.AddLineWidth( lineWidth );
            GL.AddAdaptiveModesOff() ;
            GL.AddBorderFillModes( true , false );
            GL.AddColorDef( NavigationData._Instance.InactiveColor );
            GL.AddLine2D( this._X - 0.02 , this._Y - 0.02 , this._X + 0.02 , this._Y + 0.02 );
            GL.AddLine2D( this._X - 0.02 , this._Y + 0.02 , this._X + 0.02 , this._Y - 0.02 );
          }


            // Border and fill modes are reset on every path before returning, and the method
            // always returns true.
            GL.AddBorderFillModes( true , false );
	    return true;
        }


    }
}

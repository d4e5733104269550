/*
 * Defines the elements that make up a title block and the mouse-driven editing of them: images and
 * lines spanned by a start and an end point, positioned texts, text variables whose content is
 * looked up live by type, the frame record and the construction state. Dragging works by handing a
 * static MouseMove callback to the interactive context. dragImage, dragLine and dragText first
 * copy the element and the frame bounds into static fields, so only one drag per element kind can
 * be in progress. Each callback rewrites the element's points in place and draws a preview on the
 * dragging display list. Whether lines and texts draw themselves depends on the active
 * Konstruktion held by the stempelfeld singleton, and line dragging also reads the anchor picked
 * by stempelfeld.selObjekt.
 */
using System;
using System.Collections.Generic;
using GeometrieManager;
using lorlaZa;
using global::brilaLor;
using System.Drawing;
using solsaBex;
using WelvaNix;
using System.IO;


namespace brilaLor
{
    /// <summary>
    /// Bild im Stempelfeld
    /// </summary>
    public class garvotorImage
    {
        private Image p_image; // Das Imageobjekt

        private string name = "";
        private string pfad = "";

        /// <summary>
        /// Start and end corner; dragging moves or resizes the image by rewriting these points'
        /// coordinates in place, so every holder of the same GeoPoint objects sees the change.
        /// </summary>
        private GeoPoint sp = new GeoPoint();
        private GeoPoint ep = new GeoPoint();

        #region constructor

        public garvotorImage()
        {
        }
        #endregion



        #region instances

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Pfad
        {
            get { return pfad; }
            set { pfad = value; }
        }

        public GeoPoint SP
        {
            get { return sp; }
            set { sp = value; }
        }

        public GeoPoint EP
        {
            get { return ep; }
            set { ep = value; }
        }

        public Image Image
        {
            get { return p_image; }
            set { p_image = value; }
        }
        #endregion

        #region methods


        /// <summary>
        /// Overwrites Name with the file name of Pfad, padded by one space on each side, so a path
        /// ending in logo.png gives " logo.png " and Name stays changed after the call.
        /// </summary>
        public override string ToString()
        {
            name = " " + Path.GetFileName(pfad) + " ";
            return name;
        }


        /// <summary>
        /// The static state filled here is shared by all images, so this must run right before the
        /// drag it prepares. In move mode the current size, EP minus SP, is kept as the offset: SP
        /// (10,10) and EP (40,30) give (30,20), so the image keeps its size while following the
        /// cursor.
        /// </summary>
        public void dragImage(graphicInteractiveContext GIC, double higth, double width, bool moveImage)
        {
            DrawDraggingImage.t = this;
            DrawDraggingImage.maxY = higth;
            DrawDraggingImage.maxX = width;
            DrawDraggingImage.moveImage = moveImage;

            if (moveImage)
            {
                DrawDraggingImage.offsetX = this.ep.X - this.sp.X;
                DrawDraggingImage.offsetY = this.ep.Y - this.sp.Y;
            }

            GIC.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(DrawDraggingImage.MouseMove));

        }

        public static class DrawDraggingImage
        {
            public static garvotorImage t;
            public static double maxX;
            public static double maxY;
            public static bool moveImage;

            public static double offsetX = 0;
            public static double offsetY = 0;


            /// <summary>
            /// In move mode the cursor is clamped to 0..maxX and 0..maxY and becomes the start
            /// corner, and the end corner is the start plus the offset. Continuing the example with
            /// maxX 70 and maxY 100, a cursor at (50,60) gives SP (50,60) and an end of (80,80),
            /// whose X is then capped to 70, so the image gets narrower at the edge.
            /// </summary>
            public static void MouseMove(graphicInteractiveContext.DraggingData dragging)
            {
                double newX = 0;
                double newY = 0;

                if (moveImage)
                {
                    if (dragging.World.Y > maxY)
                        dragging.World.Y = maxY;
                    if (dragging.World.X > maxX)
                        dragging.World.X = maxX;
                    if (dragging.World.Y < 0)
                        dragging.World.Y = 0;
                    if (dragging.World.X < 0)
                        dragging.World.X = 0;

                    t.sp.X = dragging.World.X;
                    t.sp.Y = dragging.World.Y;
                    
                    newX = t.sp.X + offsetX;
                    newY = t.sp.Y + offsetY;

                    
                }
                else
                {

                    // Resize mode takes the unclamped cursor as the end corner, but mirrors it
                    // around the start corner when it lies at a smaller X or Y. With SP.X 20 and
                    // cursor X 15 the end X is 25, so the end corner never lies at a smaller X or
                    // Y than the start.
                    newX = dragging.World.X;
                    newY = dragging.World.Y;

                    //negative richtung? waagerechte linie
                    if (dragging.World.X < t.sp.X)
                        newX = t.sp.X + (t.sp.X - dragging.World.X);

                    //negative richtung? 
                    if (dragging.World.Y < t.sp.Y)
                        newY = t.sp.Y + (t.sp.Y - dragging.World.Y);

                }
                //skalierung bremsen
                if (newY > maxY)
                    newY = maxY;
                // Both modes then cap the end corner at maxX and maxY; no lower cap is applied at
                // this point.
                if (newX > maxX)
                    newX = maxX;

                t.ep.X = newX;
                t.ep.Y = newY;

                // The preview is drawn in magenta on the dragging display list.
                DrawFunctions._Instance.drawImage(dragging.DGL, t, Color.Magenta);

            }
        }
        #endregion


    }

    public class garvotorLine : GeoLine, garvotor_interface_drawable
    {
        /// <summary>
        /// Only stored and returned; nothing shown here reads it.
        /// </summary>
        private double thickness;

        private string name = "";
        private string nummer = "";


        public garvotorLine()
        {
            
        }

        public double Thickness
        {
            get { return thickness; }
            set { thickness = value; }
        }

        public string Name
        {
            get
            {


                // The name is built anew on each read from a localized prefix and Nummer, so
                // renumbering in stempelfeld renames the line; the property has no setter.
                name = localizationString._Instance.getText(35816, "") + nummer;

                return name;
            }

        }

        public string Nummer
        {
            get { return nummer; }
            set { nummer = value; }
        }


        #region methods

        /// <returns>Name</returns>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// True only when both points exist and their Y values are exactly equal as doubles; a line
        /// with even a tiny Y difference is not horizontal.
        /// </summary>
        public bool isHorizontalLine
        {
            get
            {
                bool ishorizont = false;
                if (this.SP != null)
                    if (this.EP != null)
                        if (this.SP.Y == this.EP.Y)
                            ishorizont = true;

                return ishorizont;

            }
        }

        public bool isVerticalLine
        {
            get
            {
                // A plain negation, so a diagonal line, or one with a missing point, also counts
                // as vertical.
                return !isHorizontalLine;

            }
        }

        public bool drawObject(localDisplayList GL)
        {

            // Draws only while the active mode is Aktiv or the construction kind is Parallele,
            // both read from the stempelfeld singleton; the method returns true whether or not
            // anything was drawn.
            if (stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus == Konstruktion.Konstruktionsmodus.Aktiv  || stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsart == Konstruktion.Konstruktionsart.Parallele)
                DrawFunctions._Instance.drawLine(GL, this);


            return true;
        }

        public void dragLine(graphicInteractiveContext GIC, bool isHor, double higth, double width, bool moveLine)
        {
            // Stores this line, the direction, the bounds (higth as the Y limit, width as the X
            // limit) and the mode in static state shared by all lines.
            DrawDraggingLine.gl = this;
            DrawDraggingLine.isHor = isHor;
            DrawDraggingLine.maxY = higth;
            DrawDraggingLine.maxX = width;
            DrawDraggingLine.moveLine = moveLine;

            //uzu erst die Differenz berechnen die bleiben soll

            if (moveLine)
            {
                
                // In move mode the end-minus-start offset is kept, so the line's length and
                // direction survive the move.
                DrawDraggingLine.offsetX = this.EP.X - this.SP.X;
                DrawDraggingLine.offsetY = this.EP.Y - this.SP.Y;
            }

            GIC.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(DrawDraggingLine.MouseMove));

        }

        private static class DrawDraggingLine
        {
            public static GeoLine gl;
            public static bool isHor;
            public static double maxX = 0;
            public static double maxY = 0;
            public static bool moveLine = false;
            public static double offsetX = 0;
            public static double offsetY = 0;


            /// <summary>
            /// The cursor is first clamped into the frame, 0..maxX by 0..maxY, and all later steps
            /// use the clamped position.
            /// </summary>
            public static void MouseMove(graphicInteractiveContext.DraggingData dragging)
            {
                //skalierung bremsen
                if (dragging.World.Y > maxY)
                    dragging.World.Y = maxY;
                if (dragging.World.X > maxX)
                    dragging.World.X = maxX;
                if (dragging.World.Y < 0)
                    dragging.World.Y = 0;
                if (dragging.World.X < 0)
                    dragging.World.X = 0;

                double newX = 0;
                double newY = 0;
                if (moveLine)
                {
                    // In move mode the start point goes to the cursor and the end is computed from
                    // the offset, clamped on all four sides; that end is applied only after the
                    // direction step below.
                    gl.SP.X = dragging.World.X;
                    gl.SP.Y = dragging.World.Y;

                    newX = gl.SP.X + offsetX;
                    newY = gl.SP.Y + offsetY;



                    if (newY > maxY)
                        newY = maxY;
                    if (newX > maxX)
                        newX = maxX;
                    if (newY < 0)
                        newY = 0;
                    if (newX < 0)
                        newX = 0;
                }

                // Horizontal: when the picked anchor is a garvotorLine, the start takes the
                // anchor's start X and the cursor's Y; a GeoPoint, or no pick at all, leaves the
                // start as it is. The end gets the cursor X at the start's height, so start
                // (10,20) and cursor (50,35) without an anchor give the end (50,20).
                if (isHor)
                {

                    if (stempelfeld._Instance.garvotorObject is garvotorLine)
                    {
                        gl.SP.X = ((garvotorLine)stempelfeld._Instance.garvotorObject).SP.X;
                        gl.SP.Y = dragging.World.Y;

                    }

                    gl.EP.X = dragging.World.X;
                    gl.EP.Y = gl.SP.Y;
                }
                else
                {

                    // Vertical: with an anchor line the start takes the cursor's X and the
                    // anchor's start Y, and the end keeps the start's X with the cursor's Y.
                    if (stempelfeld._Instance.garvotorObject is garvotorLine)
                    {
                        gl.SP.X = dragging.World.X;
                        gl.SP.Y = ((garvotorLine)stempelfeld._Instance.garvotorObject).SP.Y;

                    }
                    gl.EP.X = gl.SP.X;
                    gl.EP.Y = dragging.World.Y;

                }
                // In move mode the offset result replaces the end just set, so the length is kept,
                // but the start may already have been moved onto the anchor's coordinate.
                if (moveLine)
                {
                    gl.EP.X = newX;
                    gl.EP.Y = newY;
                }

                // Clears the temporary drawing before the preview is added. The line is then drawn
                // in red and blue at the frame line width, with a marker on its end point, plus
                // one on its start point when moving.
                DrawFunctions._Instance._GI.RedrawTemp();
                dragging.DGL.AddColorDef(Color.Red, Color.Blue);
                dragging.DGL.AddLine2D(gl, stempelfeld._Instance._FrameLineWidth);
                dragging.DGL.SetConnectedObject(gl);
                dragging.DGL.AddPoint2D(gl.EP.X, gl.EP.Y, stempelfeld._Instance._pointWidth, stempelfeld._Instance._lineWidth);

                if(moveLine)
                    dragging.DGL.AddPoint2D(gl.SP.X, gl.SP.Y, stempelfeld._Instance._pointWidth, stempelfeld._Instance._lineWidth);
                

            }
        }



        #endregion
    }

    /// <summary>
    /// Datenaufname Planrahmen
    /// </summary>
    public class garvotorFrame
    {
        /// <summary>
        /// Hoehe
        /// </summary>
        public double _Height;

        /// <summary>
        /// Breite
        /// </summary>
        public double _Width;

        /// <summary>
        /// Lines belonging to the frame; the frame's width and height are what
        /// stempelfeldModuleConnection reports to the host.
        /// </summary>
        public List<garvotorLine> _FrameLines = new List<garvotorLine>();


    }

    /// <summary>
    /// A text whose shown content is chosen by its variable type, unless the free-text flag has
    /// fixed it to the stored string.
    /// </summary>
    public class garvotorTextVariable : garvotorText
    {
        private InterfaceModuleStempelfeld.VariablenTypen typ;
        /// <summary>
        /// When true, Text returns the stored string for every type; stempelfeld.setVariableByType
        /// sets it.
        /// </summary>
        private bool displayFreeText;

        #region constructor

        public garvotorTextVariable()
        {
        }


        #endregion

        #region instances

        public InterfaceModuleStempelfeld.VariablenTypen _Typ
        {
            get { return typ; }
            set { typ = value; }
        }

        public bool _DisplayFreeText
        {
            get { return displayFreeText; }
            set { displayFreeText = value; }
        }




        public override string Text
        {
            // Without the free-text flag the content is fetched live on every read from project,
            // company or print preview data, so it tracks those sources without being stored.
            // Datum gives today's date in the current culture's short format, the scale types give
            // "M 1:" followed by the scale value, Layout gives the selected plot frame's name or
            // "" when none is selected, and Freier_Text gives the stored string.
            get
            {
                if(displayFreeText)
                    return base.Text;

                if (typ == InterfaceModuleStempelfeld.VariablenTypen.Projektname)
                {
                    return Projekt._Instance._Projektinformationen._Projektbezeichnung;
                }
                if (typ == InterfaceModuleStempelfeld.VariablenTypen.Auftraggeber)
                {
                    return Projekt._Instance._Projektinformationen._Auftraggeber;
                }
                if (typ == InterfaceModuleStempelfeld.VariablenTypen.Datum)
                {
                    return System.DateTime.Today.ToShortDateString();
                }
                if (typ == InterfaceModuleStempelfeld.VariablenTypen.Maßstab_Hoehe)
                {
                    return "M 1:" + PrintPreviewData.MassstabValueY.ToString();
                }
                if (typ == InterfaceModuleStempelfeld.VariablenTypen.Maßstab_Laenge)
                {
                    return "M 1:" + PrintPreviewData.MassstabValueX.ToString();
                }
                if (typ == InterfaceModuleStempelfeld.VariablenTypen.Planrahmen)
                {
                    return Projekt._Instance._Planname;
                }
                if (typ == InterfaceModuleStempelfeld.VariablenTypen.Firmenname)
                {
                    return Firma._Instance._Adresse._Name;
                }
                if (typ == InterfaceModuleStempelfeld.VariablenTypen.Bearbeiter)
                {
                    return Projekt._Instance._Projektinformationen._ProjektBearbeiter;
                }
                if (typ == InterfaceModuleStempelfeld.VariablenTypen.Layout)
                {
                    if (InterfaceModulePlanrahmen._Instance.IF_GetSelectedPlotframe() != null)
                        return InterfaceModulePlanrahmen._Instance.IF_GetSelectedPlotframe().IF_GetName();
                    return "";
                }
                if (typ == InterfaceModuleStempelfeld.VariablenTypen.Baustelle)
                {
                   return Projekt._Instance._Projektinformationen._Baustelle;
                }
                if (typ == InterfaceModuleStempelfeld.VariablenTypen.Namenszusatz)
                {
                    return Projekt._Instance._Projektinformationen._Namenszusatz;
                }
                if (typ == InterfaceModuleStempelfeld.VariablenTypen.Straße)
                {
                    return Projekt._Instance._Projektinformationen._Strasse;
                }
                if (typ == InterfaceModuleStempelfeld.VariablenTypen.PLZ)
                {
                    return Projekt._Instance._Projektinformationen._PLZ;
                }
                if (typ == InterfaceModuleStempelfeld.VariablenTypen.Ort)
                {
                    return Projekt._Instance._Projektinformationen._Ort;
                }
                if (typ == InterfaceModuleStempelfeld.VariablenTypen.Freier_Text)
                {
                    return base.Text;
                }
               

                // Types with no branch above, such as massstab, Zeichnungsnummer and
                // Projektnummer, show the variable's name instead.
                return Name;



            }
            set
            {
                
                // Always stores into the base text; for types with a live value the getter ignores
                // it unless the free-text flag is set.
                base.Text = value;
            }
        }


        #endregion

        #region methods

        /// <summary>
        /// Returns the name rather than the text, unlike garvotorText.ToString.
        /// </summary>
        public override string ToString()
        {
            return Name.ToString();
        }

        #endregion

    }
    /// <summary>
    /// Text im Stempelfeld
    /// </summary>
    public class garvotorText : garvotor_interface_drawable
    {
        private string name = "";
        private string text = "";
        private GeoPoint gp = new GeoPoint();
        /// <summary>
        /// New texts start at height 5 in black.
        /// </summary>
        private double height = 5;
        private Color color = Color.Black;
       

        #region constructor

        public garvotorText()
        {
        }
        #endregion

        #region instances

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public virtual string Text
        {
            get { return text; }
            set { text = value; }
        }

        public GeoPoint GP
        {
            get { return gp; }
            set { gp = value; }
        }

        public double Height
        {
            get { return height; }
            set { height = value; }
        }

        public Color _Color
        {
            get { return color; }
            set { color = value; }
        }
        #endregion

        #region methods


        public override string ToString()
        {

            // When the stored text is not empty, Name is overwritten with it padded by spaces, so
            // "Plan" gives " Plan ". With empty text the current name is returned unchanged.
            if (text != "")
                name = " " + text + " ";

            return name;
        }

        public bool drawObject(localDisplayList GL)
        {

            // Draws in magenta only when the construction kind is Relativ and the object is Text
            // or Variable; the method always returns true.
            if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsart == Konstruktion.Konstruktionsart.Relativ)
                if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktion.Konstruktionsobjekt.Text || stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktion.Konstruktionsobjekt.Variable)
                    DrawFunctions._Instance.drawText(GL, this, System.Drawing.Color.Magenta);
            return true;
        }

        public void dragText(graphicInteractiveContext GIC, double higth, double width)
        {
            // Unlike dragLine and dragImage there is no offset: the text's anchor point jumps
            // straight onto the cursor.
            DrawDraggingText.t = this;
          
            DrawDraggingText.maxY = higth;
            DrawDraggingText.maxX = width;

            GIC.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(DrawDraggingText.MouseMove));
        }

        public static class DrawDraggingText
        {
            public static garvotorText t;
            public static double maxX;
            public static double maxY;

            public static void MouseMove(graphicInteractiveContext.DraggingData dragging)
            {
                //skalierung bremsen
                if (dragging.World.Y > maxY)
                    dragging.World.Y = maxY;
                if (dragging.World.X > maxX)
                    dragging.World.X = maxX;
                if (dragging.World.Y < 0)
                    dragging.World.Y = 0;
                if (dragging.World.X < 0)
                    dragging.World.X = 0;

              
                // The clamped cursor becomes the text's anchor, and the preview uses drawText's
                // default colour.
                t.GP.X = dragging.World.X;
                t.GP.Y = dragging.World.Y;

                DrawFunctions._Instance.drawText(dragging.DGL, t );
            }
        }

        #endregion

    }

    /// <summary>
    /// Describes what is being constructed and how; stempelfeld keeps the active instance and a
    /// list of earlier ones. A fresh instance has mode and kind None and object Rahmen, the first
    /// members of each enum, with horizontal-line mode on and point-line choosing off.
    /// </summary>
    public class Konstruktion
    {

        public double _FrameWidth;
        public double _FrameHeight;

        public Konstruktionsmodus _AktiverModus;

        public Konstruktionsobjekt _Konstruktionsobjekt;
        public Konstruktionsart _Konstruktionsart;
        public double _RelativX;
        public double _RelativY;

        public bool _IsChoosePointLineMode = false;

        public GeoPoint _Basispunkt = new GeoPoint();

        public bool _IsHorionztalLineMode = true;


        public enum Konstruktionsmodus
        {
            None,
            Aktiv,
            Inaktiv
        }

        public enum Konstruktionsobjekt
        {
            Rahmen,
            Linie,
            Text,
            Variable,
            Bild
        }

        public enum Konstruktionsart
        {
            None,
            Absolut,
            Relativ,
            Parallele
        }



    }




}

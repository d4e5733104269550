/*
 * A named point of a profile macro. Its Y and Z come from formulas evaluated by the parent macro,
 * either from the origin or relative to a reference point, and it can draw itself and be
 * transformed in the Y/Z plane. When a formula names one of two step-height variables, the point
 * keeps two copy points that hold a Bord variant and an Absenker variant of its formulas. Before
 * each calculation, it swaps to one of them according to the parent's _UseHoherAuftritt. The
 * parent must be set before calcCoords or drawObject runs, and a reference point must be
 * calculated before the points that use it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using torvaRel;
using solsaBex;
using lorlaZa;
using caldero;
using fennoNor;
#pragma warning disable CS8602


namespace zendeRa;

public class macroPoint : macroObjectBase, SerializationInterface, garvotor_interface_drawable, galnono.garvotor_interface_transformable
{
    #region Felder

    private string pointName = "";
    private double y;
    private double z;
    private string formulaY = "";
    private string formulaZ = "";
    private bool isFirst = false;
    private List<CommonDataPosition> listLvPos = new List<CommonDataPosition>();

    /// <summary>
    /// Not serialized here, so it has to be assigned again after loading, before calcCoords or
    /// drawObject dereferences it.
    /// </summary>
    private garvotorProfileMacro myParent;
    InterfaceOptionsGlobal.YesNoDef visableIn2D = InterfaceOptionsGlobal.YesNoDef.ja;
    /// <summary>
    /// Name cache of FlaechenList, rebuilt from the areas only in write mode.
    /// </summary>
    internal List<string> FlaechenNamen = [];
    public List<partOfMacro> FlaechenList = [];
    /// <summary>
    /// Holds either nothing or the Bord and Absenker variants made by createCopyPoints; it is saved
    /// from stream version 2 on.
    /// </summary>
    private List<macroPoint> copyPoints = [];
    private macroPoint _refPoint;


    #endregion

    #region Konstruktoren & Eventhandler

    public macroPoint()
    {
        
    }

    public override void DefineSerializationData(SerializationCallback cb)
    {
        // Writing uses version 4. Versions 3 and 4 store the base data and the visibility in
        // opposite order, so each branch has to keep its own sequence.
        cb.HandleVersion(4);
        if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
        {
            FlaechenNamen.Clear();
            foreach (var part in this.FlaechenList)
            {
                FlaechenNamen.Add(part._Name);
            }
        }
        if (cb.SerializationVersion == 4)
        {
            cb.AddString(ref pointName);
            cb.AddDouble(ref y);
            cb.AddDouble(ref z);
            cb.AddString(ref formulaY);
            cb.AddString(ref formulaZ);
            // The getter prefers the reference point's current name, so a renamed reference is
            // saved under its new name; on read, the string lands in refPname.
            _RefPointName = cb.AddString(this._RefPointName);
            cb.AddGenericObjectList(listLvPos);
            _refPoint = (macroPoint)cb.AddObjectReference(_refPoint, false);
            cb.AddBool(ref isFirst);
            cb.AddGenericObjectList(copyPoints);
            this.visableIn2D = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)this.visableIn2D);
            cb.AddGenericValueListString(ref this.FlaechenNamen);
            base.DefineSerializationData(cb);
        }
        else if (cb.SerializationVersion == 3)
        {
            cb.AddString(ref pointName);
            cb.AddDouble(ref y);
            cb.AddDouble(ref z);
            cb.AddString(ref formulaY);
            cb.AddString(ref formulaZ);
            _RefPointName = cb.AddString(this._RefPointName);
            cb.AddGenericObjectList(listLvPos);
            _refPoint = (macroPoint)cb.AddObjectReference(_refPoint, false);
            cb.AddBool(ref isFirst);
            cb.AddGenericObjectList(copyPoints);
            base.DefineSerializationData(cb);
            
            // In version 3, the visibility follows the base data, whereas version 4 writes it
            // before the area names and the base data.
            this.visableIn2D = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)this.visableIn2D);
            
        }
        else if (cb.SerializationVersion == 2)
        {
            cb.AddString(ref pointName);
            cb.AddDouble(ref y);
            cb.AddDouble(ref z);
            cb.AddString(ref formulaY);
            cb.AddString(ref formulaZ);
            _RefPointName = cb.AddString(this._RefPointName);
            cb.AddGenericObjectList(listLvPos);
            _refPoint = (macroPoint)cb.AddObjectReference(_refPoint, false);
            cb.AddBool(ref isFirst);
            cb.AddGenericObjectList(copyPoints);
        }
        else if (cb.SerializationVersion == 1)
        {
            cb.AddString(ref pointName);
            cb.AddDouble(ref y);
            cb.AddDouble(ref z);
            cb.AddString(ref formulaY);
            cb.AddString(ref formulaZ);
            _RefPointName = cb.AddString(this._RefPointName);
            cb.AddGenericObjectList(listLvPos);
            _refPoint = (macroPoint)cb.AddObjectReference(_refPoint, false);
            cb.AddBool(ref isFirst);
        }
        
    }
    
    public override string GetNodeIconName()
    {
        return "macroPointNode";
    }

    #endregion

    #region Eigenschaften

    [Browsable(false)]
    public override List<CommonDataPosition> _ListLvPos
    {
        get { return listLvPos; }
        set { listLvPos = value; }
    }

    [Browsable(false)]
    public garvotorProfileMacro _MyParent
    {
        get { return myParent; }
        set { myParent = value; }
    }

    
    [ReadOnly(true)]
    [Browsable(true)]
    [DisplayName("Referenzpunkt"), Category("Punktdaten"),
     Description("Referenzpunkt des Punktes")] 
    public string _RefPointName
    {
        // Refreshes the refPname cache from the reference point when one is set. Otherwise it
        // returns the last stored string, from the setter or from a read.
        get
        {
            if (_RefPoint != null)
            {
                this.refPname = _RefPoint._PointName;
            }
            return this.refPname;
        }
        set
        {
            this.refPname = value;
        }
    }
    
    [Browsable(false)]
    public macroPoint _RefPoint
    {
        get { return _refPoint; }
        set { _refPoint = value; }
    }
    
    
    [DefaultValue(""),
     Description("Name des Punktes"),
     Category("Punktdaten"),
     DisplayName("Punktname"),
     Browsable(true), 
     ReadOnly(false)]
    public string _PointName
    {
        get { return pointName; }
        set { pointName = value; }
    }

    [DefaultValue(""),
     Browsable(true),
     ReadOnly(true),
    DisplayName("Y"), Category("Punktdaten"), Description("Wert in Y-Richtung")]
    public double _Y
    {
        get { return y; }
        set { y = value; }
    }

    [ Browsable(true),
      ReadOnly(true),
      DefaultValue(""),
      Description("Wert in Z-Richtung"),
    DisplayName("Z"), Category("Punktdaten"),]
    public double _Z
    {
        get { return z; }
        set { z = value; }
    }
    
    
    [DisplayName("Formel Y"), Description("Formel Y-Richtung"), Category("Punktdaten"),
     ReadOnly(false), DefaultValue(""), Browsable(true)]
    public string _FormulaY
    {
        get { return formulaY; }
        set { formulaY = value; }
    }

    [ReadOnly(false), Browsable(true), DefaultValue(""),
     DisplayName("Formel Z"), Category("Punktdaten"),  Description("Formel Z-Richtung")]
    public string _FormulaZ
    {
        get { return formulaZ; }
        set { formulaZ = value; }
    }

    [Browsable(false)]
    public bool _IsFirst
    {
        get { return isFirst; }
        set
        {
            isFirst = value;    
        } 
    }

    
    [Category("Punktdaten"), Description("Sichtbarkeit im Grundriss"),
     DefaultValue(""), DisplayName("Sichtbar im Grundriss"),
     ReadOnly(false), Browsable(true)]
    public InterfaceOptionsGlobal.YesNoDef _VisableIn2D
    {
        get { return this.visableIn2D; }
        set { this.visableIn2D = value; }
    }

    #endregion

    #region Methoden

    public override IEnumerable<partOfMacro> GetConnectedMacroAreas()
    {
        return base.GetConnectedMacroAreas().Concat(FlaechenList);
    }

    public override string ToString()
    {
        return pointName;
    }
    private string refPname = ""; 
    /// <summary>
    /// An isFirst point is placed at the origin plus its formula results, and a point with a
    /// reference is placed at the reference's current y and z plus those results. If both apply,
    /// the reference branch runs second and wins; if neither applies, y and z keep their values.
    /// Example: the reference is at (2, 1), formulaY yields 0.5 and formulaZ yields -0.2, giving
    /// (2.5, 0.8). Error texts from calculateFormula are not used.
    /// </summary>
    public void calcCoords()
    {
        string fehlerText = "";
        if (isFirst)
        {
            setFormulaByCopyPoints();
            
            y = 0 + myParent.calculateFormula(formulaY, out fehlerText);
            z = 0 + myParent.calculateFormula(formulaZ, out fehlerText);
            createCopyPoints();
        }

        if (_refPoint != null)
        {
            setFormulaByCopyPoints();
            y = _refPoint.y + myParent.calculateFormula(formulaY, out fehlerText);
            z = _refPoint.z + myParent.calculateFormula(formulaZ, out fehlerText);
            createCopyPoints();
        }


    }

    /// <summary>
    /// Runs only while no copies exist and a formula contains a variable name with "Auftritt_"
    /// removed. It then builds a Bord copy with Absenker replaced by Bord, and an Absenker copy
    /// with the reverse replacement. Example: formulaY "Bord*2" gives "Bord*2" and "Absenker*2".
    /// The copies only carry formulas; no parent is set on them and they are never calculated.
    /// </summary>
    private void createCopyPoints()
    {
        if (copyPoints.Count == 0)
        {
            string formelBord, formelAbsenker;
            formelBord = userVariable.variableTyp.Auftritt_Bord.ToString().Replace("Auftritt_","");
            formelAbsenker = userVariable.variableTyp.Auftritt_Absenker.ToString().Replace("Auftritt_","");

            if (formulaY.Contains(formelBord)
                || formulaZ.Contains(formelBord)
                || formulaY.Contains(formelAbsenker)
                || formulaZ.Contains(formelAbsenker)
                )
            {
                macroPoint pointAsBord = new macroPoint();
                macroPoint pointAsAbsenker = new macroPoint();

                pointAsBord._PointName = userVariable.variableTyp.Auftritt_Bord.ToString();
                pointAsBord._FormulaY = formulaY; 
                pointAsBord._FormulaZ = formulaZ;
                if (formulaY.Contains(formelAbsenker))
                {
                    string newWert = formulaY.Replace(formelAbsenker, formelBord);
                    pointAsBord._FormulaY = newWert;
                }
                if (formulaZ.Contains(formelAbsenker))
                {
                    string newWert = formulaZ.Replace(formelAbsenker, formelBord);
                    pointAsBord._FormulaZ = newWert;
                }

                
                pointAsAbsenker._PointName = userVariable.variableTyp.Auftritt_Absenker.ToString();
                pointAsAbsenker._FormulaY = formulaY; 
                pointAsAbsenker._FormulaZ = formulaZ;
                if (formulaY.Contains(formelBord))
                {
                    string newWert = formulaY.Replace(formelBord, formelAbsenker);
                    pointAsAbsenker._FormulaY = newWert;
                }
                if (formulaZ.Contains(formelBord))
                {
                    string newWert = formulaZ.Replace(formelBord, formelAbsenker);
                    pointAsAbsenker._FormulaZ = newWert;
                }


                copyPoints.Add(pointAsBord);
                copyPoints.Add(pointAsAbsenker);
            }

        }
        
    }

    /// <summary>
    /// The variants are found by name; when one is missing, a new empty point is compared in its
    /// place. If the current Y or Z formula equals neither variant, the formulas have changed since
    /// the copies were made, so the copies are cleared and createCopyPoints rebuilds them
    /// afterwards. Otherwise both formulas switch to the Bord variant when the parent's
    /// _UseHoherAuftritt is true, else to the Absenker variant; with the example above and the flag
    /// false, formulaY becomes "Absenker*2".
    /// </summary>
    private void setFormulaByCopyPoints()
    {
        if (copyPoints.Count > 0)
        {
            macroPoint pointAsBord = new macroPoint();
            macroPoint pointAsAbsenker = new macroPoint();
            
            foreach (var copyPoint in copyPoints)
            {
                if (copyPoint._PointName == userVariable.variableTyp.Auftritt_Bord.ToString())
                {
                    pointAsBord = copyPoint;
                }
                if (copyPoint._PointName == userVariable.variableTyp.Auftritt_Absenker.ToString())
                {
                    pointAsAbsenker = copyPoint;
                }
            }
            
            if (
                (formulaY != pointAsBord._FormulaY && formulaY != pointAsAbsenker._FormulaY)
                || (formulaZ != pointAsBord._FormulaZ && formulaZ != pointAsAbsenker._FormulaZ))
            {
                copyPoints.Clear();
            }
            else
            {
                if (myParent._UseHoherAuftritt)
                {
                    formulaY = pointAsBord._FormulaY;
                    formulaZ = pointAsBord._FormulaZ;
                    
                }
                else
                {
                    formulaY = pointAsAbsenker._FormulaY;
                    formulaZ = pointAsAbsenker._FormulaZ;
                }
            }
        }

    }
    
    /// <summary>
    /// The adaptive modes are wrapped around DrawPoint only when at least one of them is on. Any
    /// exception, including one from a null parent, is caught and reported as false.
    /// </summary>
    public bool drawObject(localDisplayList GL)
    {
        try
        {
            
            bool useAdaptiveSize = myParent.TempLastAdaptiveSizeMode;
            bool useAdaptiveText = myParent.TempLastAdaptiveTextMode;
            if (useAdaptiveSize | useAdaptiveText){GL.AddAdaptiveModes(useAdaptiveSize, useAdaptiveText);}

            DrawPoint(GL);
           
            if (useAdaptiveSize | useAdaptiveText){GL.AddAdaptiveModesOff();}
            
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
    /// <summary>
    /// The group is started with this point, so the point and its label belong to it. A size of
    /// zero or less skips that element. The label reads like "P1 2.5 / 0.8", formatted with the
    /// current culture.
    /// </summary>
    private void DrawPoint(localDisplayList GL)
    {
        displayObjectGroup CurrentGroup = GL.StartGroup(this);

        if (myParent.TempLastDrawingPointSize > 0)
        {
            GL.AddPoint2D(_Y, _Z, myParent.TempLastDrawingPointSize);
        }

        if (myParent.TempLastDrawingTextSize > 0)
        {
            GL.AddText2D(_PointName + " " + _Y.ToString() + " / " + _Z.ToString(),
                _Y, _Z, 
            myParent.TempLastDrawingTextSize);
        }

        GL.StopGroup();
    }
    
    
    /// <summary>
    /// Both methods change only y and z, not the formulas, so the next calcCoords on an isFirst
    /// point or a referenced point recomputes the coordinates and replaces the transformed values.
    /// </summary>
    public void Transform(galnono.transformationDefinitionBase transformation)
    {
        transformation.Transform(ref y, ref z);
    }
    public void TransformProject(galnono.transformationDefinitionBase transformation)
    {
        transformation.Transform(ref y, ref z); 
    }
    
    #endregion
}

/*
 * Represents a point symbol: one insertion vertex with a plan rotation, a reference to a CAD
 * symbol, and an optional 3D model file with its own heading and cross-tilt angles. The
 * insertPoint field is shared by drawing, grips, transforms, the property grid, CPIXML export and
 * exchange import, and all of them read or change it directly. drawObject places the 2D symbol at
 * that point and, in 3D mode, adds either a bitmap billboard or the prefab model. CPIXML export
 * first runs the DA11 quantity export for the owning work object and then turns each position into
 * volume attributes. The nested PropertyData copies the object's state into fields when it is
 * built, and SaveChanges writes those fields back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;

using ixderen;
using prirozo;
using callator;
using solsaBex;
using solvino;
using solvino.drareTra;
using solvino.solsaBex;
using static talbeNia.filterFramework;
using solvino.CalleVia;
using solvino.lorlaZa;
using caldero;
using galnono;
using solvino.zalroRia;
using solvino.alveRo;
using static talbeNia.filterFramework;
using lorlaZa;
using caltaBex;
using telsaLor;
using caldero;
using galnono;
using zalroRia;
using alveRo;
using torvaRel;
using veltaNia.garvotor_commonUI.Editors;
using fennoNor;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.Extensions.Generic;
using selneVo;

using DevExpress.Utils;

using HelixToolkit.Wpf.SharpDX;

using SharpDX.Direct3D;

using valtenia.VectorGeometry;

using GeometrieManager;

using Point = valtenia.VectorGeometry.Point;
using Color = System.Drawing.Color;
using CalleVia;

namespace calvaTec.DataStructures
{
  /// <summary>
  /// Point-symbol GM object whose location is a single gmVertex. Most interface members answer from
  /// that vertex or from the rotation value.
  /// </summary>
  public class gmObjectPointsymbol : gmObjectBase, SerializationInterface, garvotor_interface_drawable, isl_interface_property, garvotor_interface_transformable, garvotor_interface_coordinatesystem, garvotor_interface_grip, garvotor_interface_gmObjektPointSymbol, garvotor_interface_PropertyRedirectProvider, ICalleViaImportUpdatable
  {
    /// <summary>
    /// Name of the throwaway export root under which volumes are built only for their properties.
    /// </summary>
    private const string TemporaryRootName = nameof(TemporaryRootName);

    /// <summary>
    /// CAD symbol reference drawn by drawObject. CheckSymbolConnection fills its
    /// InternalCadReference, and it is serialized from format version 1 on.
    /// </summary>
    CommonDataSymbolReference internalSymbol = new CommonDataSymbolReference();
    /// <summary>
    /// The single insertion vertex. TryUpdateEntity can replace this instance with a new one, so
    /// code that kept the old instance no longer sees the object's position.
    /// </summary>
    gmVertex insertPoint = new gmVertex();
    /// <summary>
    /// Plan rotation used for drawing, the grip handle, the coordinate system and GetRotationPoint.
    /// Transforms and grips change it in place.
    /// </summary>
    double rotation = 0;

    /// <summary>
    /// Backing field for Symbol3DFile. A null value means no 3D model is set, and drawing and
    /// export then fall back to the 2D bitmap or to default volumes.
    /// </summary>
    FileInfo _symbol3DFile;

    public gmObjectPointsymbol()
    {
      // VirtualVolumeObject has no setter, so this instance is the only one. Serialization reads
      // into it in place through AddObject.
      VirtualVolumeObject = new VolumeObject3D();
    }

    /// <summary>
    /// Acts only when the symbol has neither a CAD reference nor a referenced symbol. It picks a
    /// symbol name, maps some names to replacements through a fixed table, asks the CAD interface
    /// to add the symbol at insertPoint with the current rotation, and logs the outcome. Any
    /// exception is caught and logged as an error, so callers never see it.
    /// </summary>
    public void CheckSymbolConnection(CommonDataObjectNode node)
    {
      try
      {
        if (InternalSymbol.InternalCadReference == null)
        {
          if (internalSymbol.ReferencedSymbol == null)
          {
            string s = String.Empty;
            // An empty SecondName falls back to the default name "AX00".
            if (SecondName.Length > 0)
              s = SecondName;
            else
              s = "AX00";

            // Keeps the name as it was before remapping, so the not-found warning reports the name
            // that was actually looked up.
            string error_name = s;

            if (s.Length > 0)
            {
              // Both sides are upper-cased, so the match ignores case, and only the first matching
              // entry applies. Names not in the table pass through unchanged. Example: SecondName
              // "ms4" matches the "MS4" entry and becomes "AX0358".
              if (s.ToUpper() == "b6".ToUpper()) { s = "AX0006"; }
              else if (s.ToUpper() == "ax0033".ToUpper()) { s = "AX0080"; }
              else if (s.ToUpper() == "ax0025".ToUpper()) { s = "AX0072"; }
              else if (s.ToUpper() == "MS4".ToUpper()) { s = "AX0358"; }
              else if (s.ToUpper() == "AX0031".ToUpper()) { s = "AX0044"; }
              else if (s.ToUpper() == "AX0036".ToUpper()) { s = "AX0049"; }
              else if (s.ToUpper() == "AX0019".ToUpper()) { s = "AX0021"; }
              else if (s.ToUpper() == "AX0035".ToUpper()) { s = "AX0362"; }
              else if (s.ToUpper() == "AX0037".ToUpper()) { s = "AX0050"; }
              else if (s.ToUpper() == "ax0038".ToUpper()) { s = "AX0051"; }
              else if (s.ToUpper() == "AX0017".ToUpper()) { s = "AX0019"; }

              isl_interface_cadDataBlockReference2D cadref = null;
              bool foundOk = solsaBex.InterfaceModuleCAD.Instance.IF_PerformAddSymbolToDrawing("", s, insertPoint, rotation, out cadref);
              // The returned reference is stored even when it is null or the lookup failed, so a
              // failed attempt still leaves InternalCadReference set to whatever came back.
              internalSymbol.InternalCadReference = cadref;
              // Three outcomes are logged: found with a null reference is an error, found with a
              // reference is an info message naming the new symbol, and not found is a warning
              // naming the original symbol.
              if (foundOk)
              {
                if (cadref == null)
                {
                  GARVOTOR_errorList._Instance.addError("The symbol in the GM-Object '" + this.Name + "' has no contents (symbolname: " + s + ")");
                }
                else
                {
                  GARVOTOR_errorList._Instance.addInfo("The symbol in the GM-Object '" + this.Name + "' has been changed (new symbolname: " + s + ")");
                }
              }
              else
              {
                GARVOTOR_errorList._Instance.addWarning("The GM-Object '" + this.Name + "': the symbol '" + error_name + "' was not found in the drawing");
              }
            }
            else
            {
              GARVOTOR_errorList._Instance.addError("The symbol in the GM-Object '" + this.Name + "' was not found in the drawing");
            }
          }
        }
      }
      catch (Exception e)
      {
        GARVOTOR_errorList._Instance.addError("Error updating the symbol in the GM-Object '" + Name + "': " + e.Message);
      }
    }

    /// <summary>
    /// the id of this class for serialisation
    /// </summary>
    override public void DefineSerializationData(SerializationCallback cb)
    {
      // Current format version. Data written at this version goes through every case below.
      const int serializationVersion = 3;

      cb.HandleVersion(serializationVersion);

      // The cases fall through with goto, from the newest fields to the oldest. Data stored at
      // version 1 reads only the case 1 fields, and the newer properties keep their defaults. A
      // new field has to go into a new top case that jumps to case 3, so the order of the older
      // fields stays the same.
      switch (cb.SerializationVersion)
      {
        case 3:
          Symbol3DCrossAngle = cb.AddDouble(Symbol3DCrossAngle);
          goto case 2;

        case 2:
          Symbol3DRotation = cb.AddDouble(Symbol3DRotation);
          cb.AddObject(VirtualVolumeObject);
          // The value is assigned through the Symbol3DFile setter, so its checks also apply while
          // reading. A stored file with an unsupported extension makes the setter throw here.
          Symbol3DFile = PreFabCache.SerializeRelative(cb, Symbol3DFile);
          goto case 1;

        case 1:
          cb.AddObject(internalSymbol);
          cb.AddObject(insertPoint);
          // rotation is a field, so it is passed by reference and read or written in place.
          cb.AddDouble(ref rotation);
          break;
      }

      // The base class data follows this class's own fields, so it sits after them in the stream.
      base.DefineSerializationData(cb);
    }

    override protected void SetAllNewGuidsInternal()
    {
      base.SetAllNewGuidsInternal();
    }

    /// <summary>
    /// if this point has a pointlink, the coordinates will be updated
    /// </summary>
    public override void RefreshPointLinks()
    {
      // Re-reads the vertex coordinates from the point it is linked to, if there is one.
      insertPoint.UpdateCoordinatesWithOriginal();
    }


    #region Properties

    public CommonDataSymbolReference InternalSymbol
    {
      get
      {
        return internalSymbol;
      }
      set
      {
        internalSymbol = value;
      }
    }

    /// <summary>
    /// Accepts only files whose extension PreFabCache supports. Assigning null or a path that is
    /// blank clears the value instead.
    /// </summary>
    public FileInfo Symbol3DFile
    {
      get => _symbol3DFile;
      set
      {
        // value?.FullName is null for a null FileInfo, so null and blank paths both end in the
        // clearing branch.
        if (string.IsNullOrWhiteSpace(value?.FullName)) { _symbol3DFile = null; return; }
        // Assigning a value equal to the current file does nothing, which skips the format check.
        if (value.Equals(_symbol3DFile)) return;
        // Throws ArgumentException for a file format the prefab cache cannot load.
        if (!PreFabCache.SupportsFormat(value.Extension)) throw new ArgumentException("Dateiformat des Symbols nicht unterstützt");
        _symbol3DFile = value;
      }
    }

    /// <summary>
    /// Heading of the 3D symbol, stored in radians. PropertyData shows and edits it in degrees.
    /// </summary>
    public double Symbol3DRotation { get; set; }

    /// <summary>
    /// Tilt of the 3D symbol about the Y axis, stored in radians and edited in degrees through
    /// PropertyData.
    /// </summary>
    public double Symbol3DCrossAngle { get; set; }

    /// <summary>
    /// only for conversion from normal volumeobject to cpixml (and for future use: hotspot, mesh etc..)
    /// </summary>
    public VolumeObject3D VirtualVolumeObject { get; }

    public gmVertex InsertPoint
    {
      get
      {
        return insertPoint;
      }
      set
      {
        insertPoint = value;
      }
    }

    public double Rotation
    {
      get
      {
        return rotation;
      }
      set
      {
        rotation = value;
      }
    }

    public override bool isValidVolume()
    {
      // A point symbol is accepted as a volume without any check.
      return true;
    }

    #endregion

    /// ***********************************************************************************************************************

    #region Output


    /// <summary>
    /// gives back the icon name of this class
    /// </summary>
    public override string GetIconName()
    {
      return "symbol_sign.ico";
    }

    /// <summary>
    /// returns the type of this classs
    /// </summary>
    public override string GetCPIType()
    {
      // The CPIXML class type written for this object.
      return "Empty";
    }

    /// <summary>
    /// gives back the name of the gmPointsymbol
    /// </summary>
    public override string GetCPIName()
    {
      // Example: an object named "P1" gets the CPIXML name "Point P1".
      return "Point " + Name;
    }

    public override string getQTO_Name()
    {
      // Example: Name "P1" with symbol "AX0006" gives "GMObject P1 - AX0006".
      return "GMObject " + Name + " - " + internalSymbol.GetSymbolName();
    }

    /// <summary>
    /// returns the display name
    /// </summary>
    public override string GetDisplayName()
    {
      // Uses SecondName if it is set, otherwise the symbol name, or "Empty" when that is blank
      // too. A non-empty Name is then appended. Example: SecondName "", symbol "AX0006", Name "P1"
      // gives "AX0006 (Name: P1)". Any exception makes the method return "Empty".
      try
      {
        string s = string.Empty;

        if (SecondName.Length == 0)
        {
          s = internalSymbol.GetSymbolName();
          if (s.Length == 0)
            s = "Empty";
        }
        else
          s = SecondName;

        if (Name.Length > 0)
          s = s + " (Name: " + Name + ")";

        return s;
      }
      catch
      {
      }

      return "Empty";
    }

    /// <summary>
    /// shows the worklist information as string
    /// </summary>
    public override string GetDisplayName(bool useInternalPosFlagSettings)
    {
      // With the flag off, this returns the plain display name. With it on, each part is included
      // only when its pos-flag option is Yes, so the result is an empty string when both options
      // are No.
      if (!useInternalPosFlagSettings)
        return GetDisplayName();

      PosFlagOptionsGM posFlagOptions = internalPosFlagOptions;
      var result = string.Empty;

      if (posFlagOptions.DisplayPosFlagSurface == DisplayOption.Yes)
      {
        if (SecondName.Length == 0)
        {
          var secondName = string.Empty;
          secondName = internalSymbol.GetSymbolName();
          if (secondName.Length == 0)
            secondName = "Empty";

          result += secondName;
        }
        else
          result += SecondName;
      }

      if (posFlagOptions.DisplayPosFlagName == DisplayOption.Yes)
      {
        addSpaceIfNeeded(ref result);
        result = result + " (Name: " + Name + ")";
      }

      return result;
    }

    public override IEnumerable<InterfacePointBase> GetCheckPoints()
    {
      // Checks use only the insertion point.
      return new List<InterfacePointBase> { GetBasePoint() };
    }

    public override InterfacePointBase GetBasePoint()
    {
      return InsertPoint;
    }

    public override InterfacePointBase GetRotationPoint()
    {
      // Builds a point at distance 1.0 from the insertion point in the direction given by
      // rotation, using GeoTool.
      GeoPoint rotpoint = new GeoPoint();
      bool retval = GeoTool.Get().CalculatePointVector(insertPoint, 1.0, rotation, ref rotpoint);
      return rotpoint;
    }

    /// <summary>
    /// Produces one storage item for the virtual volume, placed in a new node under the group path.
    /// Its properties come from the DA11 quantities of every position of the owning work object
    /// that has a DA11 entry. The node is enabled only when the object's own node is visible.
    /// </summary>
    public override IEnumerable<VolumeObject3DStorageItem> ExtractVolumeObjects(IVolumeObjectItemGroup parent, VolumeObjectDirectoryStorage directoryStorage, ICPIXMLExportOptions options)
    {
      // A blank AdditionalGroupName falls back to the object's node name as the group.
      string groupName = string.IsNullOrWhiteSpace(AdditionalGroupName) ? GetNodeName() : AdditionalGroupName;

      IVolumeObjectItemGroup groupHirarchie = parent.GetOrAddDescendant(new[] { groupName }, directoryStorage);
      groupHirarchie = directoryStorage.GetNewNode(groupHirarchie, GetCPIName());
      groupHirarchie.Enabled = OwnObjectNode.IsVisible;

      // The DA11 export steps below run before the loop, which looks positions up in
      // gmExportDA11.PositionDictionary.
      gmWorkObject workObject = gmModuleInterface._Instance.GetWorkObject(this);
      List<CommonDataPosition> objposlist = workObject.GetPositionListComplete();
      exportD11._Instance.iniExportLocal(true);
      exportD11._Instance._OnlyResults = true;
      List<mengenObj> objmengenList = gmExportDA11.saveSingleWorkObject(workObject, "");
      exportD11._Instance.createGM_DA11Lines();

      var volume = new VolumeObject3DStorageItem(VirtualVolumeObject) { Group = groupHirarchie, Name = GetCPIName() };

      var properties = new List<CpixmlExportTool.PropertyBaseCpixml>();
      // A throwaway volume under the temporary root receives the attributes. Only its PropertySet
      // is kept, collected after each position.
      var vol = new CpixmlExportTool(sytaTec.Leistungsverzeichnis.Instance.OZMask).NewRoot(TemporaryRootName).NewVolume(GetCPIName());
      for (int i = 0; i < objposlist.Count; i++)
      {
        CommonDataPosition objpos = objposlist[i];
        if (gmExportDA11.PositionDictionary.TryGetValue(objpos, out var d11pos))
        {
          double partCount = PartCount;
          string cpi_part = "";
          // A PartCount of 0 is treated as a count of 1, so the quantity is never zero just
          // because no part count was set. Example: PartCount 0 with UserFactor "2.5" gives
          // "1*2.5<*>", and once the separators are stripped that evaluates to 2.5.
          double tmp = (partCount == 0) ? 1 : partCount;
          if ((objposlist[i]).UserFactor != "")
            cpi_part = string.Format("{0}*{1}", tmp, (objposlist[i]).UserFactor);
          else cpi_part = garvotorFormat.format((double)(tmp), 0);
          cpi_part += @"<*>";
          double len = 0;
          // Example: PartCount 3 with UserFactor "1.23456" evaluates "3*1.23456" to 3.70368, which
          // is rounded to 3.704. If the expression does not evaluate, len stays 0.
          if (Parser.TryEvaluate(cpi_part.Replace(@"<*>", ""), out var value1, Parser.Mode.Normal))
            len = Math.Round(value1, 3);
          SetVolumeAttributesForCPI(vol, objpos, len, options);
          properties.AddRange(vol.PropertySet);
        }
      }

      var Source = properties.Select(p => p.ToGarvotorProperty()).ToList();

      // Removing the new properties first and then adding them puts the new instances in place of
      // any stored entries that compare equal.
      volume.Properties.ExceptWith(Source);
      volume.Properties.UnionWith(Source);
      //backup visibility
      bool visible = true;
      // Without a drawing buffer, the object counts as visible.
      if (InternalDrawingBuffer != null)
        visible = InternalDrawingBuffer.GetIsCurrentVisible();
      volume.AddMetaProperty(new VolumeObject3DStorageItem.PropertyMetaInformation<bool>("isGMObjectVolumeVisible", visible, true, true));
      yield return volume;
    }

    /// <summary>
    /// Builds one cylinder per position, each 0.5 high, stacked downward from the insertion point.
    /// The cylinders are written either as plain volumes or as property sources for an instanced 3D
    /// symbol mesh, depending on the export mode and on whether the model loads.
    /// </summary>
    public override void PerformExportCPIXML(CpixmlExportTool tool, CpixmlExportTool.Part mainpart, ICPIXMLExportOptions options)
    {
      var insertPoint3D = new GeoPoint3D(InsertPoint);
      var bottomPoint = insertPoint3D.createCopy();
      bottomPoint.Z -= 0.5;
      var volumeList = new List<gmVolumeObject>();
      // The first cylinder runs from the insertion point to 0.5 below it and is added even when
      // the work object has no positions.
      gmVolumeObject gmVolume = CreatePointCylinder(insertPoint3D, bottomPoint);
      volumeList.Add(gmVolume);
      var workObject = gmModuleInterface._Instance.GetWorkObject(this);
      List<CommonDataPosition> objposlist = workObject.GetPositionListComplete();
      // Example: 3 positions with the insertion point at Z 10 give the cylinders 10 to 9.5, 9.5 to
      // 9 and 9 to 8.5, so volumeList lines up with objposlist by index.
      if (objposlist.Count > 1)
      {
        var prev = bottomPoint.createCopy();
        var current = bottomPoint.createCopy();
        current.Z -= 0.5;
        for (var I = 1; I < objposlist.Count; I++)
        {
          volumeList.Add(CreatePointCylinder(prev, current));
          // New copies are made before lowering, so the point instances already passed to
          // CreatePointCylinder are not changed.
          prev = prev.createCopy();
          current = current.createCopy();
          prev.Z -= 0.5;
          current.Z -= 0.5;
        }
      }
      // The DA11 export runs for this work object before any volume is built, because
      // CreateDefaultCpixmlVolumes checks gmExportDA11.PositionDictionary.
      exportD11._Instance.iniExportLocal(true);
      exportD11._Instance._OnlyResults = true;
      var objmengenList = gmExportDA11.saveSingleWorkObject(workObject, "");
      exportD11._Instance.createGM_DA11Lines();

      // Hauptnode aus der cpixml (HelpLocator->Part)
      {
        var part = mainpart.NewChild(GetCPIName());

        part.AddPropertyString("TYPE", part.Name, options.PropertyPrefix);
        part.AddPropertyString("CLASS_TYPE", GetCPIType(), options.PropertyPrefix);

        AddExtraProperties(part);

        // The transforms are listed in this order: tilt about Y, heading about Z with a 90-degree
        // offset, then translation to the insertion point. The stored angles are radians and are
        // converted to degrees here.
        var trans3DCrossAngle = Transforms3D.Rotate(Angle.FromRAD(this.Symbol3DCrossAngle).DEG, new System.Windows.Media.Media3D.Vector3D(0, 1, 0));
        var trans3DRotation = Transforms3D.Rotate(Angle.FromRAD(this.Symbol3DRotation).DEG + 90, new System.Windows.Media.Media3D.Vector3D(0, 0, 1));
        var trans3DPos = Transforms3D.Translate(this.InsertPoint);

        var finalTrans = Transforms3D.Group(trans3DCrossAngle, trans3DRotation, trans3DPos);

        // In AsVolumes mode, the 3D file is ignored and the stacked cylinders are written into the
        // part.
        if (options.Symbol3DExportMode == Symbol3DExportModes.AsVolumes)
        {
          this.CreateDefaultCpixmlVolumes(tool, options, volumeList, objposlist, part);
        }
        else
        {
          List<MeshGeometryModel3D> meshes = null;
          Transform3DBundle trans = default;
          // If there is no file, the load fails, or no meshes come back, the cylinders are written
          // instead. The first cylinder volume also gets the virtual volume's properties, and the
          // method returns early. Index 0 exists because volumeList holds at least the first
          // cylinder.
          if (!PreFabCache.TryGetOrLoadModel(this.Symbol3DFile?.FullName, out meshes, out trans) || meshes == null)
          {
            this.CreateDefaultCpixmlVolumes(tool, options, volumeList, objposlist, part)[0].PropertySet
              .UnionWith(this.VirtualVolumeObject.Properties.Get().ListOfProperties
                             .Select(p => CpixmlExportTool.PropertyBaseCpixml.TryConvertFromToolProperty(p, out var converted, options.PropertyPrefix) ? converted : null)
                             .OfType<CpixmlExportTool.PropertyBaseCpixml>());
            return;
          }

          // A single instanced mesh carries the model's geometry. It uses the model's own
          // transform followed by the symbol transform, and its ID is the GUID of the virtual
          // volume.
          var group = part.NewInstancedMesh(this.GetCPIName(), this.VirtualVolumeObject.GetID().GetGUID(),
                                            meshes.Select(model => ((GeometryModel3D)model).Geometry as MeshGeometry3D).NotNull().AsReadOnly(),
                                            trans.ToGroup().AppendTransform(finalTrans), ObreDex.StyleManagement.NoneMaterial, null, CpixmlExportTool.InstancingModes.Seperate);
          // The cylinder volumes are built in a separate tool with the same mask. This way only
          // their property sets reach the mesh group, not the volumes themselves.
          var emptyTool = new CpixmlExportTool(tool.Mask);
          var emptyForVolumes = emptyTool.NewRoot(TemporaryRootName);

          var volumes = this.CreateDefaultCpixmlVolumes(emptyTool, options, volumeList, objposlist, emptyForVolumes);
          group.PropertySet.UnionWith(this.VirtualVolumeObject.Properties.Get().ListOfProperties
                                                                   .Select(p => CpixmlExportTool.PropertyBaseCpixml.TryConvertFromToolProperty(p, out var converted, options.PropertyPrefix) ? converted : null)
                                                                   .OfType<CpixmlExportTool.PropertyBaseCpixml>().Concat(volumes.SelectMany(c => c.PropertySet)));

          group.AddPropertyString("TYPE", "Symbol3D", options.PropertyPrefix);
        }
      }
    }

    /// <summary>
    /// Creates one CPIXML volume for each gmVolumeObject and pairs volumeList[i] with objposlist[i]
    /// by index. For a position with a DA11 entry, it sets the name, colour-based material and
    /// quantity attributes. With no positions at all, each volume gets only its GUID, the TYPE
    /// property and its triangles.
    /// </summary>
    private IReadOnlyList<CpixmlExportTool.Volume> CreateDefaultCpixmlVolumes(CpixmlExportTool tool, ICPIXMLExportOptions options,
                                                                          List<gmVolumeObject> volumeList, List<CommonDataPosition> objposlist,
                                                                          CpixmlExportTool.Part submainpart)
    {
      var volumes = new List<CpixmlExportTool.Volume>();

      int i = 0;
      foreach (var volume in volumeList)
      {
        var newVol = submainpart.NewVolume();
        volumes.Add(newVol);

        // The CPIXML GlobalID is the GUID of the internal volume, so the export reuses each
        // cylinder's identity.
        newVol.GlobalID = volume.InternalVolume.GetID().GetGUID();
        newVol.AddPropertyString("TYPE", "Symbol3D", options.PropertyPrefix);

        if (objposlist.Count > 0)
        {
          var objpos = objposlist[i];
          // A position with no DA11 entry keeps its volume in the output, but it gets no name,
          // colour, material, attributes or triangles, because the continue also skips the
          // AddTriangles step.
          if (!gmExportDA11.PositionDictionary.ContainsKey(objpos))
          {
            ++i;
            continue;
          }

          double partCount = PartCount;
          // The colour is written into the internal volume first, because the material lookup
          // below reads it back from there.
          volume.InternalVolume._Color = objposlist[i].IF_GetDisplayColor();

          newVol.Name = GetCPIName();
          newVol.Material = tool.AddOrGetTempMaterialByColor(volume.InternalVolume._Color);

          string cpi_part = "";
          // Same quantity rule as in ExtractVolumeObjects: a PartCount of 0 counts as 1, and a
          // UserFactor is multiplied in.
          double tmp = (partCount == 0) ? 1 : partCount;
          if (objposlist[i].UserFactor != "")
            cpi_part = string.Format("{0}*{1}", tmp, objposlist[i].UserFactor);
          else cpi_part = garvotorFormat.format(tmp, 0);

          cpi_part += "<*>";

          // The rounding applies only when the expression evaluates. Otherwise value is whatever
          // TryEvaluate returned.
          if (Parser.TryEvaluate(cpi_part.Replace("<*>", ""), out var value, Parser.Mode.Normal))
            value = Math.Round(value, 3);

          this.SetVolumeAttributesForCPI(newVol, objpos, value, options);
        }

        // for completness
        newVol.AddTriangles(volume.InternalVolume._Container);

        ++i;
      }
      return volumes.AsReadOnly();
    }

    #endregion

    /// ***********************************************************************************************************************

    #region Graphic Functions

    /// <summary>
    /// draws the graphic object
    /// </summary>
    public override bool drawObject(localDisplayList GL)
    {
      // Draws the 2D symbol in black inside a display group. In 3D mode, it also adds either a
      // 256x256 bitmap of the symbol with a text label, or the prefab model, scaled by the
      // symbol's size factor.
      SetDrawingData(GL);

      // The symbol's position and rotation are synchronized from this object before every draw, so
      // edits to insertPoint or rotation show up on the next redraw.
      internalSymbol.SetInsertPointAndRotation(this.InsertPoint, rotation);

      displayObjectGroup group = GL.StartGroup(this);
      GL.AddColorDef(Color.Black);

      // Symbol text is switched off only while this symbol draws, and switched back on right
      // after.
      CommonDataSymbolCadObject.SetDrawText(false);

      internalSymbol.drawObject(GL);

      CommonDataSymbolCadObject.SetDrawText(true);

      if (GL.IsSpecialMode3D)
      {
        var symDef = GetSymbolDefinition();
        // Without a symbol definition, the scale is 1.
        var scale = (symDef?.IF_GetSizeFactor()) ?? 1;

        // This is the same tilt, heading and translation as in the CPIXML export, with the
        // size-factor scale inserted before the translation.
        var trans = Transforms3D.Group(Transforms3D.Rotate(Angle.FromRAD(Symbol3DCrossAngle).DEG, new System.Windows.Media.Media3D.Vector3D(0, 1, 0)),
                    Transforms3D.Rotate(Angle.FromRAD(Symbol3DRotation).DEG + 90, new System.Windows.Media.Media3D.Vector3D(0, 0, 1)),
                    Transforms3D.Scale(scale),
                    Transforms3D.Translate(this.InsertPoint));

        // With no 3D file, a rendered image of the 2D symbol stands in for the model. The display
        // name is added as text at the insertion point.
        if (Symbol3DFile == null)
        {
          var image = zendaZa.Extensions.MiscExtensions.RenderToBitmap(InternalSymbol, new System.Drawing.Size(256, 256));
          GL.AddImage(image, trans, 1, 1, this, null);
          GL.AddText3D(this.GetDisplayName(), this.InsertPoint.ToMediaPoint(), this, 0.7f, BillboardVerticalAlignment.Top, BillboardHorizontalAlignment.Right,
                       new TopMostGroupSpace(true));
        }
        else GL.AddModelPrefab(trans, this.Symbol3DFile.FullName, this, null);
      }

      // Closes the group opened by StartGroup, so both 3D branches end inside the same group.
      GL.StopGroup();

      return true;
    }

    public override IEnumerable<ICuttable> GetCuttables(bool leafsOnly)
    {
      return briraVik.calvaTec.DataStructures.CuttableGMPointSymbol.FromSymbol(this);
    }

    public override GeoExtents GetExtents()
    {
      // The extents contain only the insertion point, so they have no size.
      GeoExtents extends = new GeoExtents();

      extends.ExtendByPoint(insertPoint);

      return extends;
    }

    public override bool GetPosflagPoint(GeoPoint basepoint, GeoPoint posflagpoint)
    {
      // The pos-flag is placed exactly at the insertion point.
      posflagpoint.set(insertPoint);
      return true;
    }

    #endregion

    /// ***********************************************************************************************************************

    #region PropertyBase

    /// <summary>
    /// Gibt nach 'OWN-Property-Patern' die PropertyInformation weiter
    /// </summary>
    override public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
    {
      return graphicInteractivePropertyData.Create(new PropertyData(this));
    }

    /// <summary>
    /// Returns null when there is no symbol reference or the reference has no CAD reference.
    /// </summary>
    public isl_interface_cadDataSymbolDefinitionInternal GetSymbolDefinition()
    {
      if (internalSymbol == null)
        return null;

      return internalSymbol.InternalCadReference?.IF_GetSymbolDefinition();
    }

    #endregion

    /// ***********************************************************************************************************************

    #region IF_...


    public override string IF_GetObjectName()
    {
      return GetDisplayName();
    }

    override public graphicInteractivePropertyDataBase IF_GetPropertyData()
    {
      return new PropertyData(this);
    }

    /// <summary>
    /// Any action other than edited, removed or created gets an empty comment.
    /// </summary>
    public override string IF_GetDefaultUndoComment(UndoAction action)
    {
      switch (action)
      {
        case UndoAction.edited:
          return "changed gmPointsymbol";

        case UndoAction.removed:
          return "deleted gmPointsymbol";

        case UndoAction.created:
          return "inserted gmPointsymbol";
      }
      return "";
    }

    public override bool FilterSpatialInsidePolygon(filterSpatialInsidePolygon filter)
    {
      // The object is added only when its insertion point lies inside the polygon. The method
      // returns true either way.
      if (filter.CheckInsideComplete(new[] { GetBasePoint() }))
      {
        filter.addObject(this);
      }
      return true;
    } 

    public isl_interface_PropertyRedirect<CommonDataPosition.PropertyData> GetRedirect()
    {
      // Position properties are shown through the private subclass below, which hides or locks
      // fields that do not apply to a point symbol.
      return new PropertyReDirector<CommonDataPosition.PropertyData>(new PositionPropertyDataGMPointsymbol());
    }

    #endregion

    /// ***********************************************************************************************************************

    #region garvotor_interface_transformable
    /// <summary>
    /// Transformable
    /// </summary>
    public override void Transform(transformationDefinitionBase transform)
    {
      // remove link of analogical point
      if (baseModuleInterface._Instance._InternalOptions.PointDataMoveAllowed == InterfaceOptionsGlobal.YesNoDef.ja)
        insertPoint.RemoveLink();

      transform.Transform(insertPoint);
      // The rotation is transformed as well, so a rotated project keeps the symbol's orientation
      // consistent.
      transform.TransformRotation(ref rotation);
    }

    public override void TransformProject(transformationDefinitionBase transform)
    {
      // A project transform behaves exactly like a plain transform.
      Transform(transform);
    }

    public bool GetCoordinateSystem(CoordinateSystemTool.CoordinateSystem3D coordsys)
    {
      // The coordinate system uses the insertion point as origin and the rotation as orientation.
      bool retval = coordsys.CreateByOriginAndRotation(insertPoint, rotation);
      return true;
    }

    #endregion

    #region Grip Interface

    /// <summary>
    /// Grip index 0 moves the insertion point and index 1 sets the rotation. The first branch adds
    /// the handles and the second applies the changed ones.
    /// </summary>
    public override void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
    {
      // add the grippoints
      if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
      {
        // The rotation handle sits at the insertion point's X and Y, with 0.5 as a further
        // argument to the grip tool.
        grip.AddGripPoint(insertPoint, 0);
        grip.AddGripPointRotationAngle(insertPoint.X, insertPoint.Y, rotation, 0.5, 1);
      }
      // evaluate the changed grippoints
      else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
      {
        foreach (graphicInteractiveGripTool.GripPoint gp in grip.ChangedGrippoints)
        {
          if (gp.index == 0)
          {
            // Moving by grip removes a link to a point group before the coordinates change.
            insertPoint.RemoveLinkIfToPointGroup();
            insertPoint.X = gp.X;
            // A grip move changes only X and Y. Z is left as it was.
            insertPoint.Y = gp.Y;
          }
          else if (gp.index == 1)
          {
            rotation = gp.GetRotationAngle();
          }
        }
      }
    }

    #endregion

    /// ***********************************************************************************************************************

    #region Interface garvotor_interface_coordinatesystem

    public void getCoord(out double x, out double y, out double z)
    {
      x = insertPoint.X;
      y = insertPoint.Y;
      z = insertPoint.Z;
    }

    /// <summary>
    /// Sets the coordinates directly without touching links, unlike the grip and property-grid
    /// paths.
    /// </summary>
    public void setCoord(double x, double y, double z)
    {
      insertPoint.X = x;
      insertPoint.Y = y;
      insertPoint.Z = z;
    }


    #endregion

    /// <summary>
    /// Position properties for point-symbol positions. The factor is hidden, width, thickness,
    /// weight and area calculation are read-only, and a read-only formula field is added.
    /// </summary>
    private class PositionPropertyDataGMPointsymbol : CommonDataPosition.PropertyData
    {
      public PositionPropertyDataGMPointsymbol()
      {
      }

      public PositionPropertyDataGMPointsymbol(CommonDataPosition pos)
        : base(pos)
      {
      }

      #region Anwendungsdaten

      [Browsable(false)]
      public override string LocalFactor { get => base.LocalFactor; set => base.LocalFactor = value; }

      [DisplayName("Breite")]
      [Description("")]
      [Category("Anwendungsdaten")]
      [ReadOnly(true)]
      public override double LocalBreite
      {
        get
        {
          return _localBreite;
        }
        set
        {
          _localBreite = value;
        }
      }

      [DisplayName("Dicke")]
      [Description("")]
      [Category("Anwendungsdaten")]
      [ReadOnly(true)]
      public override double LocalDicke
      {
        get
        {
          return _localDicke;
        }
        set
        {
          _localDicke = value;
        }
      }

      [DisplayName("Gewicht")]
      [Description("")]
      [Category("Anwendungsdaten")]
      [ReadOnly(true)]
      public override double LocalGewicht
      {
        get
        {
          return _localGewicht;
        }
        set
        {
          _localGewicht = value;
        }
      }

      [DisplayName("Flächenberechnung")]
      [Description("die Berechnung der Fläche")]
      [Category("Anwendungsdaten")]
      [ReadOnly(true)]
      public override CommonDataPosition.AreaCalculationTypeDef AreaCalculationType
      {
        get
        {
          return _AreaCalculationType;
        }
        set
        {
          _AreaCalculationType = value;
        }
      }

      [DisplayName("Formel")]
      [Description("Formel oder Faktor der Position")]
      [Category("Anwendungsdaten")]
      [ReadOnly(true)]
      public virtual string LocalFormula
      {
        get
        {
          return _localFactor;
        }
      }
      #endregion
    
    }

    /// <summary>
    /// Grid view of a point symbol. Most values are copied into fields by LoadData and written back
    /// only in SaveChanges. SizeFactor reads and writes the symbol definition directly instead.
    /// </summary>
    [DefaultProperty("")]
    public class PropertyData : PropertyDataBase, IPropertyCustomEditorContainer
    {
      gmObjectPointsymbol internalPointSymbol;

      #region Identifikation

      /// <summary>
      /// the name of this point
      /// </summary>
      [DisplayName("Bezeichnung")]
      [Description("der Name des GM-Objektes")]
      [Category("Identifikation")]
      public string Name
      {
        get
        {
          return _name;
        }
        set
        {
          _name = value;
        }
      }
      string _name;

      /// <summary>
      /// second name of the point (= symbol of the point)
      /// </summary>
      [DisplayName("Symbolbezeichnung")]
      [Description("der Name des Punktsymboles")]
      [Category("Identifikation")]
      public override string SecondName
      {
        get
        {
          return _secondname;
        }
        set
        {
          _secondname = value;
        }
      }


      [DisplayName("Objektart")]
      [Description("der Typ des GM-Objektes")]
      [Category("Identifikation")]
      [ReadOnly(true)]
      public string Typ
      {
        get
        {
          return "Empty";
        }
      }
      #endregion

      #region Obj data

      /// <summary>
      /// Not buffered: the setter changes the symbol definition right away, and without a
      /// definition the value reads 1 and writes are dropped.
      /// </summary>
      [DisplayName("Skalierungsfaktor")]
      [Description("Faktor, der die Größe des Punktsymbols bestimmt")]
      [Category("Objektdaten")]
      public double SizeFactor
      {
        get
        {
          var symDef = internalPointSymbol.GetSymbolDefinition();
          if (symDef != null) return symDef.IF_GetSizeFactor();

          return 1;
        }
        set
        {
          var symDef = internalPointSymbol.GetSymbolDefinition();
          if (symDef != null) symDef.IF_SetSizeFactor(value);
        }
      }


      /// <summary>
      /// Name der Gruppe in deren Unterkategorie sich der Eintrag befindet
      /// </summary>
      [DisplayName("in Gruppe")]
      [Description("die Gruppe, in der das Objekt enthalten ist")]
      [Category("Gruppenzuordnung")]
      [TypeConverter(typeof(GroupNamesStringListConverter))]
      [ReadOnly(false)]
      public string GroupName
      {
        get
        {
          return _groupname;
        }
        set
        {
          _groupname = value;
        }
      }
      string _groupname;

      #endregion

      #region Grafikdaten

      [DisplayName("X")]
      [Description("X-Koordinate")]
      [Category("Einfügepunkt")]
      public double XC
      {
        get
        {
          return _xc;
        }
        set
        {
          _xc = value;
        }
      }
      double _xc;

      [DisplayName("Y")]
      [Description("Y-Koordinate")]
      [Category("Einfügepunkt")]
      public double YC
      {
        get
        {
          return _yc;
        }
        set
        {
          _yc = value;
        }
      }
      double _yc;

      [DisplayName("Z")]
      [Description("Z-Koordinate")]
      [Category("Einfügepunkt")]
      public double ZC
      {
        get
        {
          return _zc;
        }
        set
        {
          _zc = value;
        }
      }

      double _zc;

      /// <summary>
      /// The setter stores any FileInfo. Its format is checked only when SaveChanges assigns it to
      /// the object.
      /// </summary>
      [DisplayName("3D-Symbol")]
      [Category("Anzeige")]
      public FileInfo Symbol3DFile { get; set; }

      /// <summary>
      /// Shown in degrees, while the object stores radians.
      /// </summary>
      [DisplayName("3D-Symbol Rotation (Grad)")]
      [Category("Anzeige")]
      public double Rotation3D { get; set; }

      [DisplayName("3D-Symbol Querneigung")]
      [Category("Anzeige")]
      public double CrossAngle3D { get; set; }

      #endregion

      #region Punkt-Verlinkung
      [DisplayName("Punktgruppe")]
      [Description("der Name der Punktgruppe")]
      [Category("Punktverlinkung")]
      [ReadOnly(true)]
      public string PointGroup
      {
        get
        {
          return _pointGroup;
        }
        set
        {
          _pointGroup = value;
        }
      }

      [DisplayName("Importname")]
      [Description("der Original-Import-Name des Punktes")]
      [Category("Punktverlinkung")]
      [ReadOnly(true)]
      public string PointImportName
      {
        get
        {
          return _pointImportName;
        }
        set
        {
          _pointImportName = value;
        }
      }

      [DisplayName("Punktname")]
      [Description("der Name des Punktes")]
      [Category("Punktverlinkung")]
      [ReadOnly(true)]
      public string PointName
      {
        get
        {
          return _pointName;
        }
        set
        {
          _pointName = value;
        }
      }

      [DisplayName("Punktcode")]
      [Description("der Code des Punktes")]
      [Category("Punktverlinkung")]
      [ReadOnly(true)]
      public string PointCode
      {
        get
        {
          return _pointCode;
        }
        set
        {
          _pointCode = value;
        }
      }

      [DisplayName("Linkinformation")]
      [Description("Linkinformation")]
      [Category("Punktverlinkung")]
      [ReadOnly(true)]
      public string LinkInfo
      {
        get
        {
          return _pointLinkInfo;
        }
        set
        {
          _pointLinkInfo = value;
        }
      }

      string _pointGroup;
      String _pointImportName;
      String _pointName;
      String _pointCode;
      String _pointLinkInfo;
      #endregion
      
      /// <summary>
      /// Size factor captured at load time. SaveChanges compares against it to decide on a full
      /// redraw, because edits to SizeFactor take effect immediately.
      /// </summary>
      double oldSizeFactor = 1;

      /// <summary>
      /// constructor
      /// </summary>
      /// <param name="point"></param>
      public PropertyData(gmObjectPointsymbol point)
      {
        // The object has to be stored before LoadData, because LoadData and the SizeFactor getter
        // both read it.
        internalPointSymbol = point;

        LoadBaseData(point);

        LoadData();
      }

      private void LoadData()
      {
        _name = internalPointSymbol.Name;
        _groupname = internalPointSymbol.AdditionalGroupName;

        _xc = internalPointSymbol.insertPoint.X;
        _yc = internalPointSymbol.insertPoint.Y;
        _zc = internalPointSymbol.insertPoint.Z;
        this.Symbol3DFile = this.internalPointSymbol.Symbol3DFile;
        // Radians are converted to degrees for display. SaveChanges converts them back.
        this.Rotation3D = Angle.FromRAD(this.internalPointSymbol.Symbol3DRotation).DEG;
        this.CrossAngle3D = Angle.FromRAD(this.internalPointSymbol.Symbol3DCrossAngle).DEG;

        _pointName = internalPointSymbol.InsertPoint.Name;
        _pointImportName = internalPointSymbol.InsertPoint.ImportName;

        // Without a parent group, PointGroup stays null.
        if (internalPointSymbol.InsertPoint.ParentGroup != null)
        {
          _pointGroup = internalPointSymbol.InsertPoint.ParentGroup.GroupName.ToString();
        }

        _pointCode = internalPointSymbol.InsertPoint.Code;

        // The link text is chosen by IsBrokenLink: an unbroken link reports that the point comes
        // from the point cloud.
        if (!internalPointSymbol.InsertPoint.IsBrokenLink())
        {
          _pointLinkInfo = "Vom Punkt aus der Punktwolke abgeleitet.";
        }
        else
        {
          _pointLinkInfo = "Keine feste Verbindung zu einer Punktwolke!";
        }


        oldSizeFactor = SizeFactor;
      }

      /// <summary>
      /// Writes the grid values back, rebuilds the object, then updates group membership using the
      /// group name and name captured before any change. A complete redraw follows when the base
      /// data or the size factor needs it.
      /// </summary>
      public override void SaveChanges()
      {
        //daten des alten Objektes speichern
        String oldGroupName = internalPointSymbol.GetNodeName();
        String oldName = internalPointSymbol.Name;
        bool fullRedrawNeeded = SaveBaseData();

        // update  pointlink info
        if (internalPointSymbol.insertPoint.X != _xc || internalPointSymbol.insertPoint.Y != _yc || internalPointSymbol.insertPoint.Z != _zc)
        {
          // When moving linked point data is not allowed, the link is removed before the new
          // coordinates are written.
          if (internalPointSymbol.insertPoint.IsPointDataMoveAllowed() == false)
          {
            internalPointSymbol.insertPoint.RemoveLink();
          }

          internalPointSymbol.insertPoint.X = _xc;
          internalPointSymbol.insertPoint.Y = _yc;
          internalPointSymbol.insertPoint.Z = _zc;
        }

        internalPointSymbol.Name = _name;
        // This goes through the object's Symbol3DFile setter, which throws for an unsupported
        // format. Rebuilding and the group refresh are then skipped, although Name has already
        // been written.
        internalPointSymbol.Symbol3DFile = this.Symbol3DFile;
        internalPointSymbol.Symbol3DRotation = Angle.FromDEG(this.Rotation3D).RAD;
        internalPointSymbol.Symbol3DCrossAngle = Angle.FromDEG(this.CrossAngle3D).RAD;

        // SizeFactor was already applied through its setter, so a difference from the loaded value
        // can only be detected here.
        if (oldSizeFactor != SizeFactor)
          fullRedrawNeeded = true;

        internalPointSymbol.RebuildAndRedraw(false);
        //adapt group and name of the Point
        GroupRefresh(internalPointSymbol, _groupname, oldGroupName, oldName);

        if (fullRedrawNeeded)
          projectManagermentInterface._Instance?.CurrentMasterProject?.CallRefreshCompleteGrafic();
      }

      /// <summary>
      /// Hides the size factor and the read-only point-link fields. A wrapped descriptor is
      /// returned only if at least one property was actually removed.
      /// </summary>
      public override object GetFilteredPropertyData()
      {
        var descriptor = new DynamicTypeDescriptor(this.GetType());
        descriptor.RemoveProperty("SizeFactor");
        descriptor.RemoveProperty("PointGroup");
        descriptor.RemoveProperty("PointImportName");
        descriptor.RemoveProperty("PointCode");
        descriptor.RemoveProperty("LinkInfo");

        if (descriptor.OriginalProperties.Count > descriptor.Properties.Count)
          return descriptor.FromComponent(this);

        return this;
      }


      /// <summary>
      /// Loads the default prefab directories before the editor is created, so the tree list has
      /// its content when the grid shows Symbol3DFile.
      /// </summary>
      public List<PropertyGridCustomEditor> GetPropertyEditors(System.Windows.Forms.Form ownerForm = null)
      {
        PreFabCache.LoadDefaultDirectories(true, ownerForm);
        return new List<PropertyGridCustomEditor>()
        {
          new PropertyGridCustomEditorDynamic(nameof(PropertyData.Symbol3DFile), invokeOnChange =>
          {
            var repositoryItem = PrefabSelection.GetRepositoryItemTreeList(() => Symbol3DFile, default(Color), null, ownerForm,
                                                                          DevExpress.XtraEditors.Controls.TextEditStyles.Standard, true);
            // Each edit of the selector calls invokeOnChange, which lets the grid pick up the new
            // value.
            repositoryItem.EditValueChanged += (s, e) => invokeOnChange?.Invoke();
            return repositoryItem;
          })
        };
      }
    }

    #region Implementation of ICalleViaImportUpdatable

    /// <summary>
    /// <seea cref="ICalleViaImport.UpdateEntity"/>
    /// </summary>
    /// <Remarks><seealso cref="ICalleViaImport.UpdateEntity"/></Remarks>
    public bool TryUpdateEntity(EntityType entity, CalleViaImport context, out IReadOnlyList<LogEntry> errors)
    {
      var localErrors = new List<LogEntry>();
      var type = entity as PointGeometryType;
      if (type == null)
      {
        // A non-point entity is rejected with an error and false.
        localErrors.Add(new LogEntry(LogSeverities.Error, "Cannot update Pointsymbol, because shape is invalid", entity));

        errors = localErrors.AsReadOnly();
        return false;
      }

      // The identity to match is the GUID of the original point when the vertex links to one that
      // carries a GUID, and otherwise the vertex's own GUID.
      var targetId = (insertPoint.GetOriginal() as InterfaceReferenceGUID)?.GetID().GetGUID() ?? insertPoint.IF_GetGuid();

      // No vertices gives a warning and false, and the object is left unchanged.
      if (type.Vertices.Count == 0)
      {
        localErrors.Add(new LogEntry(LogSeverities.Warning, "Cannot update Pointsymbol, because no point is given - Point " + this.GetDisplayName()));

        errors = localErrors.AsReadOnly();
        return false;
      }

      // More than one vertex gives only a warning. The first vertex is used and the rest are
      // ignored.
      if (type.Vertices.Count > 1)
      {
        localErrors.Add(new LogEntry(LogSeverities.Warning, "Pointsymbol should only have one point, but has more - Point " + this.GetDisplayName()));
      }

      var vertex = context.GetVertex(type.Vertices.First());
      var id     = Guid.Empty;

      // Example: a vertex whose UId parses to exactly targetId counts as coming from exchange. A
      // missing, unparsable or different UId does not.
      bool fromExchange = vertex is IIdAttributes att && Guid.TryParse(att.UId, out id) && id == targetId;
      var  coord        = context.GetCoordinates(vertex);

      if (fromExchange)
      {
        // Updating in place keeps the existing vertex, including any link it has.
        insertPoint.SetCoord(coord);
      }
      else
      {
        string name = "";
        if (vertex is INameAttributes nameAttributes)
          name = nameAttributes.Name;

        // The new vertex gets the imported coordinates and name, with 0.0 and an empty string for
        // the other two arguments. The link of the old vertex is not carried over.
        insertPoint = new gmVertex(coord.X, coord.Y, coord.Z, 0.0, name, "");
      }

      errors = localErrors.AsReadOnly();
      return true;
    }

    /// <summary>
    /// <seea cref="ICalleViaImport.UpdateSharedVertices"/>
    /// </summary>
    /// <Remarks><seealso cref="ICalleViaImport.UpdateSharedVertices"/></Remarks>
    public bool TryUpdateSharedVertices(CalleViaImport context, out IReadOnlyList<LogEntry> errors)
    {
      // Errors are never reported here. False means that no shared vertex is stored under the
      // insertion point's GUID.
      errors = Array.Empty<LogEntry>();
      if (!context.SharedVertices.TryGetValue(insertPoint.IF_GetGuid(), out var vertex)) return false;

      // Only the coordinates are copied onto the existing vertex, so its identity and links stay
      // the same.
      insertPoint.SetCoord(vertex.X, vertex.Y, vertex.Z);

      return true;
    }

    #endregion

    public override void ExportObmenoXChange(RootContainer root, EntityGroupType moduleRoot)
    {
      // The base export runs first. Then a point geometry is added to the module root.
      base.ExportObmenoXChange(root, moduleRoot);
      // The vertex is fetched from the root by the insertion point's GUID and name, then
      // referenced by the point geometry.
      var p = root.GetPoint(this.insertPoint, this.insertPoint.IF_GetGuid(), this.insertPoint.Name);
      // The geometry is named with the display name, filed under "Punkte", and carries this
      // object's GUID and user colour.
      var point = new PointGeometryType(this.GetDisplayName(), "Punkte")
      {
        UId = this.IF_GetGuid().ToString(),
        Vertices = new List<BaseVertexType> { p },
        HexColor = this.userColor.ToHexString(),
      };
      moduleRoot.GeometrySub.Add(point);
    }
  }
}

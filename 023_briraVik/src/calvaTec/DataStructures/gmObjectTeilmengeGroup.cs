/*
 * Groups a list of gmObjectTeilmenge objects under one tree node and places the group with an
 * insert point and rotation. Loading tree nodes rebuilds a "Teilmengen" child that holds one
 * subnode per member, named with its position-flag settings. The group draws nothing itself, its
 * extents cover only the insert point, and its coordinate system is built from the insert point
 * and rotation. Assigning new identifiers cascades to every member.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GeometrieManager;

using torvaRel;
using solsaBex;
using lorlaZa;
using caldero;
using galnono;
using static galnono.CoordinateSystemTool;

namespace calvaTec.DataStructures;

public class gmObjectTeilmengeGroup :
    gmObjectBase,
    SerializationInterface,
    garvotor_interface_drawable,
    isl_interface_property,
    garvotor_interface_transformable,
    garvotor_interface_coordinatesystem,
    garvotor_interface_grip
{
    #region Felder und Eigenschaften

    private double
        rotation;

    private double
        hoeheNN;

    /// <summary>
    /// Serialized before the placement fields, so the member list comes first in the stored data.
    /// </summary>
    private List<gmObjectTeilmenge>
        internalTeilmengeList = new();

    private GeoPoint3D
        insertPoint = new();

    private Color
        colorVolume = Color.Blue;

    #endregion Felder und Eigenschaften

    #region Konstruktoren

    public gmObjectTeilmengeGroup()
    {
    }

    #endregion Konstruktoren

    #region Serialization

    /// <summary>
    /// Write order is list, insert point, rotation, height, colour, then base data, and reading
    /// needs the same order.
    /// </summary>
    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);
        cb.AddGenericObjectList(internalTeilmengeList);

        _ = cb.AddObject(insertPoint);

        cb.AddDouble(ref rotation);
        cb.AddDouble(ref hoeheNN);
        cb.AddColor(ref colorVolume);

        base.DefineSerializationData(cb);
    }

    #endregion Serialization

    #region gmObjectBase Members

    /// <summary>
    /// Base identifiers first, then each member gets fresh identifiers through its public entry
    /// point.
    /// </summary>
    protected override void SetAllNewGuidsInternal()
    {
        base.SetAllNewGuidsInternal();

        foreach (var item in internalTeilmengeList)
        {
            item.SetAllNewGuids();
        }
    }

    public override string GetCPIType()
    {
        return "EMessage";
    }

    public override string GetCPIName()
    {
        return "EMessage.Feature=" + Name;
    }

    /// <summary>
    /// An empty name shows as "[?]". An exception, for example from a null Name, also ends in
    /// "[?]".
    /// </summary>
    public override string GetDisplayName()
    {
        try
        {
            var name = Name;

            if (name.Length < 1)
            {
                name = "[?]";
            }

            return name;
        }
        catch
        {
        }

        return "[?]";
    }

    public override string GetNodeName()
    {
        try
        {
            return GetDisplayName();
        }
        catch
        {
        }

        return "[?]";
    }

    public override string GetIconName()
    {
        return "Teilmengen";
    }

    /// <summary>
    /// The child node is looked up or created by name, and its sub-list is cleared before refilling
    /// so repeated loads do not duplicate members. Subnodes refer to the member objects themselves
    /// and start not visible by node.
    /// </summary>
    public override void LoadExternalNodes(CommonDataObjectNode mainnode)
    {
        var childNode = mainnode.GetOrCreateNodeByNodeName("Teilmengen");
        childNode.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.Internal;
        childNode.DisplayName = "Teilmengen";

        childNode.GetSubObjectList().Clear();

        foreach (var teilmenge in internalTeilmengeList)
        {
            CommonDataObjectNode subnode = new()
            {
                DisplayName = teilmenge.GetDisplayName(true),
                NodeDataType = CommonDataNodeBase.NodeDataTypeDef.Internal,
                InternalObject = teilmenge,
                IsVisible = true,
                IsVisibleByNode = false
            };

            childNode.AddSubNode(subnode);
        }

        base.LoadExternalNodes(mainnode);
    }

    #endregion gmObjectBase Members

    #region garvotor_interface_drawable Members

    /// <summary>
    /// Draws nothing and still reports success.
    /// </summary>
    public override bool drawObject(localDisplayList GL)
    {
        return true;
    }

    #endregion garvotor_interface_drawable Members

    #region isl_interface_property

    /// <summary>
    /// Example: insert point (10,20,0) gives extents that collapse to that single point, whatever
    /// the members are.
    /// </summary>
    public override GeoExtents GetExtents()
    {
        var Extents = new GeoExtents();

        _ = Extents.ExtendByPoint(insertPoint);

        return Extents;
    }

    #endregion isl_interface_property

    #region garvotor_interface_transformable Members

    /// <summary>
    /// Transforms only the group's own placement. The members are not touched. TransformProject
    /// below does the same.
    /// </summary>
    public override void Transform(transformationDefinitionBase transform)
    {
        transform.Transform(insertPoint);
        transform.TransformRotation(ref rotation);
    }

    public override void TransformProject(transformationDefinitionBase transform)
    {
        transform.Transform(insertPoint);
        transform.TransformRotation(ref rotation);
    }

    #endregion garvotor_interface_transformable Members

    #region garvotor_interface_coordinatesystem

    /// <summary>
    /// Builds the system from the insert point and rotation, and always reports success.
    /// </summary>
    public bool GetCoordinateSystem(CoordinateSystem3D coordsys)
    {
        _ = coordsys.CreateByOriginAndRotation(insertPoint, rotation);
        return true;
    }

    #endregion garvotor_interface_coordinatesystem
}

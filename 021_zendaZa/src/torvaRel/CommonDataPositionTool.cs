/*
 * Keeps a tree of CommonDataObjectNode objects in step with lists of CommonDataPosition, and reads
 * those positions back for drawing and calculation. RefreshNodeData puts a list node under a base
 * node, with one sub node per position. It carries over visibility, and optionally local data,
 * from the positions it replaces, and links notifications to the base node's object. The display
 * methods walk the position sub nodes to build selection layers on a localDisplayList. They also
 * reset and fill the static LastPositionColor and CommonDataInfoTextBase.OwnLayerList, so readers
 * of those see the result of the latest call. Two TypeConverter classes turn bools into
 * "ja"/"nein" and enum values into their DescriptionAttribute text.
 */
using sytaTec;
using dalbetia;
using solvino;
using fennoNor;
using lorlaZa;
using solsaBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Linq;
using System.ComponentModel.DataAnnotations;

namespace torvaRel
{
    public static class CommonDataPositionTool
    {
        /// <summary>
        /// Used both as the layer key and as the layer name when a node has no positions; the same
        /// string object must be passed to AddSelectionLayerByObject and
        /// SetFollowingObjectsToSelectionLayer so they refer to one layer.
        /// </summary>
        private const string POS_LAYER_NO_POSITION = "keine Position";

        /// <summary>
        /// Shared static state: each display method resets it to yellow and then overwrites it with
        /// the first position's colour, so callers read it after the call.
        /// </summary>
        public static Color LastPositionColor = Color.Yellow;

        /// <summary>
        /// Wraps the positions in a new list and delegates; by default old position data is not
        /// taken over.
        /// </summary>
        public static CommonDataPositionList RefreshNodeData(CommonDataObjectNode basenode, List<CommonDataPosition> positions, bool takeOverPositionData = false)
        {
            CommonDataPositionList positionList = new CommonDataPositionList(positions);
            RefreshNodeData(basenode, positionList, takeOverPositionData);
            return positionList;
        }

        /// <summary>
        /// Unlike the other overloads, this one defaults takeOverPositionData to true.
        /// </summary>
        public static CommonDataPositionList RefreshNodeData(CommonDataObjectNode basenode, List<PositionStufe> positions, bool takeOverPositionData = true)
        {
            CommonDataPositionList positionList = new CommonDataPositionList(positions);
            RefreshNodeData(basenode, positionList, takeOverPositionData);
            return positionList;
        }

        /// <summary>
        /// Replaces the content of the base node's position-list node with positionlist. Positions
        /// matched to the previous list inherit its node visibility, and optionally its local data.
        /// Without any positions, the list node is taken out of the base node.
        /// </summary>
        public static void RefreshNodeData(CommonDataObjectNode basenode, CommonDataPositionList positionlist, bool takeOverPositionData = false)
        {
            CommonDataObjectNode node = (CommonDataObjectNode)basenode.GetOrCreateNodeByObjectType(typeof(CommonDataPositionList));
            isl_interface_PropertyRedirect<CommonDataPosition.PropertyData> redirector = null;
            // A redirect exists only when the base node's object implements the provider
            // interface; otherwise redirector stays null and no position gets one.
            garvotor_interface_PropertyRedirectProvider provider = basenode.InternalObject as garvotor_interface_PropertyRedirectProvider;
            if (provider != null)
            {
                redirector = provider.GetRedirect();


            }
            // Old positions can only be matched when the list node already held a list; a freshly
            // created node skips matching and notification setup, which EstablishNotification can
            // add later.
            if (node.InternalObject != null)
            {
                CommonDataPositionList oldData = (CommonDataPositionList)node.InternalObject;
                foreach (CommonDataPosition pos in positionlist.InternalList)
                {
                    // Links each new position to the base node's object; nothing is linked if that
                    // object is not a dalbetia_interface.
                    AddNotificationConnection(pos, basenode);

                    // The match is made by GetPositionByLV; the replaced position is unlinked so
                    // it no longer notifies the base object.
                    CommonDataPosition oldPosition = oldData.GetPositionByLV(pos);
                    if (oldPosition != null)
                    {
                        RemoveNotificationConnection(oldPosition);
                        if (takeOverPositionData)
                        {
                            pos.SetLocalDataByPosition(oldPosition);
                        }
                        // Only matched positions are marked as not new; unmatched ones keep
                        // whatever flag they already had.
                        pos.IsNewPosition = false;
                    }
                }
            }
            if (positionlist.InternalList.Count > 0)
            {
                node.DisplayType = "Positionsliste";
                node.DisplayName = "Positionsliste mit " + positionlist.InternalList.Count + " Positionen";
                node.InternalObject = positionlist;
                node.IconName = node.GetIconName();
                node.NodeTreeListMode = CommonDataObjectNode.NodeTreeListModeDef.OnlySubNode;

                // The old sub nodes are copied before the list is cleared so their visibility can
                // still be looked up below.
                List<CommonDataObjectNode> oldList = new List<CommonDataObjectNode>();
                oldList.AddRange(node.GetSubObjectList());
                CommonDataObjectNode oldNode;
                node.GetSubObjectList().Clear();
                foreach (CommonDataPosition pos in positionlist.InternalList)
                {
                    CommonDataObjectNode posNode = new CommonDataObjectNode();
                    posNode.DisplayType = "Position";
                    posNode.DisplayName = pos.GetDisplayName();
                    posNode.InternalObject = pos;
                    posNode.IconName = posNode.GetIconName();
                    // Old and new positions are matched by GetInternalReferenceID; on a match the
                    // old node's IsVisible is copied, otherwise the new node keeps its default
                    // visibility.
                    if ((oldNode = oldList.Find(x => ((CommonDataPosition)x.InternalObject).GetInternalReferenceID() == pos.GetInternalReferenceID())) != null)
                    {
                        posNode.IsVisible = oldNode.IsVisible;
                    }
                    if (redirector != null)
                    {
                        // Every position gets the base object's redirect when one was found.
                        bool tret = pos.SetPropertyRedirect(redirector);
                    }
                    node.AddSubNode(posNode);
                }
            }
            else
            {
                // With an empty list the node is removed again, even when
                // GetOrCreateNodeByObjectType has only just created it.
                basenode.SubObjectList.Remove(node);
            }
        }

        /// <summary>
        /// Links every position under basenode, hidden ones included, to the base node's object.
        /// </summary>
        public static void EstablishNotification(CommonDataObjectNode basenode)
        {
            foreach (CommonDataPosition pos in GetPositionListComplete(basenode))
            {
                AddNotificationConnection(pos, basenode);
            }
        }

        /// <summary>
        /// Does nothing when the base node's object is not a dalbetia_interface.
        /// </summary>
        private static void AddNotificationConnection(CommonDataPosition pos, CommonDataObjectNode basenode)
        {
            dalbetia_interface note = basenode.InternalObject as dalbetia_interface;
            if (note != null)
            {
                AddNotificationConnection(pos, note);
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for a null position or target before registering the link
        /// with NotificationObjectManager.
        /// </summary>
        private static void AddNotificationConnection(CommonDataPosition pos, dalbetia_interface target)
        {
            if (pos == null)
            {
                throw new ArgumentNullException("pos");
            }
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            NotificationObjectManager.AddConnection(pos, target);
        }

        private static void RemoveNotificationConnection(CommonDataPosition pos)
        {
            NotificationObjectManager.RemoveConnection(pos);
        }

        /// <summary>
        /// Fetches the list node through GetOrCreate and removes it; when none existed, one is
        /// created and removed at once, leaving the tree as it was.
        /// </summary>
        public static void RemoveNodeData(CommonDataObjectNode basenode)
        {
            CommonDataObjectNode node = (CommonDataObjectNode)basenode.GetOrCreateNodeByObjectType(typeof(CommonDataPositionList));
            bool res = basenode.SubObjectList.Remove(node);
        }

        /// <summary>
        /// Prepares gl for drawing the node's positions. Every position, hidden ones included, gets
        /// a selection layer keyed by its PositionStufe. Only the first position sets colour and
        /// line width. Returns true only when that first position's colour was applied. A null
        /// objectnode only clears state and returns false.
        /// </summary>
        public static bool SetDisplayLayerAndDrawingData(CommonDataObjectNode objectnode, localDisplayList gl, string module)
        {
            bool back = false;
            LastPositionColor = Color.Yellow;

            // Clears earlier layer assignments and the shared layer list first, so layers from a
            // previous node do not carry over.
            gl.SetNoObjectsToSelectionLayer();

            CommonDataInfoTextBase.OwnLayerList.Clear();
            if (objectnode != null)
            {
                List<CommonDataPositionInfo> pos = GetPositionListInfo(objectnode);
                if (pos.Count > 0)
                {
                    bool first = true;
                    foreach (CommonDataPositionInfo curInfo in pos)
                    {
                        if (first)
                        {
                            // Any exception here is swallowed; for example, a null internal
                            // position makes the Color access throw, leaving back false and
                            // LastPositionColor yellow.
                            try
                            {
                                bool hasAlternativeColorStyle = false;
                                var style = curInfo.Position.GetStyle();
                                if (style != null)
                                {
                                    // A surface style supplies outline colour, fill colour and
                                    // line width; other style types fall through to the position's
                                    // own colour.
                                    if (style is ObreDex.GARVOTORStyleSurface)
                                    {
                                        ObreDex.GARVOTORStyleSurface surface = (ObreDex.GARVOTORStyleSurface)style;
                                        gl.AddColorDef(surface.FlaecheLinienfarbe, surface.Flaechenfarbe);
                                        gl.AddLineWidth(surface.FlaecheLinienbreite);
                                        LastPositionColor = surface.Flaechenfarbe;
                                        hasAlternativeColorStyle = true;
                                        back = true;
                                    }
                                }
                                if (!hasAlternativeColorStyle)
                                {
                                    // Fallback: black outline, with the position's colour as fill.
                                    gl.AddColorDef(Color.Black, curInfo.Position.GetInternalPosition().Color);
                                    LastPositionColor = curInfo.Position.GetInternalPosition().Color;
                                    back = true;
                                }

                            }
                            catch
                            {

                            }


                            // Cleared even after an exception, so later positions never define
                            // colours.
                            first = false;

                        }
                        PositionStufe lvpos = curInfo.Position.GetInternalPosition();
                        if (lvpos != null)
                        {
                            // Each PositionStufe becomes its own selection layer, named after the
                            // position's display name.
                            DrawingLayer layer = gl.AddSelectionLayerByObject(lvpos, curInfo.Position.GetDisplayName(), "", module);
                            gl.SetFollowingObjectsToSelectionLayer(lvpos);
                            // Records the layer objects so other code reading OwnLayerList knows
                            // which layers belong to these positions.
                            CommonDataInfoTextBase.OwnLayerList.Add(lvpos);
                        }
                    }
                }
                else
                {
                    // With no positions, a single placeholder layer is used instead.
                    gl.AddSelectionLayerByObject(POS_LAYER_NO_POSITION, POS_LAYER_NO_POSITION, "", module);
                    gl.SetFollowingObjectsToSelectionLayer(POS_LAYER_NO_POSITION);
                }
            }

            return back;
        }

        /// <summary>
        /// Same layer setup as SetDisplayLayerAndDrawingData, but only LastPositionColor is set; no
        /// colour or line width definitions are added to gl.
        /// </summary>
        public static bool SetDisplayLayerDataOnly(CommonDataObjectNode objectnode, localDisplayList gl, string module)
        {
            bool back = false;
            LastPositionColor = Color.Yellow;

            gl.SetNoObjectsToSelectionLayer();

            CommonDataInfoTextBase.OwnLayerList.Clear();
            if (objectnode != null)
            {
                List<CommonDataPositionInfo> pos = GetPositionListInfo(objectnode);
                if (pos.Count > 0)
                {
                    bool first = true;
                    foreach (CommonDataPositionInfo curInfo in pos)
                    {
                        if (first)
                        {
                            try
                            {
                                bool hasAlternativeColorStyle = false;
                                var style = curInfo.Position.GetStyle();
                                if (style != null)
                                {
                                    if (style is ObreDex.GARVOTORStyleSurface)
                                    {
                                        ObreDex.GARVOTORStyleSurface surface = (ObreDex.GARVOTORStyleSurface)style;
                                        LastPositionColor = surface.Flaechenfarbe;
                                        hasAlternativeColorStyle = true;
                                        back = true;
                                    }
                                }
                                if (!hasAlternativeColorStyle)
                                {
                                    LastPositionColor = curInfo.Position.GetInternalPosition().Color;
                                    back = true;
                                }

                            }
                            catch
                            {

                            }

                             
                            first = false;

                        }
                        PositionStufe lvpos = curInfo.Position.GetInternalPosition();
                        if (lvpos != null)
                        {
                            DrawingLayer layer = gl.AddSelectionLayerByObject(lvpos, curInfo.Position.GetDisplayName(), "", module);
                            gl.SetFollowingObjectsToSelectionLayer(lvpos);
                            CommonDataInfoTextBase.OwnLayerList.Add(lvpos);
                        }
                    }
                }
                else
                {
                    gl.AddSelectionLayerByObject(POS_LAYER_NO_POSITION, POS_LAYER_NO_POSITION, "", module);
                    gl.SetFollowingObjectsToSelectionLayer(POS_LAYER_NO_POSITION);
                }
            }

            return back;
        }

        /// <summary>
        /// Built from visible positions only, through GetPositionListObject.
        /// </summary>
        public static string GetPositionDisplayString(CommonDataObjectNode objectnode)
        {
            return GetPositionListObject(objectnode).GetPositionDisplayString();
        }

        /// <summary>
        /// Collects the visible position sub nodes into a new list object; hidden nodes are
        /// skipped.
        /// </summary>
        public static CommonDataPositionList GetPositionListObject(CommonDataObjectNode objectnode)
        {
            CommonDataPositionList back = new CommonDataPositionList();
            foreach (CommonDataObjectNode subNode in objectnode.GetAllSubNodesByObjectType(typeof(CommonDataPosition)))
            {
                if (subNode.IsVisible)
                {
                    back.InternalList.Add((CommonDataPosition)subNode.InternalObject);
                }
            }
            return back;
        }
        /// <summary>
        /// Pairs a position with the display name of the node that holds it, which can differ from
        /// the position's own GetDisplayName.
        /// </summary>
        public class CommonDataPositionInfo
        {
            public CommonDataPosition Position;
            public string DisplayName = string.Empty;

            public CommonDataPositionInfo()
            {
            }
        }
        /// <summary>
        /// Returns a PositionStufe per position, hidden ones included, with width, thickness,
        /// specific weight, user factor and area type taken from the CommonDataPosition. These
        /// values go onto the object DeepClone returns, not onto GetInternalPosition's object.
        /// Returns null for a null node and an empty list when nothing is found.
        /// </summary>
        public static List<PositionStufe> GetPositionList(CommonDataObjectNode objectnode)
        {
            if (objectnode != null)
            {
                List<CommonDataPosition> cpositions = GetPositionListComplete(objectnode);
                List<PositionStufe> back = new List<PositionStufe>();
                foreach (CommonDataPosition cpos in cpositions)
                {
                    // Positions without an internal position are left out of the result and
                    // reported instead.
                    if (cpos.GetInternalPosition() == null)
                    {
                        string errorMessage = "CommonDataPositionTool.GetPositionList: ReconstructionOZ '" + cpos.ReconstructionOZ + "' not found in Leistungsverzeichnis";
                        // Adds each message only once; two positions with the same missing
                        // ReconstructionOZ give one error entry.
                        if (!GARVOTOR_errorList._Instance._Errors.Any(e => e.messg.Equals(errorMessage)))
                        {
                            GARVOTOR_errorList._Instance.addError(errorMessage);
                        }
                    }
                    else
                    {
                        PositionStufe newPos = cpos.GetInternalPosition().DeepClone();
                        if (newPos != null)
                        {
                            newPos.Breite = cpos.Width;
                            newPos.Dicke = cpos.Thickness;
                            newPos.SpezifischesGewicht = cpos.SpecificWeight;
                            newPos.UserFactor = cpos.UserFactor;
                            newPos.AreaCalculationTypeDef = cpos.AreaCalculationType;
                            back.Add(newPos);
                        }
                    }
                }
                return back;
            }
            return null;
        }

        /// <summary>
        /// All position sub nodes, visible or hidden.
        /// </summary>
        public static List<CommonDataPosition> GetPositionListComplete(CommonDataObjectNode objectnode)
        {
            List<CommonDataPosition> back = new List<CommonDataPosition>();
            if (objectnode != null)
            {
                foreach (CommonDataObjectNode subNode in objectnode.GetAllSubNodesByObjectType(typeof(CommonDataPosition)))
                {
                    back.Add((CommonDataPosition)subNode.InternalObject);
                }
            }
            return back;
        }

        /// <summary>
        /// Like GetPositionListComplete, but only nodes with IsVisible set.
        /// </summary>
        public static List<CommonDataPosition> GetPositionListVisible(CommonDataObjectNode objectnode)
        {
            List<CommonDataPosition> back = new List<CommonDataPosition>();
            if (objectnode != null)
            {
                foreach (CommonDataObjectNode subNode in objectnode.GetAllSubNodesByObjectType(typeof(CommonDataPosition)))
                {
                    if (subNode.IsVisible)
                    {
                        back.Add((CommonDataPosition)subNode.InternalObject);
                    }
                }
            }
            return back;
        }

        /// <summary>
        /// Includes hidden nodes, and takes DisplayName from the node rather than the position.
        /// </summary>
        public static List<CommonDataPositionInfo> GetPositionListInfo(CommonDataObjectNode objectnode)
        {
            List<CommonDataPositionInfo> back = new List<CommonDataPositionInfo>();
            if (objectnode != null)
            {
                foreach (CommonDataObjectNode subNode in objectnode.GetAllSubNodesByObjectType(typeof(CommonDataPosition)))
                {
                    var newInfo = new CommonDataPositionInfo();
                    newInfo.Position = (CommonDataPosition)subNode.InternalObject;
                    newInfo.DisplayName = subNode.DisplayName;

                    back.Add(newInfo);
                }
            }
            return back;
        }
    }

    /// <summary>
    /// Shows bools as "ja"/"nein" wherever this converter is applied, for example in property
    /// grids.
    /// </summary>
    public class BooleanconverterDE : BooleanConverter
    {

        // define string to return for true and false options 

        private const string TRUE_STRING = "ja";

        private const string FALSE_STRING = "nein";

        public BooleanconverterDE() : base()

        {

        }

        /// <summary>
        /// Only the exact, case-sensitive strings "ja" and "nein" are handled here; anything else,
        /// including "Ja" or "true", goes to BooleanConverter.
        /// </summary>
        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)

        {

            if (value != null)

            {
                if (value is string)
                {
                    if ((string)value == TRUE_STRING)
                    {
                        return true;
                    }
                    if ((string)value == FALSE_STRING)
                    {
                        return false;
                    }
                }

            }



            return base.ConvertFrom(context, culture, value);

        }



        /// <summary>
        /// Only bool values converted to string become "ja"/"nein"; other values and destination
        /// types go to the base converter.
        /// </summary>
        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)

        {

            // if destination type is string 

            if (destinationType == typeof(string))

            {

                // if value is of type bol 

                if ((value != null) && (value is bool))

                {

                    // return yes or no depending on selection 

                    if ((bool)value)

                    {

                        return TRUE_STRING;

                    }
                    if (!(bool)value)

                    {

                        return FALSE_STRING;

                    }



                }



            }



            // Always call the base to make sure the method completes 

            return base.ConvertTo(context, culture, value, destinationType);

        }
    }

    /// <summary>
    /// Shows enum values by their DescriptionAttribute text and parses that text back, falling back
    /// to the member name.
    /// </summary>
    public class EnumStringConverter : EnumConverter
    {
        /// <summary>
        /// The enum type, kept for the reflection lookups in both directions.
        /// </summary>
        private Type _enumType;

        public EnumStringConverter(Type type) : base(type)
        {
            this._enumType = type;
        }

        /// <summary>
        /// Reports only string as a target type.
        /// </summary>
        public override bool CanConvertTo(
           System.ComponentModel.ITypeDescriptorContext context,
           Type destType)
        {
            return (destType == typeof(string));
        }

        /// <summary>
        /// Looks up the field named after value and returns its Description, or value.ToString()
        /// when the field has none. destType is not checked, so the result is always a string. A
        /// value that matches no named member makes Enum.GetName return null, and GetField then
        /// throws.
        /// </summary>
        public override object ConvertTo(
           System.ComponentModel.ITypeDescriptorContext context,
           System.Globalization.CultureInfo culture,
           object value,
           Type destType)
        {
            DescriptionAttribute da = (DescriptionAttribute)DescriptionAttribute.GetCustomAttribute(
                _enumType.GetField(Enum.GetName(_enumType, value)), typeof(DescriptionAttribute));

            if (da != null) { return da.Description; }
            else { return value.ToString(); }

        }

        /// <summary>
        /// Reports only string as a source type.
        /// </summary>
        public override bool CanConvertFrom(
           System.ComponentModel.ITypeDescriptorContext context,
           Type srcType)
        {
            return (srcType == typeof(string));
        }

        /// <summary>
        /// Scans the enum's public fields for the first whose Description equals value exactly,
        /// case included. Fields without a description, such as the value__ instance field, are
        /// skipped. Without a match, value is parsed as a member name, and Enum.Parse throws
        /// ArgumentException if it is not one. A non-string value fails at the cast.
        /// </summary>
        public override object ConvertFrom(
           System.ComponentModel.ITypeDescriptorContext context,
           System.Globalization.CultureInfo culture,
           object value)
        {
            foreach (System.Reflection.FieldInfo fi in _enumType.GetFields())
            {
                DescriptionAttribute da = 
                    (DescriptionAttribute)DescriptionAttribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));

                if (da != null)
                {
                    if (string.Equals((string)value, da.Description))
                    {
                        // Parses by the field's name, so the matched description maps to that
                        // member.
                        return Enum.Parse(_enumType, fi.Name);
                    }
                }
            }


            return Enum.Parse(_enumType, (string)value);
        }
    }

}

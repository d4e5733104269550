/*
 * Creates, updates, finds and removes the text annotation attached under a data-tree node. The
 * AddText overloads fill in defaults and pass everything to one method. That method builds a
 * CommonDataInfoTextSimple, lets the user place it through an interactive transformation, then
 * attaches it under the node. The AddTextDirect variants skip the interactive step and use the
 * coordinates they are given. ChangeText, RemoveText and GetPosFlag find the text again by its
 * object type under the node. The currentText field is shared by every call on an instance and
 * holds the text most recently created or changed.
 */
using System.Drawing;
using valtenia.VectorGeometry;
using ixderen;
using torvaRel;
using solsaBex;
using lorlaZa;
using Newtonsoft.Json;

namespace ixderen
{
    public class CommonDataInfoTextTool
    {
        /// <summary>
        /// Last text built by an AddText or AddTextDirect overload or edited by ChangeText; the
        /// public setter lets callers replace it directly.
        /// </summary>
        private CommonDataInfoTextSimple currentText;

        public CommonDataInfoTextTool()
        {
        }
        /// <summary>
        /// Shared instance; the constructor is public, so other instances, each with its own
        /// currentText, can still be created.
        /// </summary>
        static CommonDataInfoTextTool _instance = new CommonDataInfoTextTool();
        public static CommonDataInfoTextTool _Instance { get { return _instance; } }

        public CommonDataInfoTextSimple CurrentText
        {
            get { return currentText; }
            set { currentText = value; }
        }

        /// <summary>
        /// Uses size 2.0 and no start point, so withTextline alone decides whether a leader line is
        /// drawn.
        /// </summary>
        public CommonDataInfoTextSimple AddText(string text, CommonDataObjectNode mainnode, bool withTextline)
        {
            return AddText(text, mainnode, 2.0, null, withTextline);
        }

        public CommonDataInfoTextSimple AddText(string text, CommonDataObjectNode mainnode, InterfacePointBase textstartpoint = null)
        {
            // Defaults to size 2.0 and reaches the full method with the leader line turned on.
            return AddText(text, mainnode, 2.0, textstartpoint);
        }
        public CommonDataInfoTextSimple AddText(string text, CommonDataObjectNode mainnode, double size, InterfacePointBase textstartpoint = null)
        {
            return AddText(text, mainnode, size, textstartpoint, true);
        }

        public CommonDataInfoTextSimple AddText(string text, CommonDataObjectNode mainnode, double size, InterfacePointBase textstartpoint, bool withTextline)
        {
            // Defaults to a line width of 0.1 and black text.
            return AddText(text, mainnode, size, textstartpoint, withTextline, 0.1, Color.Black);
        }

        public CommonDataInfoTextSimple AddText(string text, CommonDataObjectNode mainnode, double size, InterfacePointBase textstartpoint, bool withTextline, double linewidth, Color textColor)
        {
            // Background off with a transparent colour, and no position-flag state.
            return AddText(text, mainnode, size, textstartpoint, withTextline, linewidth, textColor, false, Color.Transparent);
        }

        /// <summary>
        /// A non-null textstartpoint forces UseTextLine on even when withTextline is false, and
        /// anchors the line start there. If anything throws, the draw delegates are still reset and
        /// the partly built text is returned without being added to the tree.
        /// </summary>
        public CommonDataInfoTextSimple AddText(string text, CommonDataObjectNode mainnode, double size, InterfacePointBase textstartpoint, bool withTextline, double linewidth, Color textColor, bool displayBackground, Color backgroundColor, CommonDataInfoTextSimple.CommonDataInfoTextSimpleState posflagstate = null)
        {
            try
            {
                currentText = new CommonDataInfoTextSimple();

                currentText.TextString = text;
                currentText.TextSize = size;

                // The draw delegate is on only while the user places the text; both the success
                // path and the exception path switch it off again.
                currentText.SetUseDrawDelegate(true);

                currentText.UseTextLine = withTextline;
                currentText.LineWidth = linewidth;
                currentText.TextColor = textColor;
                if (displayBackground)
                {
                    currentText.SetBackgroundColor(backgroundColor);
                }
                else
                {
                    currentText.DisableBackground();
                }

                if (textstartpoint != null)
                {
                    currentText.UseTextLine = true;
                    currentText.TextLineStartPoint.set(textstartpoint);
                }

                // Applied after the colour, line and background settings, so the state works on a
                // fully configured text.
                currentText.ApplyState(posflagstate);

                // Interactive placement: creation mode is set before Perform and standard mode is
                // restored right after, then the context is closed, so later tool calls start from
                // standard mode.
                graphicInteractiveContext newcontext = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
                graphicInteractiveTransformation.Instance.SetData(newcontext, currentText);
                graphicInteractiveTransformation.Instance.SetCreationMode();
                bool returnVlaue = graphicInteractiveTransformation.Instance.Perform();
                graphicInteractiveTransformation.Instance.SetStandardMode();
                newcontext.CloseContext();

                // Clears the node's previous sub-node of this object type before the new text is
                // attached.
                mainnode.RemoveSubNodeByObjectType(typeof(CommonDataInfoTextSimple));
                CommonDataObjectNode newNode = mainnode.AddSubNodeByObject(currentText);
                newNode.DisplayType = "Text";
                newNode.DisplayName = text;
                newNode.IconName = newNode.GetIconName();
                newNode.NodeTreeListMode = CommonDataNodeBase.NodeTreeListModeDef.AddNever;

                // Resets the static delegate shared by all texts as well as this text's own flag.
                CommonDataInfoTextSimple.CallDrawEventDelegate = null;
                currentText.SetUseDrawDelegate(false);
            }
            catch
            {
                CommonDataInfoTextSimple.CallDrawEventDelegate = null;
                currentText.SetUseDrawDelegate(false);
            }
            return currentText;
        }

        /// <summary>
        /// Places the text at the X and Y of textstartpoint, which must not be null. The leader
        /// line is set only when both linepa and linepe are given. Unlike the other adders, this
        /// one does not remove an earlier text sub-node first.
        /// </summary>
        public CommonDataInfoTextSimple AddTextDirect(string text, CommonDataObjectNode mainnode, InterfacePointBase textstartpoint, InterfacePointBase linepa, InterfacePointBase linepe)
        {
            currentText = new CommonDataInfoTextSimple();
            currentText.TextString = text;
            currentText.TextSize = 2.0;
            currentText.InsertVertex.X = textstartpoint.X;
            currentText.InsertVertex.Y = textstartpoint.Y;
            if (linepa != null)
            {
                if (linepe != null)
                {
                    currentText.UseTextLine = true;
                    currentText.TextLineStartPoint.set(linepa);
                    currentText.TextLineEndPoint.set(linepe);
                }
            }
            CommonDataObjectNode newNode = mainnode.AddSubNodeByObject(currentText);
            newNode.DisplayType = "Text";
            newNode.DisplayName = text;
            newNode.IconName = newNode.GetIconName();
            newNode.NodeTreeListMode = CommonDataNodeBase.NodeTreeListModeDef.AddNever;
            return currentText;
        }

        /// <summary>
        /// Always turns the leader line on. Its start is linepa, or textstartpoint when linepa is
        /// null. Its end is left untouched when linepe is null. Any earlier text sub-node is
        /// replaced.
        /// </summary>
        public CommonDataInfoTextSimple AddTextDirectWithLine(string text, CommonDataObjectNode mainnode, InterfacePointBase textstartpoint, InterfacePointBase linepa, InterfacePointBase linepe)
        {
            currentText = null;
            currentText = new CommonDataInfoTextSimple();
            currentText.TextString = text;
            currentText.TextSize = 2.0;
            currentText.InsertVertex.X = textstartpoint.X;
            currentText.InsertVertex.Y = textstartpoint.Y;
            currentText.UseTextLine = true;
            currentText.SetUseDrawDelegate(true);
            if (linepa != null)
            {
                currentText.TextLineStartPoint.set(linepa);
            }
            else
            {
                currentText.TextLineStartPoint.set(textstartpoint);
            }
            if (linepe != null)
            {
                currentText.TextLineEndPoint.set(linepe);
            }

            mainnode.RemoveSubNodeByObjectType(typeof(CommonDataInfoTextSimple));
            CommonDataObjectNode newNode = mainnode.AddSubNodeByObject(currentText);
            newNode.DisplayType = "Text";
            newNode.DisplayName = text;
            newNode.IconName = newNode.GetIconName();
            newNode.NodeTreeListMode = CommonDataNodeBase.NodeTreeListModeDef.AddNever;

            CommonDataInfoTextSimple.CallDrawEventDelegate = null;
            currentText.SetUseDrawDelegate(false);


            return currentText;
        }

        /// <summary>
        /// Attaches a text object that is already built. The parameter hides the field, so
        /// currentText is not updated here.
        /// </summary>
        public void AddTextDirect(CommonDataObjectNode mainnode, CommonDataInfoTextSimple currentText)
        {
            mainnode.RemoveSubNodeByObjectType(typeof(CommonDataInfoTextSimple));
            CommonDataObjectNode newNode = mainnode.AddSubNodeByObject(currentText);
            newNode.DisplayType = "Text";
            newNode.DisplayName = currentText.TextString;
            newNode.IconName = newNode.GetIconName();
            newNode.NodeTreeListMode = CommonDataNodeBase.NodeTreeListModeDef.AddNever;
        }

        public void ChangeText(string text, CommonDataObjectNode mainnode)
        {
            // The default size here is 0.5, not the 2.0 used when adding, so ChangeText("A", node)
            // takes a default-sized text from 2.0 down to 0.5.
            ChangeText(text, mainnode, 0.5);
        }
        public void ChangeText(string text, CommonDataObjectNode mainnode, double size)
        {
            // Does nothing when no text node exists or the node carries no object; otherwise that
            // object becomes currentText and is redrawn with the new string and size.
            var node = mainnode.GetNodeByObjectType(typeof(CommonDataInfoTextSimple));
            if (node != null)
            {
                if (node.InternalObject != null)
                {
                    node.NodeTreeListMode = CommonDataNodeBase.NodeTreeListModeDef.AddNever;
                    currentText = (CommonDataInfoTextSimple)node.InternalObject;
                    currentText.TextString = text;
                    currentText.TextSize = size;
                    currentText.GetDrawDataBuffer().Redraw();  
                }
            }
        }

        /// <summary>
        /// The drawn graphic is removed from its buffer before the node is detached; with no text
        /// node or no object, nothing happens.
        /// </summary>
        public void RemoveText(CommonDataObjectNode mainnode)
        {
            var node = mainnode.GetNodeByObjectType(typeof(CommonDataInfoTextSimple));
            if (node != null)
            {
                if (node.InternalObject != null)
                {
                    ((CommonDataInfoTextSimple)node.InternalObject).GetDrawDataBuffer().Remove();
                    mainnode.RemoveSubNode(node);
                }
            }
        }

        /// <summary>
        /// Returns the text object under the node, or null when there is none or the node holds an
        /// object of another type.
        /// </summary>
        public CommonDataInfoTextSimple GetPosFlag(CommonDataObjectNode mainnode)
        {
            var node = mainnode.GetNodeByObjectType(typeof(CommonDataInfoTextSimple));
            if (node != null)
            {
                if (node.InternalObject is CommonDataInfoTextSimple toret)
                {
                    return toret;
                }
            }
            return null;
        }

    }
}

/*
 * Tools use this base for helpers over the PointCloudApplication singleton: a wait form, point and
 * object selection through the input handler, highlighting, redraws and zoom. PerformToolFunction
 * is the entry a tool calls. It resets the input handler, runs the overridable ToolFunction,
 * resets again and redraws all controls. ToolColorizeByHeight is a background task that reads a
 * color table from the static ColorFileName. For each point of each cloud box, it compares the
 * point's Z with every triangulation marked for height checks and writes a color chosen by the
 * height difference.
 */
using GeometrieManager;
using solsaBex;
using renreTra.DataStructures;
using renreTra.MemoryFile;
using renreTra.UserInterface;
using System;
using System.Drawing;
using briraVik.bridaVik.Tools;

namespace renreTra.Functions
{
    public class ToolBaseClass
    { 
        /// <summary>
        /// Key name appended to user prompts, for example in ToolInputAxisStation's station
        /// messages.
        /// </summary>
        protected String AbortButton = "'ESC'";

        public ToolBaseClass()
        {
        }

        public void ShowWaitForm(String message)
        {
            IPointCloudUI con = PointCloudApplication.Instance.ConnectionUI;

            // A missing ConnectionUI makes both wait form calls do nothing instead of throwing.
            con?.ShowWaitForm();

            PointCloudApplication.Instance.ConnectionUI?.SetWaitFormDescription(message);
        }

        public void StopWaitForm()
        {
            IPointCloudUI con = PointCloudApplication.Instance.ConnectionUI;

            con?.CloseWaitForm();
        }

        public InputHandlerInteractive GetInputHandler()
        {
            return PointCloudApplication.Instance.GetInputHandler();
        }

        public Boolean SelectCloudCoord()
        {
            return GetInputHandler().PerformSelectCoord();
        }

        /// <summary>
        /// Null means no point was selected; ToolInputAxisStation ends its picking loop on null.
        /// </summary>
        public ICloudPoint SelectCloudPoint()
        {
            if (GetInputHandler().PerformSelectPoint())
                return GetInputHandler().GetSelectedPoint();

            return null;
        }

        public garvotor_selectableObject SelectObject()
        {
            if (GetInputHandler().PerformSelectObject())
                return GetInputHandler().SelectedObject;
            return null;
        }

        /// <summary>
        /// Marks the object through the input handler, then invalidates the graphic control so the
        /// marking shows at once.
        /// </summary>
        public void Highlight(garvotor_drawableObject obj)
        {
            GetInputHandler().SetToHGL(obj);
            RedrawTemp();
        }

        public void RedrawTemp()
        {
            PointCloudApplication.Instance.InvalidateGraphicControl();
        }
        public void RedrawAdditional()
        {
            PointCloudApplication.Instance.RedrawAdditionalMainControl();
        }
        public void RedrawAll()
        {
            PointCloudApplication.Instance.RedrawAllMainControl();
        }

        public void RedrawAllControls()
        {
            PointCloudApplication.Instance.RedrawAllControls();
        }

        public void ZoomAll()
        {
            PointCloudApplication.Instance.ZoomAll();
        }

        public void StopAllDrawingActions()
        {
            PointCloudApplication.Instance.StopAllDrawingActions();
        }

        public void StartFunction()
        {
            GetInputHandler().InitAllData();
        }

        public void StopFunction()
        {
            GetInputHandler().InitAllData();
            RedrawAll();
        }

        /// <summary>
        /// The reset before and after ToolFunction brackets the tool, so it starts from a fresh
        /// input state and the next tool does too.
        /// </summary>
        public void PerformToolFunction()
        {
            GetInputHandler().InitAllData();
            ToolFunction();
            GetInputHandler().InitAllData();
            RedrawAllControls();
        }

        /// <summary>
        /// A new table is built on every call.
        /// </summary>
        public Languages.StringTable GetStringTable()
        {
            return new Languages.StringTable();
        }

        public void DisplayMessage(string text)
        {
            GetInputHandler().DisplayMessage(text);
        }

        /// <summary>
        /// Base version does nothing; derived tools override it and are started through
        /// PerformToolFunction.
        /// </summary>
        protected virtual void ToolFunction()
        {

        }

    }

    public class ToolColorizeByHeight : TaskDescriptionPointcloud
    {
        public TC_Colorize ColorDef = new TC_Colorize();
        /// <summary>
        /// Static, so every instance reads the same file; it must be set before the task runs.
        /// </summary>
        public static String ColorFileName = "";

        /// <summary>
        /// True only when at least one color step was read.
        /// </summary>
        public bool readData(string fileName)
        {
            ColorDef.readData(fileName);
            return ColorDef.StepList.Count > 0;
        }

        public void PerformHeightCheck()
        {
            PerformAsBackgroundTaskAndWait();
        }

        public override void EventTaskPerformingMainfunction()
        {
            // Without color steps, the task returns before touching any point.
            if (!readData(ToolColorizeByHeight.ColorFileName))
                return;
            // One point object is reused for every cloud point to avoid an allocation per point.
            GeoPoint3D p = new GeoPoint3D();
            foreach (Cloud_Triangulation item in PointCloudApplication.Instance.Project.CloudTriangulations)
            {
                // Each triangulation is prepared before any Z lookup in the loops below.
                item.SetData();
            }

            foreach (var cloud in PointCloudApplication.Instance.Project.PointClouds)
            {
                foreach (var box in cloud.InternalCloudHeader.GetInternalBoxList())
                {
                    var iterator = ((FileCloudBox)box).CreateCloudPointIterator();
                    while (!iterator.IsEndOfIteration())
                    {
                        // Every triangulation that is marked and yields a Z recolors and writes
                        // the point. With several matches the last one in list order decides the
                        // final color.
                        foreach (Cloud_Triangulation tria in PointCloudApplication.Instance.Project.CloudTriangulations)
                        {
                            if (!tria.UseForHeightCheck)
                                continue;

                            p.setCoord(iterator.X, iterator.Y, iterator.Z);
                            double z2;
                            if (tria.GetValueZ(p, out z2))
                            {
                                // Positive when the point lies above the surface: point Z 12.3
                                // over surface Z 12.0 gives 0.3, which the color table maps to a
                                // color.
                                double diff = p.Z - z2;                                                                
                                Color col = ColorDef.getColByValue(diff);
                                iterator.ColorR = col.R;
                                iterator.ColorG = col.G;
                                iterator.ColorB = col.B;
                                iterator.WriteDataColors();
                            }

                        }
                        // The loop stops only through IsEndOfIteration; the returned value is not
                        // examined here.
                        var err = iterator.StepNext();
                    }
                }
            }
        }

        
    }
}

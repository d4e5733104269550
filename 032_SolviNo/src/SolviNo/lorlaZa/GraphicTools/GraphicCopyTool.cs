/*
 * Gathers drawable objects from a display list, a data source module or a whole data source into a
 * target display list, flattening nested lists and rebuilding groups along the way. A caller picks
 * one source with a SetCopy method, sets the target with SetTarget and then calls PerformCopy or
 * PerformCopyWithoutChange. The target must be set first because both copy methods dereference it.
 * By default the gathered contents are then replaced by a deep clone and shifted so that their
 * minimum extent point sits at the origin. SetFillMode is a separate static helper for nested
 * lists.
 */
using System.Collections.Generic;
using lorlaZa;
using solvino.lorlaZa.Interfaces;

namespace solvino.lorlaZa.GraphicTools
{
    public class GraphicCopyTool
    {
        public GraphicCopyTool()
        {

        }

        /// <summary>
        /// Placeholder attached as the ConnectedObject of each copied group; it keeps the source
        /// group's connected object in OriginalConnectedObject and can forward drawing through
        /// SetDrawingRedirection.
        /// </summary>
        public class GroupConnectedObjectDummy : caldero.SerializationInterface, garvotor_interface_drawable, garvotor_interface_drawable_redirect
        {
            public List<caldero.SerializationInterface> AdditionalGraphics = new List<caldero.SerializationInterface>();
            public garvotor_interface_drawable RedirectedDrawingObject;
            public galnono.CoordinateSystemTool.CoordinateSystemStack CoordStack;
            public object OriginalConnectedObject;

            public GroupConnectedObjectDummy()
            {
                CoordStack = new galnono.CoordinateSystemTool.CoordinateSystemStack();
            }

            /// <summary>
            /// Only a version number is written; none of the public fields are part of its
            /// serialization data.
            /// </summary>
            public void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(1);
            }

            public bool drawObject(localDisplayList GL)
            {
                // With no redirection it draws nothing. The redirected object's own result is
                // ignored, and true is always returned.
                if (RedirectedDrawingObject == null) return true;
                bool _ = RedirectedDrawingObject.drawObject(GL);
                return true;
            }

            public void SetDrawingRedirection(garvotor_interface_drawable drawobj, galnono.CoordinateSystemTool.CoordinateSystemStack stack)
            {
                RedirectedDrawingObject = drawobj;
                CoordStack = stack;
            }
        }

        /// <summary>
        /// At most one of the three source fields is non-null, because every SetCopy method calls
        /// Clear first, so the last one set wins.
        /// </summary>
        private graphicDataSource SourceDataSource;
        private graphicDataSourceModule SourceDataSourceModule;
        private localDisplayList SourceDisplayList;
        private localDisplayList TargetDisplayList;
        private localDisplayList CurrentTargetDisplayList;

        /// <summary>
        /// These flags default to false, so the module's TGL, MGL and DGL lists are left out of a
        /// copy unless they are set to true.
        /// </summary>
        private bool CopyTGL;
        private bool CopyMGL;
        private bool CopyDGL;
        private bool TransformToZero = true;
        /// <summary>
        /// When true, PerformCopy replaces the gathered objects with a deep clone, so the target no
        /// longer holds the same instances as the source.
        /// </summary>
        private bool CopyDataPerDeepClone = true;

        public void SetDeepClone(bool value)
        {
            CopyDataPerDeepClone = value;
        }

        public void Clear()
        {
            SourceDataSource = null;
            SourceDataSourceModule = null;
            SourceDisplayList = null;
        }

        public void SetCopyDisplayList(global::lorlaZa.localDisplayList source)
        {
            Clear();
            SourceDisplayList = source;
        }

        public void SetCopyDataSourceModule(graphicDataSourceModule source)
        {
            Clear();
            SourceDataSourceModule = source;
        }

        public void SetCopyDataSource(graphicDataSource source)
        {
            Clear();
            SourceDataSource = source;
        }

        public void SetTarget(localDisplayList GL)
        {
            TargetDisplayList = GL;
            CurrentTargetDisplayList = GL;
        }

        public void PerformCopy()
        {
            // With no source set, only the cloning and shifting below run, on whatever the target
            // already holds.
            if (SourceDisplayList != null)
            {
                PerformDisplayList(SourceDisplayList, CurrentTargetDisplayList);
            }
            else if (SourceDataSourceModule != null)
            {
                PerformDataSourceModule(SourceDataSourceModule, CurrentTargetDisplayList, CopyTGL, CopyMGL, CopyDGL);
            }
            else if (SourceDataSource != null)
            {
                PerformDataSource(SourceDataSource, CurrentTargetDisplayList, CopyTGL, CopyMGL, CopyDGL);
            }

            if (CopyDataPerDeepClone)
            {
                // The whole target list is cloned, including objects it held before this copy. The
                // clone's objects replace the originals in place, so outside references to the
                // list object itself stay valid.
                localDisplayList d = caldero.SerializationTool.DeepClone<localDisplayList>(
                    CurrentTargetDisplayList);
                CurrentTargetDisplayList.listOfObjects.Clear();
                CurrentTargetDisplayList.listOfObjects.AddRange(d.listOfObjects);
            }

            if (TransformToZero)
            {
                PerformTransformToZero(CurrentTargetDisplayList);
            }
        }

        /// <summary>
        /// Works only with a display list source. It copies that source as a deep clone without
        /// flattening lists, rebuilding groups or dropping direct-to-canvas objects, and it
        /// replaces anything already in the target.
        /// </summary>
        public void PerformCopyWithoutChange()
        {
            if (SourceDisplayList == null) return;

            localDisplayList d =
                caldero.SerializationTool.DeepClone<localDisplayList>(SourceDisplayList);
            CurrentTargetDisplayList.listOfObjects.Clear();
            CurrentTargetDisplayList.listOfObjects.AddRange(d.listOfObjects);

            if (TransformToZero)
            {
                PerformTransformToZero(CurrentTargetDisplayList);
            }
        }

        private static void PerformDataSourceModule(graphicDataSourceModule source, localDisplayList target,
            bool copyTGL, bool copyMGL, bool copyDGL)
        {
            // Order in the target: the module's own list, then each visible buffered object's 2D
            // list, then the optional TGL, MGL and DGL lists.
            PerformDisplayList(source.GL, target);

            foreach (displayBufferedObject x in source.ListOfBufferedObjects)
            {
                if (!x.GetIsVisible()) continue;
                PerformDisplayList(x.GetDrawDataBuffer().OwnGL2D, target);
            }

            if (copyTGL) PerformDisplayList(source.TGL, target);
            if (copyMGL) PerformDisplayList(source.MGL, target);
            if (copyDGL) PerformDisplayList(source.DGL, target);
        }

        private static void PerformDataSource(graphicDataSource source, localDisplayList target, bool copyTGL,
            bool copyMGL,
            bool copyDGL)
        {
            foreach (graphicDataSourceModule x in source.ModuleList)
            {
                PerformDataSourceModule(x, target, copyTGL, copyMGL, copyDGL);
            }
        }

        private static void PerformDisplayList(localDisplayList source, localDisplayList target)
        {
            PerformDisplayList(source.listOfObjects, target.listOfObjects);
        }

        /// <summary>
        /// Appends to the target rather than replacing it. Nested display-object lists are
        /// flattened into the same target, groups are rebuilt recursively as new groups, and
        /// direct-to-canvas objects are dropped. Everything else is added as the same instance.
        /// </summary>
        private static void PerformDisplayList(List<displayListVisibleObjectBase> source,
            List<displayListVisibleObjectBase> target)
        {
            foreach (displayListVisibleObjectBase x in source)
            {
                if (x is displayObjectList)
                {
                    displayObjectList list = x as displayObjectList;
                    PerformDisplayList(list.DisplayList.listOfObjects, target);
                    continue;
                }

                if (x is displayObjectGroup)
                {
                    displayObjectGroup group = x as displayObjectGroup;
                    displayObjectGroup grp = new displayObjectGroup();
                    PerformDisplayList(group.listOfObjects, grp.listOfObjects);
                    // The new group is added only when the source group has members; its connected
                    // object is a dummy that keeps the original.
                    if (group.listOfObjects.Count > 0)
                    {
                        GroupConnectedObjectDummy dummy = new GroupConnectedObjectDummy();
                        dummy.OriginalConnectedObject = group.ConnectedObject;
                        grp.ConnectedObject = dummy;
                        target.Add(grp);
                    }

                    continue;
                }

                if (x is displayObjectDrawDirectToCanvas) continue;
                target.Add(CreateCopy(x));
            }
        }

        private static displayListVisibleObjectBase CreateCopy(displayListVisibleObjectBase source)
        {
            // Returns the same instance; the deep clone step in PerformCopy is what separates the
            // target from the source objects.
            return source;
        }

        private static void PerformTransformToZero(localDisplayList target)
        {
            // Translates by the negated minimum point. For example, extents with a minimum of
            // (120, -30) give a translation of (-120, 30), which moves that corner to (0, 0).
            // Nothing moves if CalculateExtents returns false.
            GeometrieManager.GeoExtents exts = new GeometrieManager.GeoExtents();
            if (target.CalculateExtents(exts))
            {
                galnono.transformationDefinitionMoveRotateScale2D TR =
                    new galnono.transformationDefinitionMoveRotateScale2D();
                TR.SetTranslation(0 - exts.MinPoint.X, 0 - exts.MinPoint.Y);
                target.Transform(TR);
            }
        }

        public static void SetFillMode(bool mode, localDisplayList GL)
        {
            SetFillMode(mode, GL.listOfObjects);
        }

        /// <summary>
        /// Recurses into any object exposing a sub-entity list. Of the remaining objects, only
        /// border/fill-mode objects whose IsChangeable is true get the new mode.
        /// </summary>
        public static void SetFillMode(bool mode, List<displayListVisibleObjectBase> GL)
        {
            foreach (displayListVisibleObjectBase x in GL)
            {
                if (x is IDisplayListObjectSubEntityList)
                {
                    IDisplayListObjectSubEntityList list = x as IDisplayListObjectSubEntityList;
                    SetFillMode(mode, list.GetSubEntityList());
                    continue;
                }

                if (!(x is displayListBorderFillModes)) continue;
                displayListBorderFillModes obj = x as displayListBorderFillModes;
                if (obj.IsChangeable) obj.FillMode = mode;
            }
        }
    }
}

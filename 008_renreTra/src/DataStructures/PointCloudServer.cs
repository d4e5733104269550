/*
 * Starts a named local server host once per process and defines serializable transfer functions
 * that carry triangulations, height-check data, colored volume objects or named point groups into
 * the point cloud application. Each transfer type lists its data in DefineSerializationData after
 * version 1 and before the base class's data. In PerformFunction it clears the graphic buffer and
 * adds each payload to the project as a new Cloud_Triangulation, with the point cloud offset
 * applied to every triangle. It then redraws the main controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ServiceModel;

using solvino;
using solsaBex;
using GeometrieManager;
using torvaRel;
using fennoNor.garvotor_IPC;
using zalroRia;
using caldero;


namespace renreTra.DataStructures
{
    /// <summary>
    /// Service contract with one operation, whose two points are passed by reference.
    /// </summary>
    [ServiceContract()]
    public interface BridgeToBasicSurfaceDefinition : IServiceBase
    {
        [OperationContract()]
        Boolean SelectTransformationPoints(ref Point3D startpoint, ref Point3D endpoint);
    }

    public class PointCloudServer
    {
        /// <summary>
        /// Static, so one host is shared by the whole process; it stays null until the first start.
        /// </summary>
        static ServerHostBase<LocalServerImplementation, IServiceBase> m_ServerHost = null;

        public PointCloudServer()
        {
        }

        /// <summary>
        /// Only the first call creates a host and returns the result of StartServer. Later calls
        /// return true without starting anything, whatever name they pass.
        /// </summary>
        public static bool StartPointCloudServer(string servername)
        {
            if (m_ServerHost == null)
            {
                m_ServerHost = new ServerHostBase<LocalServerImplementation, IServiceBase>();
                return m_ServerHost.StartServer(servername);
            }
            return true;
        }

        //Diese Klasse steckt in einer DLL. Deshalb muss öffentlich sein!
        public class LocalServerImplementation : ServiceBase
        {
        }
    }

    public class TransferObjects : FunctionBaseClass
    {
        /// <summary>
        /// Filled through AddObject, which converts triangulation containers and horizon objects
        /// before storing them.
        /// </summary>
        public List<SerializationInterface> ObjectList = new List<SerializationInterface>();

        public TransferObjects()
        {
        }

        /// <summary>
        /// Declares version 1, then the object list, then the base class's data; changing this
        /// order changes the serialized layout.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(ObjectList);

            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Converts triangulation sources into Cloud_Triangulation so the list holds a type that
        /// PerformFunction handles.
        /// </summary>
        public void AddObject(SerializationInterface obj)
        {
            // The as cast yields null for any other type, which sends such objects to the later
            // branches.
            TriangulationContainer tricontainer = obj as TriangulationContainer;

            if (tricontainer != null)
            {
                Cloud_Triangulation cloudtri = new Cloud_Triangulation();
                TriangleGroup ds = cloudtri.TriangulationContainer.GetStandardSolidgroup();
                // Triangles are copied unchanged here; the point cloud offset is applied only
                // later, in PerformFunction.
                foreach(valtenia.VectorGeometry.Triangle tri in tricontainer.GetCompleteTriangleList())
                {
                    cloudtri.AddTriangleToList(tri);
                }
                ObjectList.Add(cloudtri);
            }
            else if (obj is bridaVik.DataStructures.dgmHorizon)
            {
                bridaVik.DataStructures.dgmHorizon dgm = obj as bridaVik.DataStructures.dgmHorizon;

                Cloud_Triangulation cloudtri = new Cloud_Triangulation();
                cloudtri.BaseColor = dgm.InternalPropertyData.TriangleColor;
                TriangleGroup ds = cloudtri.TriangulationContainer.GetStandardSolidgroup();
                foreach (valtenia.VectorGeometry.Triangle tri in dgm.InternalTriangulation.GetCompleteTriangleList())
                {
                    cloudtri.AddTriangleToList(tri);
                }
                ObjectList.Add(cloudtri);
            }
            else
            {
                // Any other object is stored as it is. PerformFunction acts only on named point
                // groups and triangulations, so other objects are passed over there.
                ObjectList.Add(obj);
            }
        }

        public override void PerformFunction()
        {
            //Pointcloud-Buffer aufräumen
            PointCloudApplication.Instance.ClearGraphicBuffer();

            //Alle Elemente aus der Objektliste extrahieren und den entsprechenden Objektlisten der Pointcloud Application zuweisen
            foreach (SerializationInterface obj in this.ObjectList)
            {
                // A named point group is imported through the import tool and then skipped for the
                // rest of the loop.
                CommonDataNamedPointGroupInternal nPointGroup = obj as CommonDataNamedPointGroupInternal;
                if (nPointGroup != null)
                {
                    renreTra.Import.ImportTool_ALL tool = new renreTra.Import.ImportTool_ALL();
                    tool.ImportPointGroup(nPointGroup);
                    continue;
                }

                // A fresh triangulation is built so that every triangle gets the point cloud
                // offset and keeps the original base color; objects of other types are ignored.
                Cloud_Triangulation triObj = obj as Cloud_Triangulation;
                if (triObj != null)
                {
                    Cloud_Triangulation newTriObj = new Cloud_Triangulation();
                    newTriObj.BaseColor = triObj.BaseColor;
                    foreach (valtenia.VectorGeometry.Triangle tri in triObj.TriangulationContainer.GetCompleteTriangleList())
                    {
                        newTriObj.AddTriangleWithPointcloudOffset(tri);
                    }
                    PointCloudApplication.Instance.Project.AddTriangulation(newTriObj);
                }
            }

            // A single redraw after all objects have been added.
            PointCloudApplication.Instance.RedrawAllMainControl();
        }
    }

    public class TransferCheckHeightData : FunctionBaseClass
    {
        /// <summary>
        /// Each container becomes one height-check triangulation in PerformFunction.
        /// </summary>
        public List<constrainedTriangulationContainer> ObjectList = new List<constrainedTriangulationContainer>();
        /// <summary>
        /// Starts empty and is handed on unchanged to the colorize tool.
        /// </summary>
        public string ColorFileName = String.Empty;
        public TransferCheckHeightData()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Declares version 1, then the list, then the color file name, then the base class's
            // data.
            cb.HandleVersion(1);
            cb.AddGenericObjectList(ObjectList);
            cb.AddString(ref ColorFileName);

            base.DefineSerializationData(cb);
        }

        public override void PerformFunction()
        {
            //Pointcloud-Buffer aufräumen
            PointCloudApplication.Instance.ClearGraphicBuffer();
            
            
            //Alle Elemente aus der Objektliste extrahieren und den entsprechenden Objektlisten der Pointcloud Application zuweisen
            foreach (constrainedTriangulationContainer obj in this.ObjectList)
            {
                Cloud_Triangulation newTriObj = new Cloud_Triangulation();
                // Marks the triangulation for height checking, unlike the triangulations added by
                // the other transfer functions.
                newTriObj.UseForHeightCheck = true;
                TriangleGroup ds = newTriObj.TriangulationContainer.GetStandardSolidgroup();
                foreach (valtenia.VectorGeometry.Triangle tri in obj.GetCompleteTriangleList())
                {
                    newTriObj.AddTriangleWithPointcloudOffset(tri);
                }
                PointCloudApplication.Instance.Project.AddTriangulation(newTriObj);
            }

            //Farbtabellen-File-Name für das Colorizetool vorgeben
            renreTra.Functions.ToolColorizeByHeight.ColorFileName = this.ColorFileName;

            // Brings the main window to the front and then redraws, so the imported data appears
            // on the visible window.
            PointCloudApplication.Instance.ConnectionUI.BringMainWindowToFront();
            PointCloudApplication.Instance.RedrawAllMainControl();
        }
    }

    /// <summary>
    /// Carries triangulations that each have their own color into the project.
    /// </summary>
    public class TransferVolumeObjects : FunctionBaseClass
    {
        /// <summary>
        /// Pairs one triangulation container with the color used to draw it.
        /// </summary>
        public class ColoredTriangulationContainer : SerializationInterface
        {
            public constrainedTriangulationContainer Container = new constrainedTriangulationContainer();
            public System.Drawing.Color Color;

            public void DefineSerializationData(SerializationCallback cb)
            {
                // Declares version 1, then the container, then the color; reordering these changes
                // the serialized layout.
                cb.HandleVersion(1);
                cb.AddObject(Container);
                cb.AddColor(ref Color);
            }
        }

        public List<ColoredTriangulationContainer> ObjectList = new List<ColoredTriangulationContainer>();

        public TransferVolumeObjects()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(ObjectList);

            base.DefineSerializationData(cb);
        }

        public override void PerformFunction()
        {
            //Pointcloud-Buffer aufräumen
            PointCloudApplication.Instance.ClearGraphicBuffer();

            foreach (ColoredTriangulationContainer obj in this.ObjectList)
            {
                Cloud_Triangulation newTriObj = new Cloud_Triangulation();
                // Each volume keeps its own color rather than a shared one.
                newTriObj.BaseColor = obj.Color;
                newTriObj.TriangulationContainer.GetStandardSolidgroup();
                foreach (valtenia.VectorGeometry.Triangle tri in obj.Container.GetCompleteTriangleList())
                {
                    newTriObj.AddTriangleWithPointcloudOffset(tri);
                }
                PointCloudApplication.Instance.Project.AddTriangulation(newTriObj);
            }

            // Same ending as the height-check transfer: front window, then a single redraw.
            PointCloudApplication.Instance.ConnectionUI.BringMainWindowToFront();
            PointCloudApplication.Instance.RedrawAllMainControl();
        }
    }
}

/*
 * Contract for a named polyline with a line code that can be drawn, selected and serialized.
 * Vertices can be appended, inserted after a given vertex, at an index or on the nearest segment,
 * moved, and deleted either by vertex or by index. The line can also be closed, and it keeps an
 * import status alongside its geometry.
 */
using System.Collections.Generic;
using torvaRel;
using solsaBex;
using renreTra.UserInterface;
using caldero;

namespace renreTra.DataStructures
{
    public interface ICloudLine : garvotor_drawableObject, garvotor_selectableObject, SerializationInterface
    {
        bool HasRadius();

        string LineCode { get; set; }
        void AddPoint(double xc, double yc, double zc);
        void AddPoint(InterfacePointBase point);

        int GetVertexCount();
        void RemoveLastVertex();
        void MovePoint(CommonDataLineVertex vertex, double xc, double yc, double zc);
        void MovePoint(CommonDataLineVertex vertex, InterfacePointBase newCoord);
        InterfacePointBase GetLastVertex();
        InterfacePointBase GetFirstVertex();
        CommonDataLineVertex GetVertexAt(int index);

        string GetName();
        void SetName(string name);
        IList<CommonDataLineVertex> GetVertexList();

        /// <summary>
        /// The insert overloads return the new vertex, so callers can pass it on to MovePoint or
        /// DeletePoint.
        /// </summary>
        CommonDataLineVertex InsertVertex(CommonDataLineVertex prePoint, double xc, double yc, double zc);
        CommonDataLineVertex InsertVertex(int index, double xc, double yc, double zc);
        CommonDataLineVertex InsertVertexAtNearesSegment(double xc, double yc, double zc);
        void DeletePoint(CommonDataLineVertex commonDataLineVertex);
        void DeletePoint(int deletionIndex);

        /// <summary>
        /// Takes float coordinates, unlike the double-based AddPoint and InsertVertex methods.
        /// </summary>
        CommonDataLineVertex AddVertexWithVertex(CommonDataLineVertex oldVertex, float x, float y, float z);

        void Close();
        bool IsClosed();

        void SetImportStatus(ImportState status);
        ImportState GetImportStatus();
    }
}

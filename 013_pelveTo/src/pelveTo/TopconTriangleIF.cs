/*
 * Wraps a native object holding triangle and edge data behind managed methods. Every call forwards
 * to TopconTriangleNative with the shared static Instance, so all wrapper objects act on one
 * native object. Geometry goes in as raw coordinate triples through AddTriangle and AddEdge, or
 * from a file through ReadTIN. It comes back out through the count methods and per-index ref
 * outputs.
 */
using System;
using System.Runtime.InteropServices;

namespace pelveTo
{
	/// <summary>
	/// TopconTriangle .net interface
	/// </summary>
	public class TopconTriangleIF
	{
		/// <summary>
		/// Because Create is passed the shared Instance, building another wrapper re-runs Create on
		/// the same native object that existing wrappers use.
		/// </summary>
		public TopconTriangleIF()
		{
			TopconTriangleNative.Create(TopconTriangleNative.Instance);
		}

		public void Reset()
		{
			TopconTriangleNative.Create(TopconTriangleNative.Instance);
		}

		public unsafe void SetName(string name)
		{
			// The name is copied into a null-terminated UTF-16 buffer in COM task memory. That
			// buffer is freed right after the native call, so the pointer is only valid during the
			// call.
			IntPtr pName = Marshal.StringToCoTaskMemUni(name);
			TopconTriangleNative.SetName(TopconTriangleNative.Instance, (char*)pName.ToPointer());
			Marshal.FreeCoTaskMem(pName);
		}

		public void AddTriangle(double v1x, double v1y, double v1z,
		                        double v2x, double v2y, double v2z,
		                        double v3x, double v3y, double v3z)
		{
			TopconTriangleNative.AddTriangle(TopconTriangleNative.Instance,
			                                 v1x, v1y, v1z,
			                                 v2x, v2y, v2z,
			                                 v3x, v3y, v3z);
		}

		public void AddEdge(double v1x, double v1y, double v1z,
		                    double v2x, double v2y, double v2z)
		{
			TopconTriangleNative.AddEdge(TopconTriangleNative.Instance,
			                             v1x, v1y, v1z,
			                             v2x, v2y, v2z);
		}

		public unsafe bool WriteTIN(string filepath)
		{
			IntPtr pFilepath = Marshal.StringToCoTaskMemUni(filepath);
			// Same marshal, call and free steps as SetName; the result is captured before freeing
			// so it can be returned.
			bool result = TopconTriangleNative.WriteTIN(TopconTriangleNative.Instance, (char*)pFilepath.ToPointer());
			Marshal.FreeCoTaskMem(pFilepath);
			return result;
		}

		public unsafe bool ReadTIN(string filepath)
		{
			IntPtr pFilepath = Marshal.StringToCoTaskMemUni(filepath);
			bool result = TopconTriangleNative.ReadTIN(TopconTriangleNative.Instance, (char*)pFilepath.ToPointer());
			Marshal.FreeCoTaskMem(pFilepath);
			return result;
		}

		public int GetTriangleCount()
		{
			return TopconTriangleNative.GetTriangleCount(TopconTriangleNative.Instance);
		}

		public int GetEdgeCount()
		{
			return TopconTriangleNative.GetEdgeCount(TopconTriangleNative.Instance);
		}

		/// <summary>
		/// The native call writes its results into the ref arguments, and their incoming values are
		/// passed along with them.
		/// </summary>
		public void GetTriangleCoordinates(int index, ref double v1x, ref double v1y, ref double v1z,
		                                   ref double v2x, ref double v2y, ref double v2z,
		                                   ref double v3x, ref double v3y, ref double v3z)
		{
			TopconTriangleNative.GetTriangleCoordinates(TopconTriangleNative.Instance, index,
			                                            ref v1x, ref v1y, ref v1z,
			                                            ref v2x, ref v2y, ref v2z,
			                                            ref v3x, ref v3y, ref v3z);
		}

		public void GetEdgeCoordinates(int index, ref double v1x, ref double v1y, ref double v1z,
		                               ref double v2x, ref double v2y, ref double v2z)
		{
			TopconTriangleNative.GetEdgeCoordinates(TopconTriangleNative.Instance, index,
			                                        ref v1x, ref v1y, ref v1z,
			                                        ref v2x, ref v2y, ref v2z);
		}

		public unsafe string GetName()
		{
			// new string(char*) copies characters up to the first null; the native buffer is not
			// freed here.
			return new string(TopconTriangleNative.GetName(TopconTriangleNative.Instance));
		}
	}
}

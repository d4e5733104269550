// Stand-in for the native Topcon TIN library (TopconTriangleNative), which the vendor ships and which
// cannot be had here. It keeps the name, triangles and edges in memory and writes and reads them as a
// plain text file of its own layout (not the vendor's TIN format).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace pelveTo
{
	public unsafe class TopconTriangleNative
	{
		/// <summary>
		/// The one native object every wrapper drives.
		/// </summary>
		public static readonly TopconTriangleNative Instance = new TopconTriangleNative();

		private string name = "";
		private readonly List<double[]> triangles = new List<double[]>();
		private readonly List<double[]> edges = new List<double[]>();
		private IntPtr nameBuffer = IntPtr.Zero;

		public static void Create(TopconTriangleNative tin)
		{
			tin.name = "";
			tin.triangles.Clear();
			tin.edges.Clear();
		}

		public static void SetName(TopconTriangleNative tin, char* name)
		{
			tin.name = new string(name);
		}

		public static void AddTriangle(TopconTriangleNative tin,
		                               double v1x, double v1y, double v1z,
		                               double v2x, double v2y, double v2z,
		                               double v3x, double v3y, double v3z)
		{
			tin.triangles.Add(new[] { v1x, v1y, v1z, v2x, v2y, v2z, v3x, v3y, v3z });
		}

		public static void AddEdge(TopconTriangleNative tin,
		                           double v1x, double v1y, double v1z,
		                           double v2x, double v2y, double v2z)
		{
			tin.edges.Add(new[] { v1x, v1y, v1z, v2x, v2y, v2z });
		}

		public static bool WriteTIN(TopconTriangleNative tin, char* filepath)
		{
			try
			{
				using (StreamWriter writer = new StreamWriter(new string(filepath)))
				{
					writer.WriteLine("N " + tin.name);
					foreach (double[] t in tin.triangles)
						writer.WriteLine("T " + Join(t));
					foreach (double[] e in tin.edges)
						writer.WriteLine("E " + Join(e));
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static bool ReadTIN(TopconTriangleNative tin, char* filepath)
		{
			try
			{
				string[] lines = File.ReadAllLines(new string(filepath));
				Create(tin);
				foreach (string line in lines)
				{
					if (line.StartsWith("N "))
						tin.name = line.Substring(2);
					else if (line.StartsWith("T "))
						tin.triangles.Add(Split(line, 9));
					else if (line.StartsWith("E "))
						tin.edges.Add(Split(line, 6));
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static int GetTriangleCount(TopconTriangleNative tin)
		{
			return tin.triangles.Count;
		}

		public static int GetEdgeCount(TopconTriangleNative tin)
		{
			return tin.edges.Count;
		}

		public static void GetTriangleCoordinates(TopconTriangleNative tin, int index,
		                                          ref double v1x, ref double v1y, ref double v1z,
		                                          ref double v2x, ref double v2y, ref double v2z,
		                                          ref double v3x, ref double v3y, ref double v3z)
		{
			double[] t = tin.triangles[index];
			v1x = t[0]; v1y = t[1]; v1z = t[2];
			v2x = t[3]; v2y = t[4]; v2z = t[5];
			v3x = t[6]; v3y = t[7]; v3z = t[8];
		}

		public static void GetEdgeCoordinates(TopconTriangleNative tin, int index,
		                                      ref double v1x, ref double v1y, ref double v1z,
		                                      ref double v2x, ref double v2y, ref double v2z)
		{
			double[] e = tin.edges[index];
			v1x = e[0]; v1y = e[1]; v1z = e[2];
			v2x = e[3]; v2y = e[4]; v2z = e[5];
		}

		/// <summary>
		/// The buffer stays valid until the next GetName call.
		/// </summary>
		public static char* GetName(TopconTriangleNative tin)
		{
			if (tin.nameBuffer != IntPtr.Zero)
				Marshal.FreeHGlobal(tin.nameBuffer);
			tin.nameBuffer = Marshal.StringToHGlobalUni(tin.name);
			return (char*)tin.nameBuffer.ToPointer();
		}

		private static string Join(double[] values)
		{
			string[] parts = new string[values.Length];
			for (int i = 0; i < values.Length; i++)
				parts[i] = values[i].ToString("R", CultureInfo.InvariantCulture);
			return string.Join(" ", parts);
		}

		private static double[] Split(string line, int count)
		{
			string[] parts = line.Substring(2).Split(' ');
			if (parts.Length != count)
				throw new InvalidDataException(line);
			double[] values = new double[count];
			for (int i = 0; i < count; i++)
				values[i] = double.Parse(parts[i], CultureInfo.InvariantCulture);
			return values;
		}
	}
}

/*
 * Imports an IFC file and turns what it yields into project objects. LoadIFC runs the external
 * importer and forwards its events. AddToStorage then builds a group tree from the project
 * hierarchy and converts each volume into one or more storage items, either merged into one
 * material or split by material. Degenerate triangles are repaired by splitting the neighbouring
 * triangles, and each item is either added as new or used to update an existing item with the same
 * GUID, asking the user only once. Static helpers write polylines and annotations into CAD layers
 * or line groups and then refresh the project views.
 */
using valtenia.VectorGeometry;
using DevExpress.XtraEditors.Controls;
using elleRix.Geometry;
using elleRix.IFC;
using torvaRel;
using BralaVel;
using fennoNor.garvotor_customComparer;
using ralvelin;
using selneVo;
using caltaBex;
using telsaLor;
using talbeNia;
using ObreDex;
using fennoNor;
using zalroRia;
using fenreNo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Point = valtenia.VectorGeometry.Point;
using Triangle = valtenia.VectorGeometry.Triangle;

namespace zendaZa.garvotor_IFC
{
	/// <summary>
	/// Provides functionality to load IFC data into the garvotor storage system.
	/// </summary>
	public class ODA_IFC_ImportConverter
	{
		/// <summary>
		/// Backing delegates for the public events; LoadIFC attaches them to each importer instance
		/// only for the length of one import run.
		/// </summary>
		private PropertySetLinked _propertySetLinked;
		private VolumeRendering _volumeRendering;
		private ElementProcessed _elementProcessed;
		private Action<string> _generalTextOut;
		private VolumeObjectStorage _storage;
		/// <summary>
		/// Options fixed at construction; GetOption reads these, not the options argument passed to
		/// LoadIFC.
		/// </summary>
		private readonly IIfcImportOptionsExtended? _options;

		public ODA_IFC_ImportConverter(VolumeObjectStorage storage, IIfcImportOptionsExtended? options = null)
		{
			_storage = storage ?? throw new ArgumentNullException("storage");
			_options = options;
		}

		public event PropertySetLinked OnPropertySetLinked
		{
			add => _propertySetLinked += value;
			remove => _propertySetLinked -= value;
		}

		public event VolumeRendering OnVolumeRendering
		{
			add => _volumeRendering += value;
			remove => _volumeRendering -= value;
		}

		public event ElementProcessed OnElementProcessed
		{
			add => _elementProcessed += value;
			remove => _elementProcessed -= value;
		}
		
		public event Action<string> OnGeneralTextOut
		{
			add => _generalTextOut += value;
			remove => _generalTextOut -= value;
		}

		/// <summary>
		/// With no options supplied this returns false, so every option counts as switched off.
		/// </summary>
		private bool GetOption(Func<IIfcImportOptionsExtended, bool> selector)
		{
			if (selector is null)
				throw new ArgumentNullException(nameof(selector));

			if (_options is null)
				return false;
			return selector(_options);
		}

		/// <summary>
		/// The options argument only configures the importer and falls back to
		/// IfcImportOptions.Default when null; it does not change what GetOption reports later.
		/// </summary>
		public bool LoadIFC(string path, out ImportResult result, IIfcImportOptionsExtended? options = null)
		{
			using var ifcImport = new IfcImport();
			// The lambda reads _generalTextOut at each message, so subscribers added during the
			// import still receive text.
			ifcImport.TextOutput = (string @string) =>
			{
				_generalTextOut?.Invoke(@string);
			};
			// The handler lists as they stand now are attached for this run and detached again
			// before returning, so the short-lived importer keeps no reference to them.
			ifcImport.OnElementProcessed += _elementProcessed;
			ifcImport.OnPropertySetLinked += _propertySetLinked;
			ifcImport.OnVolumeRendering += _volumeRendering;
			// CancellationToken.None means the import cannot be cancelled from here.
			var success = ifcImport.TryGetGeometry(path, CancellationToken.None, (IIfcImportOptions)options ?? IfcImportOptions.Default, out result);
			ifcImport.OnElementProcessed -= _elementProcessed;
			ifcImport.OnPropertySetLinked -= _propertySetLinked;
			ifcImport.OnVolumeRendering -= _volumeRendering;
			return success;
		}

		/// <summary>
		/// The root group is always created under IfcImportRoot, even when hierarchy is null. The
		/// returned map goes from a spatial step id to the group made for its hierarchy node; with
		/// no hierarchy it is empty, so every volume falls back to root.
		/// </summary>
		private Dictionary<ulong, IVolumeObjectItemGroup> CreateGroupsFromProjectHierarchy(ProjectHierarchy? hierarchy, out IVolumeObjectItemGroup root)
		{
			var ret = new Dictionary<ulong, IVolumeObjectItemGroup>();

			var volumeManager = _storage.Groupings;
			// A missing or blank root name gives a name with the current timestamp, which keeps
			// repeated imports apart.
			var name = string.IsNullOrWhiteSpace(hierarchy?.Root.Name) ? $"Ifc-Import {DateTime.Now}" : hierarchy.Root.Name;

			root = volumeManager.GetNewNode(volumeManager.IfcImportRoot, name);

			if (hierarchy is null)
				return ret;

			ProcessNode(hierarchy.Root, root, volumeManager, ret);

			return ret;
		}

		/// <summary>
		/// Walks depth-first and creates one group per child node, naming blank ones "Unknown".
		/// When a spatial id appears under several nodes, the first node visited keeps it and later
		/// ones are ignored.
		/// </summary>
		internal static void ProcessNode(HierarchyNode parentNode, IVolumeObjectItemGroup parentGroup, VolumeObjectDirectoryStorage dirs, Dictionary<ulong, IVolumeObjectItemGroup> spatialsToGroups)
		{
			foreach (var child in parentNode.GetChildren())
			{
				var name = !string.IsNullOrWhiteSpace(child.Name) ? child.Name : "Unknown";
				var currentNode = dirs.GetNewNode(parentGroup, name);

				foreach (var spatial in child.GetSpatials())
					if (!spatialsToGroups.ContainsKey(spatial))
						spatialsToGroups.Add(spatial, currentNode);

				ProcessNode(child, currentNode, dirs, spatialsToGroups);
			}
		}

		#region UnifyColors
		/// <summary>
		/// Merges every triangle into one entry keyed by the material with the largest total
		/// triangle area. For example, red triangles with area 10 and blue with area 4 yield a
		/// single red entry holding all the triangles. Zero or one entries pass through unchanged.
		/// </summary>
		private IEnumerable<KeyValuePair<ElleRixMaterial, List<ElleRixTriangle>>> UnifyColors(ElleRixVolumeObject nativeVol)
		{
			if (nativeVol is null)
				throw new ArgumentNullException(nameof(nativeVol));

			if (nativeVol.TrianglesByColor.Count == 0)
			{
				yield break;
			}
			else if (nativeVol.TrianglesByColor.Count == 1)
			{
				yield return nativeVol.TrianglesByColor.First();
				yield break;
			}

			var key = nativeVol.TrianglesByColor.OrderByDescending(kv => kv.Value.Sum(t => t.Area)).First().Key;
			yield return new KeyValuePair<ElleRixMaterial, List<ElleRixTriangle>>(key, nativeVol.TrianglesByColor.SelectMany(kv => kv.Value).ToList());
		}

		#endregion

		/// <summary>
		/// The Yes and Ignore buttons are relabelled Update and Skip; only Update returns true.
		/// </summary>
		private bool GetUserPermissionOverride()
		{
			var localizer = new DynamicLocalizer(Localizer.Active)
			{
				[StringId.XtraMessageBoxYesButtonText] = "Update",
				[StringId.XtraMessageBoxIgnoreButtonText] = "Skip"
			};

			var dialogResult = garvotorMessageBox.ShowMessage("IFC Import", "Some of the imported objects already exist in the project. Do you want to update them?", new[] { DialogResult.Yes, DialogResult.Ignore }, IconTypes.Frage, localizer, null);
			return dialogResult == DialogResult.Yes;
		}

		/// <summary>
		/// An empty list returns at once; more than one system only shows a warning before
		/// returning.
		/// </summary>
		public void SetCRS(IReadOnlyList<CoordinateReferenceSystem> systems)
		{
			if (systems.Count == 0)
				return;

			if (systems.Count > 1)
			{
				garvotorMessageBox.ShowMessage("Warning", "The IFC file contains more than one coordinate reference system.", null);
				return;
			}
		}

		/// <summary>
		/// Each polyline becomes a CAD polyline with 3D vertices. The layer is redrawn once after
		/// all adds, and suppressUpdate lets a caller batch several calls before the project node
		/// refresh.
		/// </summary>
		public static void AddLinesToLayer(projectCadLayerEntry layer, IEnumerable<ElleRixPolyline> polies, bool suppressUpdate = false)
		{
			foreach (var poly in polies)
			{
				layer.CadLayer.Add(new CAD_Polyline
				{
					Vertices = new ArrayList(poly.Points.Select(p => new CAD_Vertex_3D { X = p.X, Y = p.Y, Z = p.Z }).ToArray())
				});
			}

			layer.GetDrawDataBuffer().Redraw();
			if (!suppressUpdate)
				projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
		}

		/// <summary>
		/// A null or empty list returns before any line group is looked up or created, and a null
		/// group name becomes "IFC".
		/// </summary>
		public static void AddLinesToLineSource(string lineGroupName, IReadOnlyList<ElleRixPolyline> polies)
		{
			if (polies is null || polies.Count == 0)
				return;

			lineGroupName = lineGroupName ?? "IFC";
			var lineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(lineGroupName);

			foreach (var poly in polies)
			{
				// The step id is appended so that lines with equal names stay distinguishable.
				var line = new CommonDataNamedLine
				{
					Name = $"{poly.Name} ({poly.StepId})"
				};
				line.VertexList.AddRange(poly.Points.Select(p => new CommonDataLineVertex(new Point(p.X, p.Y, p.Z))));
				lineGroup.LineList.Add(line);
			}

			projectManagermentUI._Instance.CallReloadLinegroup();
			CommonDataLineTool.UpdateProjectDataNodes();
		}

		/// <summary>
		/// Text size is the length of the direction vector, and the second vertex is the position
		/// plus the direction, so the text runs along that vector. A direction of (3,4,0) gives
		/// size 5.
		/// </summary>
		public static void AddAnnotations(projectCadLayerEntry layer, IEnumerable<ElleRixAnnotationText> annotations, bool suppressUpdate = false)
		{
			foreach (var annotation in annotations)
			{
				var text = new CAD_Text_Line
				{
					TextString = annotation.Text,
					TextSize = new valtenia.VectorGeometry.Vector3d(annotation.Direction.X, annotation.Direction.Y, annotation.Direction.Z).Norm,
					Vertex1 = new CAD_Vertex_2D
					{
						X = annotation.Position.X,
						Y = annotation.Position.Y,
						Z = annotation.Position.Z
					},
					Vertex2 = new CAD_Vertex_2D
					{
						X = annotation.Position.X + annotation.Direction.X,
						Y = annotation.Position.Y + annotation.Direction.Y,
						Z = annotation.Position.Z + annotation.Direction.Z
					}
				};
				layer.CadLayer.Add(text);
			}

			layer.GetDrawDataBuffer().Redraw();
			if (!suppressUpdate)
				projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
		}

		/// <summary>
		/// The order matters: the group map must exist before conversion, and conversion runs
		/// lazily inside the loop below. A GUID found in live storage or in the trash counts as
		/// existing. The user is asked at most once, at the first collision, and that answer is
		/// reused for all later ones.
		/// </summary>
		public void AddToStorage(IEnumerable<ElleRixVolumeObject> volumes, ProjectHierarchy hierarchy)
		{
			SetCRS(hierarchy.CoordinateReferenceSystems);
			var groupMap = CreateGroupsFromProjectHierarchy(hierarchy, out var root);
			// ConvertNativeVolumeObjects is an iterator, so materials are created and triangles
			// repaired only as the foreach below pulls each item.
			var items = ConvertNativeVolumeObjects(volumes, groupMap, root);

			var instanceMap = _storage.GetInstanceMap();
			var trashMap = _storage.TrashCan.GetInstanceMap();
			bool? overwrite = null;
			var newItems = new List<VolumeObject3DStorageItem>();

			foreach (var item in items)
			{
				if (instanceMap.TryGetValue(item.Guid, out var existing) || trashMap.TryGetValue(item.Guid, out existing))
				{
					if (!overwrite.HasValue)
						overwrite = GetUserPermissionOverride();

					// When Skip was chosen, the existing item stays untouched and the imported one
					// is dropped.
					if (overwrite.Value)
						VolumeObjectStorage.UpdateItem(existing, item, false, true);
				}
				else
				{
					newItems.Add(item);
				}
			}

			// New items go in as one range rather than one add per item.
			if (newItems.Count > 0)
				_storage.AddVolumeObjectStorageItemRange(newItems);

			// Removes groups under root that received no items, such as hierarchy nodes whose
			// spatials had no geometry.
			_storage.Groupings.WrapDisable(() => _storage.Groupings.RemoveEmpty(root));
		}

		internal static TriangulationPoint ToTriangulatinoPoint(ElleRixPoint p) => new TriangulationPoint(p.X, p.Y, p.Z);

		/// <summary>
		/// Appends the triangle to the list for that edge and creates the list on first use; the
		/// dictionary's comparer decides which edges count as the same.
		/// </summary>
		internal static void AddToLookup((Point, Point) edge, Triangle triangle, Dictionary<(Point, Point), List<Triangle>> lookup)
		{
			if (lookup.TryGetValue(edge, out var list))
			{
				list.Add(triangle);
			}
			else
			{
				lookup.Add(edge, new List<Triangle> { triangle });
			}
		}


		/// <summary>
		/// Picks the longest edge; for three colinear points it spans the remaining point. For
		/// (0,0,0), (2,0,0) and (1,0,0) the edge lengths are 2, 1 and 1, so (Vertex1, Vertex2) wins
		/// and (1,0,0) is the point between. On ties the first edge in Edges order wins.
		/// </summary>
		internal static (Point, Point) GetDominantEdge(ColinearHole hole)
		{
			return hole.Edges
				.OrderByDescending(edge =>
				{
					var d = edge.Item1 - edge.Item2;
					return Math.Sqrt(d.X*d.X + d.Y*d.Y + d.Z*d.Z);
				}).First();
		}

		/// <summary>
		/// Both copies keep the original vertex order, so orientation is preserved. For triangle
		/// (A,B,C), edge (A,B) and point P, tri1 becomes (P,B,C) and tri2 becomes (A,P,C), and the
		/// pair returned is (tri2, tri1).
		/// </summary>
		internal static (Triangle, Triangle) SplitTriangle(Triangle triangle, (Point, Point) edge, Point newPoint)
		{
			var tri2 = new Triangle(triangle);
			var tri1 = new Triangle(triangle);
			var i1 = triangle.Vertices.IndexOf(edge.Item1);
			var i2 = triangle.Vertices.IndexOf(edge.Item2);
			tri1[i1] = newPoint;
			tri2[i2] = newPoint;

			return (tri2, tri1);
		}

		/// <summary>
		/// Three points that Triangle.TryCreate rejected. Edges run in cyclic order V1-V2, V2-V3,
		/// V3-V1.
		/// </summary>
		internal class ColinearHole
		{
			public ColinearHole(Point a, Point b, Point c)
			{
				Vertex1 = a;
				Vertex2 = b;
				Vertex3 = c;
			}

			public Point Vertex1 { get; }
			public Point Vertex2 { get; }
			public Point Vertex3 { get; }
			public (Point, Point) Edge1 => (Vertex1, Vertex2);
			public (Point, Point) Edge2 => (Vertex2, Vertex3);
			public (Point, Point) Edge3 => (Vertex3, Vertex1);

			public IEnumerable<Point> Vertices
			{
				get
				{
					yield return Vertex1;
					yield return Vertex2;
					yield return Vertex3;
				}
			}

			public IEnumerable<(Point, Point)> Edges
			{
				get
				{
					yield return Edge1;
					yield return Edge2;
					yield return Edge3;
				}
			}
		}

		#region Volume to storage item conversion methods
		/// <summary>
		/// Lazily yields storage items. Volumes with no triangles or a non-empty Decomposes list
		/// are skipped. Properties are built once per volume and cloned for each output, and the
		/// group comes from the volume's StepId, falling back to root.
		/// </summary>
		private IEnumerable<VolumeObject3DStorageItem> ConvertNativeVolumeObjects(IEnumerable<ElleRixVolumeObject> volumes, Dictionary<ulong, IVolumeObjectItemGroup> groupMap, IVolumeObjectItemGroup root)
		{
			if (volumes is null)
				throw new ArgumentNullException(nameof(volumes));
			if (groupMap is null)
				throw new ArgumentNullException(nameof(groupMap));
			if (root is null)
				throw new ArgumentNullException(nameof(root));

			Dictionary<ElleRixMaterial, GARVOTORMaterial> materialLookup;
			{
				var mgmt = StyleManagement._Instance;
				// Existing materials are keyed by colour, transparency and name; when keys repeat,
				// the first material wins.
				materialLookup = mgmt.GarvotorMaterialList.GroupBy<GARVOTORMaterial, ElleRixMaterial>(m => new ElleRixMaterial(new ElleRixColor(m._Farbe.R, m._Farbe.G, m._Farbe.B, m._Transparenz), m._Bezeichnung))
					.ToDictionary(g => g.Key, g => g.First());
			}



			foreach (var volume in volumes)
			{
				if (volume.TrianglesByColor.Count == 0)
					continue;
				if (volume.Decomposes.Count > 0)
					continue;

				List<PropertyBase> properties = new List<PropertyBase>();
				foreach (var p in ConvertProperties(volume.Properties))
					properties.Add(p);

				properties.Add(new PropertyString("Ifc Element Type", volume.IfcElementType, "", true, true));
				properties.Add(new PropertyInteger("Inventor Id", (int)volume.StepId, "", true, true));

				if (!groupMap.TryGetValue(volume.StepId, out var group))
					group = root;

				var cnt = 0;
				// When the option is off, UnifyColors gives exactly one output per volume.
				var splitByMaterial = GetOption(o => o.SplitVolumesByMaterial);

				var dict = !splitByMaterial 
					? UnifyColors(volume)
					: volume.TrianglesByColor;

				foreach (var kv in dict)
				{
					var material = kv.Key;
					var vol = new VolumeObject3D()
					{
						_Name = volume.Name,
						InternalReferenceID = cnt == 0 ? new GUIDReferenceID(volume.Guid) : new GUIDReferenceID()
					};

					foreach (var p in properties.Select(p => p.CloneBase()))
						vol.Properties.AddProperty(p);

					vol._Name = cnt != 0
						? $"{volume.Name} - ({cnt})"
						: volume.Name;

					// An empty material maps to NoneMaterial. An unknown one is created,
					// registered with StyleManagement and cached, so later volumes with the same
					// material reuse it.
					if (material.IsEmpty)
						vol._Material = StyleManagement.NoneMaterial;
					else if (materialLookup.TryGetValue(material, out var mat))
					{
						vol._Material = mat;
					}
					else
					{
						var c = material.Color;
						// The colour is built without alpha; transparency is carried separately as
						// a rounded integer.
						var color = Color.FromArgb(c.R, c.G, c.B);
						var newMat = new GARVOTORMaterial(color, material.Name)
						{
							_Transparenz = (int)Math.Round(material.Color.Transparency)
						};

						StyleManagement._Instance.AddMaterial(newMat);
						materialLookup.Add(material, newMat);
						vol._Material = newMat;
					}

					// Triangles that TryCreate rejects are kept as holes instead of being dropped.
					ICollection<Triangle> tris = new List<Triangle>();
					var twisted = new List<ColinearHole>();
					foreach (var t in kv.Value)
					{
						if (valtenia.VectorGeometry.Triangle.TryCreate(ToTriangulatinoPoint(t.Vertex1), ToTriangulatinoPoint(t.Vertex2), ToTriangulatinoPoint(t.Vertex3), out var newTri))
						{
							tris.Add(newTri);
						}
						else
						{
							twisted.Add(new ColinearHole(ToTriangulatinoPoint(t.Vertex1), ToTriangulatinoPoint(t.Vertex2), ToTriangulatinoPoint(t.Vertex3)));
						}
					}

					if (twisted.Count > 0)
					{
						// This will fill all the twisted triangles with the needed surface...
						var fixedHoles = FixColinearHoles(tris, twisted, out var removed);
						tris = fixedHoles;
					}

					vol._Container.ApplyData(tris);
					vol.CalculateAndSetVolume(true);

					yield return new VolumeObject3DStorageItem(vol, true)
					{
						Group = group,
						ImportedId = volume.OriginalId
					};

					cnt++;
				}
			}
		}
		#endregion

		#region Colinear Hole Fixing

		/// <summary>
		/// Builds an edge-to-triangle lookup from the valid triangles. For each hole, every
		/// triangle sharing the hole's longest edge is split at the hole's remaining point, so that
		/// point becomes a real mesh vertex. Replaced triangles are collected in removed, and the
		/// returned set holds the result.
		/// </summary>
		private static HashSet<Triangle> FixColinearHoles(IEnumerable<Triangle> triangles, IEnumerable<ColinearHole> colinearHoles, out List<Triangle> removed)
		{
			if (triangles is null)
				throw new ArgumentNullException(nameof(triangles));
			if (colinearHoles is null)
				throw new ArgumentNullException(nameof(colinearHoles));

			// Edges compare equal in either direction, (a,b) equal to (b,a), and the XOR hash is
			// symmetric, so both directions land in the same bucket.
			var lookup = new Dictionary<(Point, Point), List<Triangle>>(SelectorEqualityComparer.Create<(Point, Point), (Point, Point)>(edge => edge, (x, y) =>
			{
				if (x.Item1.Equals(y.Item1) && x.Item2.Equals(y.Item2))
					return true;
				if (x.Item1.Equals(y.Item2))
					return x.Item2.Equals(y.Item1);
				return false;
			}, edge => edge.Item1.GetHashCode() ^ edge.Item2.GetHashCode()));

			foreach(var t in triangles)
			{
				AddToLookup((t.Vertex1, t.Vertex2), t, lookup);
				AddToLookup((t.Vertex2, t.Vertex3), t, lookup);
				AddToLookup((t.Vertex3, t.Vertex1), t, lookup);
			}

			var t2 = new HashSet<Triangle>(triangles);
			removed = new List<Triangle>();
			foreach (var hole in colinearHoles)
			{
				var dominantEdge = GetDominantEdge(hole);
				// This is null when every hole vertex equals an endpoint of the dominant edge,
				// such as with repeated points, and then the hole is skipped.
				var opposite = hole.Vertices.Except(new[] { dominantEdge.Item1, dominantEdge.Item2 }).FirstOrDefault();

				if (opposite is null)
					continue;

				if (lookup.TryGetValue(dominantEdge, out var triangleList))
				{
					foreach (var tri in triangleList)
					{
						var (newT, newT2) = SplitTriangle(tri, dominantEdge, opposite);

						var added1 = t2.Add(newT);
						var added2 = t2.Add(newT2);
						var removedTri = t2.Remove(tri);
						removed.Add(tri);
					}
				}
			}

			return t2;
		}
		#endregion

		/// <summary>
		/// Only string, int, double and bool values are converted; properties of any other value
		/// type are passed over without output.
		/// </summary>
		public IEnumerable<PropertyBase> ConvertProperties(IEnumerable<IElleRixProperty> properties)
		{
			foreach(var p in properties)
			{
				switch (p.Object)
				{
					case string @string:
						yield return new PropertyString(p.Name, @string, "", true, false);
						break;
					case int @int:
						yield return new PropertyInteger(p.Name, @int, "", true, false);
						break;
					case double @double:
						yield return new PropertyDouble(p.Name, @double, "", true, false);
						break;
					case bool @bool:
						yield return new PropertyBoolean(p.Name, @bool, "", true, false);
						break;
				}
			}
		}
	}
}

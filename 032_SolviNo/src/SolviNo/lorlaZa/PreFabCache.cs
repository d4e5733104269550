/*
 * Loads 3D model files through the Assimp importer into HelixToolkit mesh models, caches them by
 * full path, and pairs each file with a transform bundle. A global bundle lives in a JSON sidecar
 * next to the model and is cached in memory. A local override is keyed by the file's location
 * relative to one of three default directories, and can be serialized with the caller's data.
 * Before bulk loading, files are test-imported in child processes, so a file that crashes the
 * importer only ends the child; failing files go into an ignore set. Format conversion validates
 * source and target the same way and then copies referenced texture files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using HelixToolkit.Wpf.SharpDX;
using HelixToolkit.Wpf.SharpDX.Assimp;
using HelixToolkit.Wpf.SharpDX.Model;
using HelixToolkit.Wpf.SharpDX.Model.Scene;

using solsaBex;

using solvino.drareTra;

using static lorlaZa.graphicDataSource;

using caldero;

using fennoNor.Extensions.Generic;
using fennoNor.garvotor_customComparer;
using fennoNor.garvotor_Extensions.Generic;

using Newtonsoft.Json;

using Tmds.Utils;

using BoundingBox = SharpDX.BoundingBox;
using ExportFormatDescription = Assimp.ExportFormatDescription;
using Material = HelixToolkit.Wpf.SharpDX.Material;
using Point = valtenia.VectorGeometry.Point;
using PostProcessSteps = Assimp.PostProcessSteps;
using Transform3D = System.Windows.Media.Media3D.Transform3D;
using Triangle = valtenia.VectorGeometry.Triangle;
using Vector3 = SharpDX.Vector3;

namespace solvino.lorlaZa
{
	public static class PreFabCache
	{
		/// <summary>
		/// Roots that relative paths are resolved against; GetRelativePath tries them in
		/// declaration order (Global, Local, Plans3D) and takes the first match.
		/// </summary>
		public enum DefaultDirectories
		{
			[Description( "Global" )]
			Global,
			[Description( "Lokal" )]
			Local,
			[Description( "Hintergrundpläne" )]
			Plans3D,
		}
		/// <summary>
		/// Stores transform bundles under a key of (default root, relative path) rather than the
		/// absolute path, so an entry still resolves after a base path changes. Every member builds
		/// a key from the path, so every call throws IOException when the path lies in none of the
		/// default directories.
		/// </summary>
		private sealed class LocalTransformsCache : caldero.SerializationInterface
		{
			private sealed class LocalTransformsKey : caldero.SerializationInterface, IEquatable<LocalTransformsKey>
			{
				public DefaultDirectories Root { get; private set; }
				public string RelativePath { get; private set; }

				/// <summary>
				/// Throws IOException through GetRelativePath for a path outside the default
				/// directories.
				/// </summary>
				public LocalTransformsKey( string path )
				{
					RelativePath = GetRelativePath( path, out DefaultDirectories dir );
					Root = dir;
				}

				private LocalTransformsKey( )
				{

				}

				/// <summary>
				/// Root is handled as an int enum and then RelativePath; both reading and writing
				/// depend on this order staying the same under version 1.
				/// </summary>
				public void DefineSerializationData( SerializationCallback cb )
				{
					cb.HandleVersion( 1 );
					if ( cb.SerializationVersion == 1 )
					{
						Root = cb.AddIntEnum( Root );
						RelativePath = cb.AddString( RelativePath );
					}
				}

				public bool Equals( LocalTransformsKey other )
				{
					if ( other == null )
					{
						return false;
					}

					// RelativePath is compared with ordinal, case-sensitive equality, so the same
					// file reached with different casing gives two distinct keys.
					return Root == other.Root && this.RelativePath == other.RelativePath;
				}

				public override bool Equals( object obj )
				{
					if ( obj is LocalTransformsKey k )
					{
						return Equals( k );
					}

					return false;
				}

				/// <summary>
				/// Hashes both fields through a value tuple, so equal keys always hash equally, as
				/// Equals requires.
				/// </summary>
				public override int GetHashCode( ) => (Root, RelativePath).GetHashCode( );
			}

			private readonly Dictionary<LocalTransformsKey, Transform3DBundle> _localTransforms;

			public LocalTransformsCache( )
			{
				_localTransforms = new Dictionary<LocalTransformsKey, Transform3DBundle>( );
			}

			public void DefineSerializationData( SerializationCallback cb )
			{
				cb.HandleVersion( 1 );

				if ( cb.SerializationVersion == 1 )
				{
					cb.AddDictionary( this._localTransforms, cb.AddObjectNullable, cb.AddObjectNullable );
				}
			}

			/// <summary>
			/// Keeps an existing entry and returns false on a duplicate key; Set is the overwriting
			/// variant.
			/// </summary>
			public bool TryAdd( string path, Transform3DBundle bundle )
			{
				LocalTransformsKey k = new LocalTransformsKey( path );
				if ( _localTransforms.ContainsKey( k ) )
				{
					return false;
				}

				_localTransforms.Add( k, bundle );

				return true;
			}

			public bool TryGet( string path, out Transform3DBundle bundle )
			{
				LocalTransformsKey k = new LocalTransformsKey( path );
				return _localTransforms.TryGetValue( k, out bundle );
			}

			public bool Remove( string path ) => _localTransforms.Remove( new LocalTransformsKey( path ) );

			public void Set( string path, Transform3DBundle transform ) =>
					 _localTransforms[new LocalTransformsKey( path )] = transform;
		}

		/// <summary>
		/// Subdirectory name appended to the configuration path (Global) or to the project base
		/// path (Local).
		/// </summary>
		public const string DEFAULT_DIRECTORY_NAME = "3DSymbole";
		public const string PLAN_3D_DIRECTORY_NAME = "3DHintergrund";

		/// <summary>
		/// Appended to the complete model file name, so "chair.obj" gets the sidecar
		/// "chair.obj.transform".
		/// </summary>
		public const string TRANSFORM_JSON_EXTENSION = ".transform";
		public const string TRANSFORM_XYZ_EXTENSION = ".xyz";


		/// <summary>
		/// One JSON line per record in the child's temp file; the JsonConstructor lets Newtonsoft
		/// set the private-set properties when the parent reads them back.
		/// </summary>
		private sealed class VirtualTestOutput
		{
			[JsonConstructor]
			public VirtualTestOutput( [JsonProperty( "Path" )] string path, [JsonProperty( "Status" )] VirtualTestStatus status )
			{
				Path = path;
				Status = status;
			}

			public string Path { get; private set; }
			public VirtualTestStatus Status { get; private set; }
		}



		/// <summary>
		/// The child writes Started before each import attempt and a result afterwards, so a path
		/// whose last record is Started is the one the child died on.
		/// </summary>
		public enum VirtualTestStatus
		{
			Started = 0,
			Valid,
			EmptyScene,
			ExceptionThrown,
		}
		/// <summary>
		/// Extensions reported by the importer, compared case-insensitively.
		/// </summary>
		private static readonly HashSet<string> _supportedModelFormats;
		private static readonly Dictionary<string, List<MeshGeometryModel3D>> _cache; // absoluter pfad -> geladene objekte
		/// <summary>
		/// Paths that failed validation in LoadModelDirectory; later directory loads skip them
		/// until ClearCache empties the set.
		/// </summary>
		private static readonly HashSet<string> _ignored;
		/// <summary>
		/// Global bundles keyed by the path string passed in; GetTransformBundle always passes a
		/// full path.
		/// </summary>
		private static readonly Dictionary<string, Transform3DBundle> _transforms;

		#region create/destroy

		static PreFabCache( )
		{
			PreFabCache._cache = new Dictionary<string, List<MeshGeometryModel3D>>( );
			PreFabCache._ignored = new HashSet<string>( );
			PreFabCache._transforms = new Dictionary<string, Transform3DBundle>( );
			// The comparer lets SupportsFormat match ".OBJ" as well as ".obj".
			PreFabCache._supportedModelFormats = Importer.SupportedFormats.ToHashSet( StringComparer.InvariantCultureIgnoreCase );
			PreFabCache._inBatch = false;

			_localTransforms = new LocalTransformsCache( );
		}
		#endregion


		/// <summary>
		/// Raised after a single load adds to the cache, or once at the end of LoadModelDirectory
		/// when at least one file was loaded.
		/// </summary>
		public static event Action FilesUpdated;


		#region runtime access
		/// <summary>
		/// Returns a copy of the keys, so later cache changes do not show in the returned list.
		/// </summary>
		public static IReadOnlyList<string> FilePaths => _cache.Keys.ToList( ).AsReadOnly( );

		public static string DefaultGlobalPath => Path.Combine( WelvaNix.Pfade._Instance._KonfigurationspfadMisc, DEFAULT_DIRECTORY_NAME );
		/// <summary>
		/// Re-read on every access, so it follows whichever project is current at that moment.
		/// </summary>
		public static string DefaultLocalPath => Path.Combine( InterfaceProjectManagement.Instance.IF_GetProjectBasePath( ), DEFAULT_DIRECTORY_NAME );
		public static string DefaultPlan3DPath => Path.Combine( InterfaceProjectManagement.Instance.IF_GetProjectBasePath( ), PLAN_3D_DIRECTORY_NAME );

		public static IReadOnlyDictionary<DefaultDirectories, string> DefaultPaths
		{
			get
			{
				// Rebuilt on each access, so the Local and Plans3D entries follow the current
				// project.
				IReadOnlyDictionary<DefaultDirectories, string> r = new Dictionary<DefaultDirectories, string>
				{
					{ DefaultDirectories.Global, PreFabCache.DefaultGlobalPath},
					{ DefaultDirectories.Local, PreFabCache.DefaultLocalPath},
					{ DefaultDirectories.Plans3D, PreFabCache.DefaultPlan3DPath},
				}.AsReadOnly( );
				return r;
			}
		}

		public static string ExtensionsFilter
		{
			get
			{
				// Builds a WinForms file-dialog filter of description|pattern pairs: first an
				// entry for all formats, then "*.*", then one entry per format. For formats ".obj"
				// and ".stl" it yields "Alle unterstützten
				// Dateiformate|*.obj;*.stl|*.*|*.*|.obj|*.obj|.stl|*.stl" (the per-format order
				// follows the set's enumeration).
				List<string> exp = PreFabCache._supportedModelFormats.Select( ( e ) => e.ToLower( ) ).ToList( );

				return string.Join( "|", exp.Select( ( e ) => $"{e}|*{e}" ).Prepend( "*.*|*.*" )
						.Prepend( $"Alle unterstützten Dateiformate|{string.Join( ";", exp.Select( ( l ) => $"*{l}" ) )}" ) );
			}
		}

		/// <summary>
		/// Looks the path up exactly as given; cache keys are produced by Path.GetFullPath, so a
		/// relative or differently written path will not match.
		/// </summary>
		public static bool HasCached( string path ) => PreFabCache._cache.ContainsKey( path );


		#region local transforms
		private static readonly LocalTransformsCache _localTransforms;

		public static bool TryAddLocalTransform( string path, Transform3DBundle bundle )
		{
			return _localTransforms.TryAdd( path, bundle );
		}

		public static bool TryGetLocalTransform( string path, out Transform3DBundle bundle ) => _localTransforms.TryGet( path, out bundle );

		public static void SetLocalTransform( string path, Transform3DBundle bundle ) => _localTransforms.Set( path, bundle );

		public static bool RemoveLocalTransform( string path ) => _localTransforms.Remove( path );

		/// <summary>
		/// The factory runs only when no entry exists; the TryAdd result is discarded because
		/// absence was just checked. Like the other local-transform calls, it throws IOException
		/// for paths outside the default directories.
		/// </summary>
		public static Transform3DBundle GetOrAddLocalTransform( string path, Func<string, Transform3DBundle> factory )
		{
			if ( TryGetLocalTransform( path, out Transform3DBundle result ) )
			{
				return result;
			}

			result = factory( path );
			bool _ = TryAddLocalTransform( path, result );

			return result;
		}

		/// <summary>
		/// Reads or writes the whole local-transform table through the caller's callback.
		/// </summary>
		public static void SerializeLocalTransforms( SerializationCallback cb ) => _localTransforms.DefineSerializationData( cb );
		#endregion

		#endregion


		#region static methods

		#region paths


		public static string GetDefaultPath( DefaultDirectories dir )
		{
			switch ( dir )
			{
				case DefaultDirectories.Local:
					return PreFabCache.DefaultLocalPath;
				case DefaultDirectories.Global:
					return PreFabCache.DefaultGlobalPath;
				case DefaultDirectories.Plans3D:
					return PreFabCache.DefaultPlan3DPath;
				default:
					// Reached only for values outside the declared members, such as an int cast to
					// the enum.
					throw new ArgumentException( dir.ToString( ) );
			}
		}
		#endregion


		#region support detection

		/// <summary>
		/// Expects the extension with its leading dot, as Path.GetExtension returns it; case is
		/// ignored.
		/// </summary>
		public static bool SupportsFormat( string extension )
		{
			return PreFabCache._supportedModelFormats.Contains( extension );
		}
		#endregion


		#region mesh validity check
		/// <summary>
		/// Imports without post-processing and checks only that a scene came back; importer
		/// exceptions propagate to the caller. It is run inside child processes by the two methods
		/// below.
		/// </summary>
		private static bool ValidateMesh( string path )
		{
			Importer importer = new Importer( )
			{
				Configuration =
				{
					AssimpPostProcessSteps = PostProcessSteps.None
				}
			};

			HelixToolkitScene scene = importer.Load( path );

			return scene != null;
		}


		/// <summary>
		/// Each pass starts one child process holding every path not yet settled. The child writes
		/// its temp file name to stdout and a Started record plus a result record per path into
		/// that file. When the child exits, the parent reads the records: Started removes the path
		/// from left, and Valid also adds it to valid. If the child dies on b of a, b, c, the
		/// records are a Started, a Valid, b Started, so valid is {a}, left is {c}, and the next
		/// pass tests only c. The loop relies on OnExit having run when Run returns, as only it
		/// shrinks left.
		/// </summary>
		public static IReadOnlyList<string> ValidateMeshesVirtualEnvironment( IReadOnlyList<string> paths )
		{
			if ( paths.Count == 0 )
			{
				return Array.Empty<string>( );
			}

			List<string> valid = new List<string>( );
			HashSet<string> left = paths.ToHashSet( );
			// Collects paths whose import ended the child process.
			List<string> processKiller = new List<string>( );

			while ( left.Count > 0 )
			{
				ExecFunction.Run( ( string[] path ) =>
				{
					string result = Path.GetTempFileName( );
					using ( StreamWriter str = new StreamWriter( File.OpenWrite( result ) ) )
					{
						Console.Write( result );
						foreach ( string p in path )
						{
							str.WriteLine( JsonConvert.SerializeObject( new VirtualTestOutput( p, VirtualTestStatus.Started ) ) );
							// Flushing here also writes out the previous path's result, so a crash
							// loses at most the record in progress.
							str.Flush( );
							VirtualTestStatus r;
							try
							{
								r = ValidateMesh( p ) ? VirtualTestStatus.Valid : VirtualTestStatus.EmptyScene;
							}
							catch
							{
								r = VirtualTestStatus.ExceptionThrown;
							}

							str.WriteLine( JsonConvert.SerializeObject( new VirtualTestOutput( p, r ) ) );
						}
					}

					// Exits the child explicitly once all paths are written and the writer is
					// closed.
					Environment.Exit( 0 );
				}, left.ToArray( ), ( config ) =>
				{
					config.StartInfo.RedirectStandardError = true;
					config.StartInfo.RedirectStandardOutput = true;
					config.StartInfo.UseShellExecute = false;


					config.OnExit = ( Action<Process> ) Delegate.Combine( config.OnExit, ( Action<Process> ) ( ( p ) =>
					{
						// Takes the last non-empty stdout line as the temp file name, in case
						// other output came before it.
						string[] output = p.StandardOutput.ReadToEnd( ).Split( new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries );
						string f = output.Last( );
						List<VirtualTestOutput> results = File.ReadAllLines( f ).Select( JsonConvert.DeserializeObject<VirtualTestOutput> ).ToList( );
						File.Delete( f );
						foreach ( VirtualTestOutput e in results )
						{
							switch ( e.Status )
							{
								case VirtualTestStatus.Started:
									// A path that the child started is never retried, even if no
									// result follows, which is what keeps a crashing file from
									// looping.
									bool _ = left.Remove( e.Path );
									continue;
								case VirtualTestStatus.Valid:
									break;
								case VirtualTestStatus.EmptyScene:
									continue;
								case VirtualTestStatus.ExceptionThrown:
									continue;
								default:
									continue;
							}
							valid.Add( e.Path );

							bool __ = left.Remove( e.Path );
						}

						// The last record still reading Started means the child ended during that
						// import.
						VirtualTestOutput f2 = results.Last( );
						if ( f2.Status == VirtualTestStatus.Started )
						{
							processKiller.Add( f2.Path );
						}
					} ) );
				} );
			}

			return valid.AsReadOnly( );
		}

		/// <summary>
		/// Runs ValidateMesh in a child process and reports success when the child exits with code
		/// 0. A null scene still exits with 0, so this only tells whether the import ran without
		/// ending the process abnormally.
		/// </summary>
		public static bool ValidateMeshVirtualEnvironment( string path, out string mssg )
		{
			int? exitCode = null;
			string error = null;

			ExecFunction.Run( ( string[] args ) =>
			{
				var r = ValidateMesh( args.Single( ) );
				Environment.Exit( 0 );
			}, new[] { path }, ( config ) =>
			{
				config.StartInfo.RedirectStandardError = true;
				config.StartInfo.UseShellExecute = false;

				config.OnExit = ( Action<Process> ) Delegate.Combine( config.OnExit, ( Action<Process> ) ( ( p ) =>
				{
					exitCode = p.ExitCode;
					error = p.StandardError.ReadToEnd( );
				} ) );
			} );

			// Holds the exit code as text, or an empty string if OnExit never set it.
			mssg = exitCode.ToString( );
			return exitCode == 0;
		}
		#endregion


		#region ASCII checks
		public static bool IsASCIIConformPath( string path, out ISet<char> invalid )
		{
			// Collects the distinct characters above 127; "Bäume.obj" gives {'ä'} and returns
			// false.
			invalid = path.Where( ( c ) => c > 127 ).ToHashSet( );

			return !invalid.Any( );
		}

		/// <summary>
		/// Strips the dot and lowercases, so ".STL" and "stl" both switch the material type to
		/// Blinn-Phong; other extensions leave the importer unchanged.
		/// </summary>
		private static void ConfigureImport( Importer importer, string extension )
		{
			if ( extension.TrimStart( '.' ).ToLower( ) == "stl" )
			{
				importer.Configuration.ImportMaterialType = MaterialType.BlinnPhong;
			}
		}
		#endregion

		/// <summary>
		/// Argument errors throw; the remaining checks return false with a German message in mssg.
		/// The steps run in this order: ASCII checks on both paths, child-process validation of the
		/// source, in-process import, export, child-process validation of the target, texture copy.
		/// </summary>
		public static bool ConvertMeshFile( string source, string target, ExportFormatDescription exportFormat, out string mssg )
		{
			if ( string.IsNullOrEmpty( source ) )
			{
				throw new ArgumentException( "Kann Datei nicht konvertieren, wenn der Ausgangspfad nicht definiert ist.", nameof( source ) );
			}

			if ( string.IsNullOrEmpty( target ) )
			{
				throw new ArgumentException( "Kann Datei nicht konvertieren, wenn der Zielpfad nicht definiert ist", nameof( target ) );
			}

			if ( exportFormat == null )
			{
				throw new ArgumentNullException( nameof( exportFormat ) );
			}

			// do some sanity validations
			if ( !PreFabCache.IsASCIIConformPath( source, out ISet<char> invalidSource ) )
			{
				mssg = "Der Pfad der zu importierenden Datei enthält nicht-ASCII Zeichen: " + string.Join( ", ", invalidSource ) + ".";
				return false;
			}

			if ( !PreFabCache.IsASCIIConformPath( target, out ISet<char> invalidTarget ) )
			{
				mssg = "Der Zielpfad der zu importierenden Datei enthält nicht-ASCII-Zeichen: " + string.Join( ", ", invalidTarget ) + ".";
				return false;
			}

			// Testing in a child first keeps a file that crashes the importer from ending this
			// process when Load runs below.
			if ( !ValidateMeshVirtualEnvironment( source, out string err ) )
			{
				mssg = "Die Ausgangsdatei muss zuerst bereinigt werden." + err + ".";
				return false;
			}


			Importer importer = new Importer( );
			PreFabCache.ConfigureImport( importer, Path.GetExtension( source ) );
			// Configured from both extensions, so converting into STL also imports with
			// Blinn-Phong.
			PreFabCache.ConfigureImport( importer, exportFormat.FileExtension );

			HelixToolkitScene scene = importer.Load( source );

			if ( scene == null )
			{
				mssg = "Die Datei enthielt keine Geometrien.";
				return false;
			}


			Exporter exporter = new Exporter( );

			if ( exporter.ExportToFile( target, scene, exportFormat.FormatId ) != ErrorCode.Succeed )
			{
				mssg = "Die Datei konnte nicht konvertiert werden.";

				return false;
			}

			if ( !ValidateMeshVirtualEnvironment( target, out err ) )
			{
				mssg = "Die Datei war korrupt nachdem sie konvertiert wurde." + err + ".";
				// Removes the unusable target so no corrupt file remains at that path.
				File.Delete( target );
				return false;
			}


			// Textures are copied only after the target passed validation.
			CopyExternalTextures( scene, source, target );

			mssg = "Die Datei wurde erfolgreich konvertiert.";
			return true;
		}

		/// <summary>
		/// Walks the whole scene tree, collects every texture path from the supported material
		/// types, keeps the ones that exist under the source directory, and copies each to the same
		/// relative location under the target directory, creating subdirectories and overwriting
		/// existing files.
		/// </summary>
		private static void CopyExternalTextures( HelixToolkitScene scene, string sourceFilePath, string targetFilePath )
		{
			// Only MaterialGeometryNode nodes with Phong, Diffuse or PBR cores contribute; unset
			// slots add null or empty entries, which the filter below removes.
			void RecursivelyGetTextures( SceneNode node, List<string> textList )
			{
				if ( node is MaterialGeometryNode mgn )
				{
					switch ( mgn.Material )
					{
						case PhongMaterialCore phong:
							textList.Add( phong.DiffuseMapFilePath );
							textList.Add( phong.DiffuseAlphaMapFilePath );
							textList.Add( phong.DisplacementMapFilePath );
							textList.Add( phong.EmissiveMapFilePath );
							textList.Add( phong.NormalMapFilePath );
							textList.Add( phong.SpecularColorMapFilePath );
							break;
						case DiffuseMaterialCore diff:
							textList.Add( diff.DiffuseMapFilePath );
							break;
						case PBRMaterialCore pbr:
							textList.Add( pbr.AlbedoMapFilePath );
							textList.Add( pbr.AmbientOcculsionMapFilePath );
							textList.Add( pbr.IrradianceMapFilePath );
							textList.Add( pbr.RoughnessMetallicMapFilePath );
							textList.Add( pbr.DisplacementMapFilePath );
							textList.Add( pbr.EmissiveMapFilePath );
							textList.Add( pbr.NormalMapFilePath );

							break;
					}
				}
			}

			void RecursivelyFindTextures( SceneNode node, List<string> textList )
			{
				RecursivelyGetTextures( node, textList );

				foreach ( SceneNode child in node.Items )
				{
					RecursivelyFindTextures( child, textList );
				}
			}

			List<string> texture = new List<string>( );
			RecursivelyFindTextures( scene.Root, texture );

			string inDir = Path.GetDirectoryName( sourceFilePath );
			// Assimp names embedded textures "*" plus an index, so these are excluded as having no
			// file of their own; forward slashes are turned into backslashes before the
			// containment test.
			texture = texture.Where( ( file ) => !string.IsNullOrWhiteSpace( file ) )
					.Where( ( file ) => !file.StartsWith( "*" ) )
					.Where( ( file ) => File.Exists( Path.Combine( inDir, file ) ) )
					.Select( ( file ) => file.Replace( '/', '\\' ) )
					.Where( ( file ) => IsWithinDirectory( inDir, file ) )
					.Distinct( )
					.ToList( );


			string outDir = Path.GetDirectoryName( targetFilePath );

			// Plain string comparison of the two directories: when they are equal, the textures
			// are already in place.
			if ( inDir == outDir )
			{
				return;
			}

			foreach ( string f in texture )
			{
				// Skips paths that would land outside the target directory, such as
				// "..\tex\a.png".
				if ( !IsWithinDirectory( outDir, f ) )
				{
					continue;
				}

				string targetFile = Path.Combine( outDir, f );

				string directoryNameTarget = Path.GetDirectoryName( targetFile );
				if ( !Directory.Exists( directoryNameTarget ) )
				{
					Directory.CreateDirectory( directoryNameTarget );
				}

				File.Copy( Path.Combine( inDir, f ), targetFile, true );
			}
		}

		/// <summary>
		/// Resolves relative against baseDir and checks the result starts with baseDir plus a
		/// trailing separator, ignoring case. With baseDir "C:\m", "tex\a.png" gives
		/// "C:\m\tex\a.png" (true) and "..\a.png" gives "C:\a.png" (false). The added separator
		/// keeps "C:\m2\x" from matching "C:\m"; an empty baseDir means the current directory.
		/// </summary>
		private static bool IsWithinDirectory( string baseDir, string relative )
		{
			string root = Path.GetFullPath( string.IsNullOrEmpty( baseDir ) ? "." : baseDir );
			string full = Path.GetFullPath( Path.Combine( root, relative ) );
			root = root.TrimEnd( Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar ) + Path.DirectorySeparatorChar;
			return full.StartsWith( root, StringComparison.OrdinalIgnoreCase );
		}
		#endregion


		#region instance methods

		#region loading
		/// <summary>
		/// A lazy iterator: nothing is imported until it is enumerated, so exceptions surface in
		/// the caller's enumeration, which TryGetOrLoadModel wraps in a try. A null scene yields
		/// nothing; each MaterialGeometryNode becomes one model sharing the node's geometry, and an
		/// unknown material type throws InvalidOperationException.
		/// </summary>
		private static IEnumerable<MeshGeometryModel3D> LoadAssimp( string path )
		{
			Importer importer = new Importer( );

			ConfigureImport( importer, Path.GetExtension( path ) );

			HelixToolkitScene scene = importer.Load( path );

			if ( scene == null )
			{
				yield break;
			}

			scene.Root.UpdateAllTransformMatrix( );

			foreach ( MaterialGeometryNode mn in TreeTraverser.Traverse( scene.Root ).OfType<MaterialGeometryNode>( ) )
			{
				Material material;

				switch ( mn.Material )
				{
					case DiffuseMaterialCore d:
						material = new DiffuseMaterial( d );
						break;
					case PhongMaterialCore p:
						material = p.ConvertToPhongMaterial( );
						break;
					case PBRMaterialCore pbr:
						material = pbr.ConvertToPBRMaterial( );
						break;
					default:
						throw new InvalidOperationException( mn.Material.GetType( ).ToString( ) );
				}

				// Bounds are computed here because GetBoundingBox reads BoundsWithTransform from
				// these models.
				mn.Geometry.UpdateBounds( );
				mn.Geometry.UpdateOctree( false );


				MeshGeometryModel3D model3D = new MeshGeometryModel3D
				{
					Geometry = mn.Geometry,
					Material = material,
					IsTransparent = true,
					DepthBias = -100
				};

				yield return model3D;
			}
		}

		/// <summary>
		/// Compares the entry at the depth of each default path with that path's last entry and
		/// joins the names of the deeper entries. With a Global path of "C:\cfg\3DSymbole", the
		/// path "C:\cfg\3DSymbole\sub\a.obj" returns "sub\a.obj" with dir Global. FullName is
		/// compared with exact string equality; a path under no default directory throws
		/// IOException.
		/// </summary>
		public static string GetRelativePath( string path, out DefaultDirectories dir )
		{
			IReadOnlyList<DirectoryInfo> t = new DirectoryInfo( path ).GetDirectoryInfoPath( );

			foreach ( DefaultDirectories d in Enum.GetValues( typeof( DefaultDirectories ) ).Cast<DefaultDirectories>( ) )
			{
				IReadOnlyList<DirectoryInfo> t2 = new DirectoryInfo( PreFabCache.GetDefaultPath( d ) ).GetDirectoryInfoPath( );

				// A path shallower than the default path being compared cannot lie in it and is
				// skipped.
				if ( t.Count >= t2.Count && t[t2.Count - 1].FullName == t2[t2.Count - 1].FullName )
				{
					string[] relative = t.Skip( t2.Count ).Select( ( info ) => info.Name ).ToArray( );
					dir = d;
					return Path.Combine( relative );
				}
			}

			throw new IOException( "Specified path " + path + " does not lie in one of the default paths." );
		}
		#endregion



		/// <summary>
		/// Stores a file as a presence flag, a default-directory enum and a relative path. Reading
		/// rebuilds the FileInfo under the current default directory, so it follows a moved
		/// project. Writing a null FileInfo, or one outside every default directory, stores only
		/// false and returns null.
		/// </summary>
		public static FileInfo SerializeRelative( SerializationCallback cb, FileInfo info )
		{
			cb.HandleVersion( 1 );

			if ( cb.IsReadMode( ) )
			{
				if ( !cb.AddBool( false ) )
				{
					return null;
				}

				DefaultDirectories dir = ( DefaultDirectories ) cb.AddEnum( 0 );
				string relative = cb.AddString( null );
				if ( string.IsNullOrWhiteSpace( relative ) )
				{
					return null;
				}

				return new FileInfo( Path.Combine( GetDefaultPath( dir ), relative ) );
			}
			if ( info == null )
			{
				cb.AddBool( false );
				return null;
			}

			string path = null;
			DefaultDirectories dir1 = DefaultDirectories.Global;
			try
			{
				path = GetRelativePath( info.FullName, out dir1 );
			}
			catch ( Exception )
			{
				bool _ = cb.AddBool( false );
				return null;
			}

			bool __ = cb.AddBool( true );
			int ___ = cb.AddEnum( ( int ) dir1 );
			string ____ = cb.AddString( path );
			return info;
		}


		/// <summary>
		/// Compares full paths by exact string, so a trailing separator or a difference in case
		/// makes a match fail.
		/// </summary>
		public static bool IsDefaultPath( string path, out DefaultDirectories? directory )
		{
			foreach ( KeyValuePair<DefaultDirectories, string> kvp in PreFabCache.DefaultPaths )
			{
				if ( Path.GetFullPath( kvp.Value ) == Path.GetFullPath( path ) )
				{
					directory = kvp.Key;
					return true;
				}
			}

			directory = null;
			return false;
		}


		/// <summary>
		/// Normalizes to a full path so cache keys are consistent. On a miss, it loads and caches
		/// the file; a missing file or any load exception returns false and caches nothing. A file
		/// with no geometry is cached as an empty list and still returns true. The transform is
		/// resolved again on every call, so a changed bundle is seen even for cached models.
		/// </summary>
		public static bool TryGetOrLoadModel( string filePath, out List<MeshGeometryModel3D> objModels, out Transform3DBundle transform )
		{
			objModels = null;
			transform = null;
			if ( string.IsNullOrWhiteSpace( filePath ) )
			{
				return false;
			}

			filePath = Path.GetFullPath( filePath );

			if ( !PreFabCache._cache.TryGetValue( filePath, out objModels ) )
			{
				if ( !File.Exists( filePath ) )
				{
					return false;
				}

				try
				{
					objModels = PreFabCache.LoadAssimp( filePath ).ToList( );
					PreFabCache._cache.Add( filePath, objModels );
					if ( !PreFabCache._inBatch )
					{
						PreFabCache.FilesUpdated?.Invoke( );
					}
				}
				catch
				{
					return false;
				}
			}

			transform = PreFabCache.GetTransformBundle( filePath );

			return true;
		}

		/// <summary>
		/// Merges the transformed bounds of all models; an empty list throws, as there is no
		/// starting box.
		/// </summary>
		public static BoundingBox GetBoundingBox( IReadOnlyList<GeometryModel3D> models )
		{
			if ( models.Count == 0 )
			{
				throw new ArgumentException( "Cant read boundingbox from empty collection" );
			}

			BoundingBox result = models[0].BoundsWithTransform;
			foreach ( GeometryModel3D g in models.Skip( 1 ) )
			{
				result = BoundingBox.Merge( result, g.BoundsWithTransform );
			}

			return result;
		}

		/// <summary>
		/// Returns false for unloadable files and for files without geometry. With
		/// applyModelTransform set, the merged box is transformed by the file's bundle as one
		/// matrix.
		/// </summary>
		public static bool TryGetBoundingBox( string path, out BoundingBox boundingBox, bool applyModelTransform = true )
		{
			boundingBox = new BoundingBox( );
			if ( !PreFabCache.TryGetOrLoadModel( path, out List<MeshGeometryModel3D> models, out Transform3DBundle bundle ) )
			{
				return false;
			}

			if ( models.Count == 0 )
			{
				return false;
			}

			BoundingBox unscaledBounds = GetBoundingBox( models );

			boundingBox = applyModelTransform ? unscaledBounds.Transform( bundle.ToGroup( ).ToMatrix( ) ) : unscaledBounds;
			return true;
		}

		#region helpers


		/// <summary>
		/// Looks in the memory cache first, then in the sidecar JSON. A missing or unreadable
		/// sidecar yields a new default bundle, which UpdateTransform writes to disk and caches, so
		/// an unreadable sidecar is replaced by defaults.
		/// </summary>
		public static Transform3DBundle GetGlobalBundle( string filePath )
		{
			Transform3DBundle InitializeNewGlobalBundle( )
			{
				Transform3DBundle result = new Transform3DBundle( );

				bool _ = PreFabCache.UpdateTransform( filePath, result );

				return result;
			}

			if ( _transforms.TryGetValue( filePath, out Transform3DBundle t ) )
			{
				return t;
			}

			string path = filePath + TRANSFORM_JSON_EXTENSION;
			if ( !File.Exists( path ) )
			{

				return InitializeNewGlobalBundle( );
			}

			try
			{
				t = JsonConvert.DeserializeObject<Transform3DBundle>( File.ReadAllText( path ) );
				_transforms[filePath] = t;
				return t;
			}
			catch
			{
				return InitializeNewGlobalBundle( );
			}
		}

		/// <summary>
		/// Requires exactly one non-blank line holding three numbers separated by whitespace, in
		/// invariant culture; "1.5 2 -3" gives Point(1.5, 2, -3). Any parse exception returns
		/// false.
		/// </summary>
		public static bool TryLoadXYZ( string fileName, out Point result )
		{
			result = null;
			if ( !File.Exists( fileName ) )
			{
				return false;
			}

			try
			{
				var split = File.ReadAllLines( fileName ).Select( ( l ) => l.Trim( ) ).Where( ( l ) => !string.IsNullOrWhiteSpace( l ) ).AsReadOnly( );

				if ( split.Count != 1 )
				{
					return false;
				}

				var s2 = Regex.Split( split.Single( ), @"\s+" ).Select( ( c ) => double.Parse( c, CultureInfo.InvariantCulture ) ).AsReadOnly( );
				if ( s2.Count != 3 )
				{
					return false;
				}

				result = new Point( s2[0], s2[1], s2[2] );
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// A local override wins over the global bundle. The global bundle is resolved first
		/// regardless, so a sidecar gets created even when an override exists. A path outside the
		/// default directories makes the key constructor throw IOException, which is caught so that
		/// the global bundle is returned.
		/// </summary>
		public static Transform3DBundle GetTransformBundle( string filePath )
		{
			filePath = Path.GetFullPath( filePath );

			Transform3DBundle result = PreFabCache.GetGlobalBundle( filePath );

			try
			{
				if ( _localTransforms.TryGet( filePath, out Transform3DBundle l ) == true )
				{
					return l;
				}
			}
			catch ( IOException )
			{
			}

			return result;
		}

		#endregion
		/// <summary>
		/// Appends the given transform to the file's bundle transforms, maps every vertex of every
		/// mesh through that combination, and turns each index triple into one triangle.
		/// </summary>
		public static bool TryGetOrLoadTriangulation( string filePath, Transform3D transform, 
			out IReadOnlyList<Triangle> triangulation )
		{
			triangulation = null;


			if ( !TryGetOrLoadModel( filePath, out List<MeshGeometryModel3D> meshes, out Transform3DBundle bundle ) )
			{
				return false;
			}



			Transform3D combined = Transforms3D.Group( bundle.AsEnumerable().Append(transform) );

			List<Triangle> tri = new List<Triangle>( );
			foreach ( MeshGeometryModel3D e in meshes )
			{
				IReadOnlyList<Point> vertices = e.Geometry.Positions.Select( ( p ) => 
				combined.Transform( p.ToPoint3D( ) ).ToValtenia( ) ).ToList( ).AsReadOnly( );

				IntCollection indices = e.Geometry.Indices;
				for ( int i = 0; i < indices.Count; i += 3 )
				{
					tri.Add( new Triangle( vertices[indices[i]], vertices[indices[i + 1]], vertices[indices[i + 2]], false ) );
				}
			}

			triangulation = tri.AsReadOnly( );
			return true;
		}
		/// <summary>
		/// Only the file write and cache update are guarded: if the write fails, false is returned
		/// and the memory cache keeps its old value.
		/// </summary>
		public static bool UpdateTransform( string filePath, Transform3DBundle transform )
		{
			string data = JsonConvert.SerializeObject( transform, Formatting.Indented );

			try
			{
				File.WriteAllText( filePath + TRANSFORM_JSON_EXTENSION, data );
				_transforms[filePath] = transform;

				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Clears loaded models and the ignore set, so a later directory load validates those files
		/// again; global and local transforms are kept.
		/// </summary>
		public static void ClearCache( )
		{
			PreFabCache._cache.Clear( );
			PreFabCache._ignored.Clear( );
		}

		public static bool HasModel( string filePath ) => PreFabCache._cache.ContainsKey( filePath );

		/// <summary>
		/// Set during LoadModelDirectory so TryGetOrLoadModel skips its per-file FilesUpdated; the
		/// batch raises it once at the end.
		/// </summary>
		private static bool _inBatch;
		/// <summary>
		/// Loads Global and then Local and returns the sum of newly loaded files; Plans3D is not
		/// loaded here.
		/// </summary>
		public static int LoadDefaultDirectories( bool useProgressBar = true, Form progressBarOwnerForm = null )
		{
			return PreFabCache.LoadModelDirectory( PreFabCache.DefaultGlobalPath, useProgressBar, progressBarOwnerForm ) +
				PreFabCache.LoadModelDirectory( PreFabCache.DefaultLocalPath, useProgressBar, progressBarOwnerForm );
		}

		public static int LoadModelDirectory( string dirPath, bool useProgressBar = true, Form progressBarOwnerForm = null )
		{
			if ( !Directory.Exists( dirPath ) )
			{
				return 0;
			}

			// The comparer upper-cases both sides, so extension matching ignores case.
			HashSet<string> allowedExtensions = Importer.SupportedFormats.ToHashSet( ProxyEqualityComparer.Create<string, string>( ( s ) => s.ToUpper( ) ) );

			// all supported files that exist, but weren't loaded
			IReadOnlyList<string> paths = Directory.GetFiles( dirPath, "*", SearchOption.AllDirectories )
				.Where( ( f ) => allowedExtensions.Contains( Path.GetExtension( f ) ) )
				.Except( PreFabCache._cache.Keys )
				.Except( PreFabCache._ignored )
				.AsReadOnly( );



			if ( paths.Count == 0 )
			{
				return 0;
			}

			if ( useProgressBar )
			{
				StandardDataSourceModule.StartProgressBar( "Lade 3D-Ressourcen", null, progressBarOwnerForm );
			}


			// Files are test-imported in child processes before any in-process load; those that
			// fail join _ignored so later calls skip them.
			IReadOnlyList<string> valid = PreFabCache.ValidateMeshesVirtualEnvironment( paths );
			PreFabCache._ignored.UnionWith( paths.Except( valid ) );

			int count = 0;
			// Directory containing dirPath, shown in the progress text; "C:\cfg\3DSymbole" gives
			// "C:\cfg".
			string parentDirName = Path.GetDirectoryName( dirPath );
			try
			{
				PreFabCache._inBatch = true;
				foreach ( string e in valid )
				{
					StandardDataSourceModule.PushTextProgressBar( $"Lade \"{parentDirName}\": {Path.GetFileName( e )}..." );
					// Cached paths were excluded above, so count reflects files newly loaded by
					// this call.
					if ( PreFabCache.TryGetOrLoadModel( e, out List<MeshGeometryModel3D> _, out Transform3DBundle _ ) )
					{
						count++;
					}
				}

				return count;
			}
			finally
			{
				// Reset in finally so an exception cannot leave later single loads without their
				// FilesUpdated event.
				PreFabCache._inBatch = false;
				if ( count > 0 )
				{
					PreFabCache.FilesUpdated?.Invoke( );
				}

				if ( useProgressBar )
				{
					StandardDataSourceModule.StopProgressBar( );
				}
			}
		}
		#endregion
	}
}

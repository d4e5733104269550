using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using solvino;
using solvino.lorlaZa;
using fennoNor.Extensions.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace veltaNia.garvotor_commonUI.Editors {
	
	/// <summary>
	///   Eine statische Klasse zur Erstellung von <see cref="TreeList"/>-Controls und
	///   <see cref="RepositoryItemTreeListLookUpEdit"/>-Editoren zur Vorlagenauswahl aus einem Verzeichnisbaum. Es kann
	///   frei gewählt werden, welche Verzeichnisse dauerhaft zur Auswahl stehen sollen. Die Klasse sorgt selbständig
	///   dafür, dass Änderungen am Vorlagen-Cache sofort in den vorhandenen Editoren übernommen werden.
	/// </summary>
	public static class PrefabSelection {
		#region Properties

		/// <summary>
		///   Hierarchie aus Verzeichnissen und Dateien.
		/// </summary>
		/// <returns>
		///   Liste in Hierarchie organisierter <see cref="DisplayHierarchyNode"/>-Elemente, wobei Dateien immer am Ende
		///   der Hierarchie stehen.
		/// </returns>
		private static IReadOnlyList<DisplayHierarchyNode> GetDisplayHierarchy(
			IReadOnlyList<string>? dirPaths,
			Form? progressBarOwnerForm = null,
			bool invokeDirectoryLoad = true) {
			// Arrange
			var directories = dirPaths?.Distinct().Select(p => new DirectoryInfo(p)).ToList() ?? [
				new DirectoryInfo(PreFabCache.DefaultGlobalPath),
				new DirectoryInfo(PreFabCache.DefaultLocalPath),
			];

			// Keyed by full path, so the same file or folder yields one node. Every node gets the
			// next id in creation order.
			Dictionary<string, DisplayHierarchyNode> dict = [];
			var id                                        = 0;

			// Returns the node for a directory and creates any missing ancestors on the way up,
			// until it meets a directory already in dict. The recursion stops because line 84 only
			// lets through files below a chosen root, which is registered first.
			DisplayHierarchyNode GetNode(DirectoryInfo dir) {
				if (dict.TryGetValue(dir.FullName, out var existing)) {
					return existing;
				}

				var parent = GetNode(dir.Parent);
				var node   = new DisplayHierarchyNode(dir, parent, id++);
				dict.Add(dir.FullName, node);
				return node;
			}

			// Act ... make directories first and exactly in the order as in "dirPaths" which implies precedence
			foreach (var dir in directories) {
				// The scan runs only on request. A progress bar is asked for only when an owner
				// form is given.
				if (invokeDirectoryLoad) {
					PreFabCache.LoadModelDirectory(dir.FullName, progressBarOwnerForm != null, progressBarOwnerForm);
				}

				// Chosen directories become roots with a null parent, so ParentPath is null and
				// matches RootValue = null in the tree lists. The indexer overwrites instead of
				// throwing when two distinct path strings resolve to the same full name.
				var node = new DisplayHierarchyNode(dir, null, id++);
				dict[dir.FullName] = node;
			}

			// A hash set keeps the ancestor check below cheap for each cached file.
			var dirFullNames = directories.Select(d => d.FullName).ToHashSet();

			// Act ... then all files (because they qualify as leafs, meaning they don't need to be listed as parents)
			foreach (string originalFileName in PreFabCache.FilePaths) {
				var parentDir = new DirectoryInfo(Path.GetDirectoryName(originalFileName));

				// Walks the parent chain from the file's directory and tests each full name
				// against the chosen roots.
				var matchingFounderDirsInTree = parentDir
					.TraverseLinks(d => d.Parent, true)
					.Select(d => d.FullName)
					.Any(dirFullNames.Contains);
				// Files outside every chosen root are left out of the hierarchy.
				if (!matchingFounderDirsInTree) {
					continue;
				}

				var parent = GetNode(parentDir);
				var file   = new FileInfo(originalFileName);
				var node   = new DisplayHierarchyNode(file, parent, id++);
				// Add throws if the same path is added twice.
				dict.Add(originalFileName, node);
			}

			// A read-only snapshot; each refresh binds a new list rather than changing this one.
			return dict.Values.ToList().AsReadOnly();
		}

		/// <summary>
		///   Alle Datei-Rückgaben aus <paramref name="edit"/>.
		/// </summary>
		public static IEnumerable<(TreeListNode node, FileInfo file)> GetFiles(RepositoryItemTreeListLookUpEdit edit) {
			foreach (TreeListNode node in edit.TreeList.Nodes.TraverseTreeStructure(
				         c => c,
				         n => n,
				         n => n.Nodes)) {
				// Skips directories and rows whose record is not a DisplayHierarchyNode.
				if (edit.TreeList.GetDataRecordByNode(node) is not DisplayHierarchyNode display || !display.IsFile) {
					continue;
				}

				yield return (node, display.FileInfo);
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Liefert ein <see cref="TreeList"/>-Control, welches alle Vorlagendateien samt ihrer Verzeichnisse
		/// widerspiegelt. Dieses Control kann in ein <see cref="XtraForm"/> bzw. einen Layoutcontainer eingeordnet werden.
		/// </summary>
		/// <param name="getCurrentFile">
		///   Getter von eingestellter Datei (Spiegelung von <see cref="BaseEdit.EditValue"/> aus
		///   <see cref="TreeListLookUpEdit"/> oder <see cref="RepositoryItemTreeListLookUpEdit"/> via
		///   <see cref="BaseEdit.EditValue"/>).
		/// </param>
		/// <param name="col">Setzt die Hintergrundfarbe der Dateieinträge.</param>
		/// <param name="dirPaths">
		///   Alle Verzeichnis-Pfade, welche die Vorlagen enthalten bzw. enthalten sollen.
		/// </param>
		/// <param name="progressBarOwnerForm">
		///   Derzeit ohne Wirkung.
		/// </param>
		/// <returns></returns>
		public static TreeList GetTreeList(
			Func<FileInfo?>       getCurrentFile,
			Color                 col,
			IReadOnlyList<string> dirPaths              = null,
			Form?                 progressBarOwnerForm = null) {
			// Act
			TreeList treeList = new() {
				ParentFieldName    = nameof(DisplayHierarchyNode.ParentPath),
				KeyFieldName       = nameof(DisplayHierarchyNode.Path),
				HierarchyFieldName = nameof(DisplayHierarchyNode.Name),
				RootValue          = null,
			};

			// The tree is only for browsing and selecting, so its cells are not editable.
			treeList.OptionsBehavior.Editable = false;

			// Update local sources only
			PreFabCache.FilesUpdated  += UpdateTreeListDataSource;
			// The event is static. Removing the handler on dispose stops the cache from keeping
			// this control alive and from refreshing it after disposal.
			treeList.Disposed         += (_, _) => { PreFabCache.FilesUpdated -= UpdateTreeListDataSource; };
			treeList.OptionsFilter.FilterMode = FilterMode.Smart;

			treeList.NodeCellStyle += (s, args) => {
				// Arrange
				if (treeList.GetDataRecordByNode(args.Node) is not DisplayHierarchyNode item) {
					// Rows without a DisplayHierarchyNode record keep their default style.
					return;
				}

				// Act
				if (!item.IsFile) {
					// Dir
					args.Appearance.BackColor = item.IsRoot ? Color.DarkGray : Color.LightGray;
					return;
				}

				// File
				// Colorize highlight
				var current = getCurrentFile();
				args.Appearance.BackColor = col;

				// Set bold font if current value
				if (current?.FullName == item.FileInfo.FullName) {
					// Builds a new Font from the current one, adding bold and italic, to mark the
					// current file.
					args.Appearance.Font = new(args.Appearance.Font, FontStyle.Bold | FontStyle.Italic);
				}
			};

			// Initial fill. The local function below can be called here because C# local functions
			// are visible in their whole enclosing block.
			UpdateTreeListDataSource();

			void UpdateTreeListDataSource() {
				// Reads only the files already cached and does not rescan directories, so cache
				// events do not start a new load.
				treeList.DataSource = GetDisplayHierarchy(dirPaths, null, false);
			}

			return treeList;
		}

		/// <summary>
		/// Liefert ein <see cref="RepositoryItemTreeListLookUpEdit"/>-Control, welches alle Vorlagendateien samt ihrer
		/// Verzeichnisse widerspiegelt. Dieses Control muss als <see cref="RepositoryItem"/> in
		/// <see cref="BaseControl.RepositoryItems"/> eingebunden werden.
		/// </summary>
		/// <param name="getCurrentFile">
		///   Getter von eingestellter Datei (Spiegelung von <see cref="BaseEdit.EditValue"/> aus
		///   <see cref="TreeListLookUpEdit"/> oder <see cref="RepositoryItemTreeListLookUpEdit"/> via
		///   <see cref="BaseEdit.EditValue"/>).
		/// </param>
		/// <param name="col">Setzt die Hintergrundfarbe der Dateieinträge. Wird keine Angabe gemacht, wird hellgrün verwendet.</param>
		/// <param name="dirPaths">
		///   Alle Verzeichnis-Pfade, welche die Vorlagen enthalten bzw. enthalten sollen.
		/// </param>
		/// <param name="progressBarOwnerForm">
		///   Owner des Ladebalken-Forms.
		/// </param>
		/// <returns></returns>
		public static RepositoryItemTreeListLookUpEdit GetRepositoryItemTreeList(
			Func<FileInfo?>       getCurrentFile,
			Color                 col                   = default,
			IReadOnlyList<string> dirPaths              = null,
			Form?                 progressBarOwnerForm = null
			,TextEditStyles       textEditStyle          = TextEditStyles.Standard
			,bool                 useNullText           = true) {
			// Arrange
			if (getCurrentFile == null) {
				throw new ArgumentNullException(nameof(getCurrentFile));
			}

			// default(Color) is empty, so a caller who omits col gets light green.
			if (col.IsEmpty) {
				col = Color.LightGreen;
			}

			// Act
			var repoTreelist = new RepositoryItemTreeListLookUpEdit {
				AllowNullInput = DefaultBoolean.True,
				DataSource     = GetDisplayHierarchy(dirPaths, progressBarOwnerForm, false),
				TextEditStyle  = textEditStyle
			};

			void UpdateTreeListDataSource(object dataSource) => repoTreelist.DataSource = dataSource;

			void UpdateTreeListDataSourceFromInternal() => UpdateTreeListDataSource(GetDisplayHierarchy(dirPaths, progressBarOwnerForm, false));

			void UpdateTreeListDataSourceFromScan() {
				// Rescans the directories before building the hierarchy, unlike the cache-event
				// refresh.
				object originalObject = repoTreelist.DataSource = GetDisplayHierarchy(dirPaths, progressBarOwnerForm, true);
				UpdateTreeListDataSource(originalObject);
			}

			repoTreelist.Buttons.Add(new() { Kind = ButtonPredefines.OK,ToolTip = "Vorlagendateien neu laden" });

			repoTreelist.ButtonClick += (x, y) => {
				// Only the added reload button triggers a rescan. Other buttons keep their usual
				// behaviour.
				if (y.Button.Kind is not ButtonPredefines.OK) {
					return;
				}

				// Update local sources
				UpdateTreeListDataSourceFromScan();

				// Reconstruct
				((x as TreeListLookUpEdit).Properties as RepositoryItem).Assign(repoTreelist);
			};

			// Update local sources only
			PreFabCache.FilesUpdated            += UpdateTreeListDataSourceFromInternal;
			repoTreelist.Disposed               += (_, _) => { PreFabCache.FilesUpdated -= UpdateTreeListDataSourceFromInternal; };
			// Taken once here. Later changes to NullText do not affect the displayed text.
			var nullText                        =  useNullText ? repoTreelist.NullText : String.Empty;
			// A FileInfo value shows just the file name and null shows nullText. Anything else
			// keeps the default text.
			repoTreelist.CustomDisplayText      += (x, args) => { args.DisplayText = args.Value is FileInfo info ? info.Name : args.Value is null ? nullText : args.DisplayText; };
			repoTreelist.EditValueChanging      += (x, args) => {
				// Arrange
				if (args.NewValue is FileInfo or null) {
					// Abort
					return;
				}

				// A picked file row is turned into its FileInfo, so EditValue only ever holds
				// FileInfo or null.
				if (args.NewValue is DisplayHierarchyNode display && display.IsFile == true) {
					args.NewValue = display.FileInfo;
					// Abort
					return;
				}

				// Directory rows and other values cannot become the edit value.
				args.Cancel = true;
			};
			// Same key and parent mapping as GetTreeList. Nodes whose ParentPath is null are shown
			// as roots.
			repoTreelist.TreeList.ParentFieldName =  nameof(DisplayHierarchyNode.ParentPath);
			repoTreelist.TreeList.KeyFieldName    =  nameof(DisplayHierarchyNode.Path);
			repoTreelist.TreeList.HierarchyFieldName = nameof(DisplayHierarchyNode.Name);
			repoTreelist.TreeList.RootValue       =  null;

			// Turned off so typing does not complete to a directory entry, which could not be
			// selected anyway.
			repoTreelist.AutoComplete = false;

			repoTreelist.TreeList.OptionsFilter.FilterMode = FilterMode.Smart;

			repoTreelist.TreeList.NodeCellStyle += (s, args) => {
				// Arrange
				if (((TreeList)s).GetDataRecordByNode(args.Node) is not DisplayHierarchyNode item) {
					return;
				}

				// Act
				if (!item.IsFile) {
					// Dir
					args.Appearance.BackColor = item.IsRoot ? Color.DarkGray : Color.LightGray;
					return;
				}

				// File
				// Colorize highlight
				var current = getCurrentFile();
				args.Appearance.BackColor = col;

				// Set bold font if current value
				if (current?.FullName == item.FileInfo.FullName) {
					// FontStyleDelta adds bold and italic on top of the existing font instead of
					// replacing it.
					args.Appearance.FontStyleDelta = FontStyle.Bold | FontStyle.Italic;
				}
			};

			// Builds the data source again from the cache after all handlers are attached.
			UpdateTreeListDataSourceFromInternal();
			return repoTreelist;
		}
		#endregion

		/// <summary>
		///   Für <see cref="GetDisplayHierarchy"/> verwendet.
		/// </summary>
		public sealed class DisplayHierarchyNode {
			#region Properties

			/// <summary>
			///   Name der Datei bzw. des Verzeichnisses.
			/// </summary>
			public string Name { get; }

			/// <summary>
			/// Browsable(false) keeps these members out of the generated columns, so only Name is
			/// shown.
			/// </summary>
			[Browsable(false)]
			public bool IsFile => _info is FileInfo;

			public override string ToString() => _info.Name;

			[Browsable(false)]
			public FileInfo? FileInfo => _info as FileInfo;

			[Browsable(false)]
			public DirectoryInfo? DirectoryInfo => _info as DirectoryInfo;

			[Browsable(false)]
			public int Id { get; }

			private readonly FileSystemInfo _info;

			[Browsable(false)]
			public string Path => _info.FullName;

			[Browsable(false)]
			public string? ParentPath => Parent?.Path;

			[Browsable(false)]
			public bool IsRoot => Parent == null;

			[Browsable(false)]
			public DisplayHierarchyNode? Parent { get; }
			#endregion

			#region Methods

			public DisplayHierarchyNode(FileInfo file, DisplayHierarchyNode? parent, int id) {
				Name    = file.Name;
				_info   = file;
				Parent  = parent;
				Id      = id;
			}

			public DisplayHierarchyNode(DirectoryInfo dir, DisplayHierarchyNode? parent, int id) {
				Name     = dir.Name;
				_info    = dir;
				Parent   = parent;
				Id       = id;
			}
			#endregion
		}
	}
}

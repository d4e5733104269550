/*
 * Keeps groups of project objects in serializable containers that can be saved to and loaded from
 * a file under the project's ObjectStorage folder, previewed, dragged into place and then imported
 * into the current project. ObjectStorageManagement owns the list of ObjectStorageContainer
 * objects plus a current container that its Add*Item methods write to. Each container keeps a
 * primary and a secondary item list and passes drawing, transforms, the three prepare phases and
 * the import on to its items. ObjectStorageLink points at a stored item through a GUID-based link
 * object. Interactive placement draws into the temporary display list, moves the stored objects
 * themselves, asks for confirmation, runs the import as a background task and then reloads the
 * last loaded file so the containers return to their saved positions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GeometrieManager;
using ixderen;
using torvaRel;
using solsaBex;
using solvino.garvotor_taskManager;
using lorlaZa;
using ralvelin;
using caltaBex;
using caldero;
using fennoNor;
using fennoNor.garvotor_fileManager;
using galnono;
using fenreNo;
using zendaZa.torvaRel.garvotor_ObjectStorage;

namespace zendaZa.torvaRel.isl_ObjectStorage
{
	/// <summary>
	/// Stored item that carries a symbol reference, which may be null, next to the base item data.
	/// </summary>
	public class ObjectStorageItemSymbol : ObjectStorageItem
	{
		#region private Data
		CommonDataSymbolReference _internalSymbolReference;
		#endregion

		public ObjectStorageItemSymbol()
		{
		}

		#region serialisierung
		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			// The returned value is assigned back so that reading fills the field from the stream;
			// it is handled before the base data, so moving it would change the file layout.
			_internalSymbolReference = cb.AddObjectNullable(_internalSymbolReference);
			base.DefineSerializationData(cb);
		}
		#endregion
	}


	/// <summary>
	/// Item kind kept in a container's primary list; it adds only its version marker to the base
	/// serialization.
	/// </summary>
	public class ObjectStorageItemPrimary : ObjectStorageItem
	{
		#region public Data
		/// <summary>
		/// Static, so one value is shared by every instance in every container, and it is not part
		/// of the serialized data.
		/// </summary>
		public static ObjectStorageContainer ParentContainer;
		#endregion

		#region public
		public ObjectStorageItemPrimary()
		{
		}

		#region serialisierung
		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			base.DefineSerializationData(cb);
		}
		#endregion
		#endregion
	}


	/// <summary>
	/// Serializable reference to an ObjectStorageItem, held as a GUID link rather than as a direct
	/// object reference.
	/// </summary>
	public class ObjectStorageLink : SerializationInterface
	{
		#region private Data
		private telsaLor.BaseClassGUIDLink _internalLink = new telsaLor.BaseClassGUIDLink();
		#endregion

		#region Initialisations
		public ObjectStorageLink()
		{
		}

		public ObjectStorageLink(ObjectStorageItem original)
		{
			// Records the original's reference id; GetOriginal resolves it back later.
			_internalLink.SetInternalReferenceID(original);
		}
		#endregion

		#region serialisierung
		public virtual void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			cb.AddObject(_internalLink);
		}
		#endregion

		#region Methods
		/// <summary>
		/// The cast throws InvalidCastException if the linked object is not an ObjectStorageItem; a
		/// null link result passes through as null.
		/// </summary>
		public ObjectStorageItem GetOriginal() { return (ObjectStorageItem)_internalLink.GetLink(); }
		#endregion
	}


	public class ObjectStorageContainer : SerializationInterface, garvotor_interface_drawable, garvotor_interface_transformable
	{
		#region private Data
		/// <summary>
		/// Raised by every AddError call, including those with empty messages, so it can exceed
		/// ErrorMessages.Count.
		/// </summary>
		int _counterError = 0;
		string _storageName = string.Empty;

		List<string> _positionErrorMessages = new List<string>();
		List<string> _errorMessages = new List<string>();

		List<ObjectStorageItemPrimary> _primaryObjects = new List<ObjectStorageItemPrimary>();
		List<ObjectStorageItem> _secondaryObjects = new List<ObjectStorageItem>();
		#endregion

		#region Initialisations
		public ObjectStorageContainer()
		{
		}
		#endregion

		#region serialisierung
		/// <summary>
		/// Order is version, name, primaries, secondaries; error counters and messages are not
		/// written, so a loaded container starts with no errors.
		/// </summary>
		public virtual void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			cb.AddString(ref _storageName);
			cb.AddGenericObjectList(_primaryObjects);
			cb.AddGenericObjectList(_secondaryObjects);
		}
		#endregion

		#region Properties
		public string StorageName
		{
			get { return _storageName; }
			set { _storageName = value; }
		}

		/// <summary>
		/// Derived from the message list, unlike CounterError, which is a separate field.
		/// </summary>
		public int CounterPositionError { get { return PositionErrorMessages.Count; } }
		public IReadOnlyList<string> PositionErrorMessages { get { return _positionErrorMessages.AsReadOnly(); } }
		public int CounterError
		{
			get { return _counterError; }
			set { _counterError = value; }
		}

		public IReadOnlyList<string> ErrorMessages { get { return _errorMessages.AsReadOnly(); } }

		public IReadOnlyList<ObjectStorageItemPrimary> PrimaryObjects { get { return _primaryObjects.AsReadOnly(); } }
		public IReadOnlyList<ObjectStorageItem> SecondaryObjects { get { return _secondaryObjects.AsReadOnly(); } }
		#endregion

		#region Methods
		public void AddPrimaryObject(ObjectStorageItemPrimary obj)
		{
			_primaryObjects.Add(obj);
		}
        
		public void AddSecondaryObject(ObjectStorageItem obj)
		{
			_secondaryObjects.Add(obj);
		}

        #region Erzeugungsfunktionen
        /// <summary>
        /// Each Add function wraps its source in a secondary item, appends it and returns a link to
        /// the new item for callers to store.
        /// </summary>
        public ObjectStorageLink AddPositionWithLink(global::sytaTec.PositionStufe pos)
        {
            ObjectStorageItemLVPosition lvpos = new ObjectStorageItemLVPosition(pos);
            
			_secondaryObjects.Add(lvpos);

            return lvpos.CreateLinkTo();
        }
        
		public ObjectStorageLink AddLayerDefinition(garvotor_interface_oberbauten3D_oberbau layerdef)
        {
            ObjectStorageItemLayerDefinition lyr = new ObjectStorageItemLayerDefinition(this, layerdef);

            _secondaryObjects.Add(lyr);

            return lyr.CreateLinkTo();
        }

        public ObjectStorageLink AddMacroDefinition(zendeRa.garvotorProfileMacro macrodef)
        {
            ObjectStorageItemMakroDefinition makro = new ObjectStorageItemMakroDefinition(this, macrodef);

            _secondaryObjects.Add(makro);

            return makro.CreateLinkTo();
        }

        /// <summary>
        /// The material is appended before its style, giving the order [material, style]; StyleLink
        /// is only set when the material has a surface style.
        /// </summary>
        public ObjectStorageLink AddMaterial(ObreDex.GARVOTORMaterial material)
        {
            ObjectStorageItemMaterial mt = new ObjectStorageItemMaterial(material);

            _secondaryObjects.Add(mt);

            if (material._SurfaceStyle != null)
            {
                mt.StyleLink = AddStyle(material._SurfaceStyle);
            }

            return mt.CreateLinkTo();
        }

        public ObjectStorageLink AddStyle(ObreDex.GARVOTORStyle style)
        {
            ObjectStorageItemStyle styl = new ObjectStorageItemStyle(style);

            _secondaryObjects.Add(styl);

            return styl.CreateLinkTo();
        }


        #endregion

        #region Darstellungsfunktionen
        /// <summary>
        /// Primaries are drawn before secondaries, the items' results are ignored, and the method
        /// returns true in every case.
        /// </summary>
        public bool drawObject(localDisplayList GL)
        {
            _primaryObjects.ForEach(n => n.drawObject(GL));
            _secondaryObjects.ForEach(n => _ = n.drawObject(GL));

            return true;
        }

		public void Transform(transformationDefinitionBase transformation)
		{
            _primaryObjects.ForEach(n => n.Transform(transformation));
            _secondaryObjects.ForEach(n => n.Transform(transformation));
		}
        

        public void TransformProject(transformationDefinitionBase transformation)
        {
        }
		#endregion

		#region Daten in Zielprojekt übertragen funktionen
		/// <summary>
		/// Secondaries, which hold the definitions, materials and styles made by the Add functions,
		/// go into the project before the primaries; their return values are discarded.
		/// </summary>
		public void AddToCurrentProject()
		{
			_secondaryObjects.ForEach(n => _ = n.AddToCurrentProject(this));
			_primaryObjects.ForEach(n => n.AddToCurrentProject(this));
		}

		public ObjectStorageContainer CreateDeepCopy()
		{
			return SerializationTool.DeepClone(this);
		}


        /// <summary>
        /// Each phase runs over the secondaries before the primaries; CheckObjects calls the three
        /// phases in this order.
        /// </summary>
        public void InitPrepareAddToCurrentProject()
        {
            _secondaryObjects.ForEach(n => n.InitPrepareAddToCurrentProject(this));
            _primaryObjects.ForEach(n => n.InitPrepareAddToCurrentProject(this));
        }

        public void PrepareAddToCurrentProject()
        {
            _secondaryObjects.ForEach(n => n.PrepareAddToCurrentProject(this));
            _primaryObjects.ForEach(n => n.PrepareAddToCurrentProject(this));
        }

        public void ClosePrepareAddToCurrentProject()
        {
            _secondaryObjects.ForEach(n => n.ClosePrepareAddToCurrentProject(this));
            _primaryObjects.ForEach(n => n.ClosePrepareAddToCurrentProject(this));
        }
        #endregion

        #region Errorhandling
        public void AddPositionError(string oz)
		{
			_positionErrorMessages.Add(oz);
		}

		/// <summary>
		/// A null message throws on Length. Example: AddError("") then AddError("x") gives
		/// CounterError 2 and one entry in ErrorMessages.
		/// </summary>
		public void AddError(string message)
		{
			_counterError++;
			if (message.Length > 0)
				_errorMessages.Add(message);
		}

		/// <summary>
		/// Resets only the error state; the stored items stay in place.
		/// </summary>
		public void InitErrorCounter()
		{
			_positionErrorMessages.Clear();
			_errorMessages.Clear();
			_counterError = 0;
		}
		#endregion
		#endregion
	}

	/// <summary>
	/// Central entry point that loads, saves, checks, previews and imports all storage containers.
	/// </summary>
	public class ObjectStorageManagement : garvotor_interface_drawable, garvotor_interface_transformable
	{
		#region private Data
		/// <summary>
		/// A static readonly field is set once, when the type is first used, so it keeps the master
		/// project path from that moment.
		/// </summary>
		static public readonly string StorageBasePath = Path.Combine(projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath, "ObjectStorage");

		/// <summary>
		/// Target of AddPrimaryItem and AddSecondaryItem; it is null until CreateStorageContainer
		/// or AddStorageContainer runs, and Clear and loading leave it null, so those calls then
		/// throw NullReferenceException.
		/// </summary>
		ObjectStorageContainer _currentContainer = null;
		string _currentStoragePath = string.Empty;

		List<ObjectStorageContainer> _storageContainerList = new List<ObjectStorageContainer>();

		/// <summary>
		/// Bounds of the last drawn content; its centre point anchors the first dragging step.
		/// </summary>
		GeoExtents _extentsDisplaylist = new GeoExtents();

		/// <summary>
		/// Kept so the parameterless LoadObjects can reload the same file after a placement.
		/// </summary>
		string _usedFileName = string.Empty;
		#endregion

		#region public Interface
		#region Properties
		public string CurrentStoragePath
		{
			get { return _currentStoragePath; }
			set { _currentStoragePath = value; }
		}

		public IReadOnlyList<ObjectStorageContainer> StorageContainerList { get { return _storageContainerList.AsReadOnly(); } }

		public GeoExtents ExtentsDisplaylist
		{
			get { return _extentsDisplaylist; }
			set { _extentsDisplaylist = value; }
		}
		#endregion

		#region Methodes

		/// <summary>
		/// Leaves the storage path and the remembered file name unchanged.
		/// </summary>
		public void Clear()
		{
			_currentContainer = null;
			_storageContainerList.Clear();
		}

		#region Storage löschen und neu erstellen
		/// <summary>
		/// Returns the directory creation result; CurrentStoragePath is updated even when creation
		/// fails.
		/// </summary>
		public bool SetAndCreateCurrentStoragePath(string subdirectory)
		{
			CurrentStoragePath = Path.Combine(StorageBasePath, subdirectory);
			return FileSystemTool.CreateDirectory(CurrentStoragePath);			
		}
		#endregion

		#region Storage Container
		public ObjectStorageContainer CreateStorageContainer()
		{
			_currentContainer = new ObjectStorageContainer();
			_storageContainerList.Add(_currentContainer);
			return _currentContainer;
		}

		public void AddStorageContainer(ObjectStorageContainer cont)
		{
			_currentContainer = cont;
			_storageContainerList.Add(_currentContainer);
		}
		#endregion

		#region Add Item
		public void AddPrimaryItem(ObjectStorageItemPrimary item)
		{
			_currentContainer.AddPrimaryObject(item);
		}

		public void AddSecondaryItem(ObjectStorageItem item)
		{
			_currentContainer.AddSecondaryObject(item);
		}

		#endregion

		#region read and Write
		/// <summary>
		/// Writes every container in the list to one file, not only the current one.
		/// </summary>
		public bool SaveObjects(string filename)
		{
			var container = new SerializationContainer(_storageContainerList.ToList<SerializationInterface>());
			var xmlPath = Path.Combine(CurrentStoragePath, filename);
			
			return  container.WriteToFile(xmlPath);
		}

		public bool LoadObjects(string filename)
		{
			_usedFileName = Path.Combine(CurrentStoragePath, filename);
			return LoadObjects();
		}

		/// <summary>
		/// Clears first, so a failed read leaves the manager empty. It returns true only if the
		/// file was read and held at least one container; other object types in the file are
		/// dropped.
		/// </summary>
		private bool LoadObjects()
		{
			Clear();
			var container = new SerializationContainer();

			if (container.ReadFromFile(_usedFileName))
			{
				_storageContainerList.AddRange(container.GetObjects().OfType<ObjectStorageContainer>());

				if (_storageContainerList.Any())
					return true;
			}

			return false;

		}
		#endregion
        
        #region check Objects
        /// <summary>
        /// Each phase runs across all containers before the next starts: every Init, then every
        /// Prepare, then every Close.
        /// </summary>
        public void CheckObjects()
        {
            _storageContainerList.ForEach(s => s.InitPrepareAddToCurrentProject());
            _storageContainerList.ForEach(s => s.PrepareAddToCurrentProject());
            _storageContainerList.ForEach(s => s.ClosePrepareAddToCurrentProject());
        }
        #endregion

        #region Errorhandling
        public int GetPositionErrorCount()
		{
			// Sums message counts, not a separate counter.
			return _storageContainerList.Sum(n => n.CounterPositionError);
		}

		public List<string> GetPositionErrorMessages()
		{
			var retlist = new List<string>();
			_storageContainerList.ForEach(n => { if (n.PositionErrorMessages.Count > 0) retlist.AddRange(n.PositionErrorMessages); });
			return retlist;
		}

		public int GetErrorCount()
		{
			return _storageContainerList.Sum(n => n.CounterError);
		}

		public IEnumerable<string> GetErrorMessages()
		{
			// Evaluated lazily, so it reflects the containers at the time the result is
			// enumerated.
			return _storageContainerList.SelectMany(n => n.ErrorMessages);
		}
		#endregion

		#region utilities
		public static string CreateDateTimeString() {
			// Formatted with the current culture's date and time format.
			return $"{DateTime.Now}";
		}
		#endregion

		#region grafische Funktionen
		public bool drawObject(localDisplayList GL)
		{
			_storageContainerList.ForEach(n => n.drawObject(GL));
			return true;
		}

		public void Transform(transformationDefinitionBase transformation)
		{
			_storageContainerList.ForEach(n => n.Transform(transformation));
		}

		public void TransformProject(transformationDefinitionBase transformation)
		{
		}
        #endregion

        #region Add Functions
        public void AddAllItemsToProject()
		{
            // Blocks until the background task has called AddToCurrentProject on every container.
            new importTask() { storage = this}.PerformAsBackgroundTaskAndWait();            
        }
		#endregion

		#region Interaktive Funktionen
		/// <summary>
		/// Draws into a fresh display list only to measure the extents.
		/// </summary>
		public bool CalculateExtentsDisplaylist()
		{
			localDisplayList GL = new localDisplayListImplementation();
			drawObject(GL);
			return CalculateExtentsDisplaylist(GL);
		}

		public bool CalculateExtentsDisplaylist(localDisplayList GL)
		{
			// The extents are reset before they are computed, so earlier drawings do not widen
			// them.
			ExtentsDisplaylist.Init();
			GL.CalculateExtents(ExtentsDisplaylist);
			return ExtentsDisplaylist.IsValid();
		}
		#region general
		/// <summary>
		/// Previews the objects where they are stored, imports them on Yes and reloads the file
		/// afterwards.
		/// </summary>
		public void InteractiveAddToCurrentProject()
		{
			localDisplayList TempGL = baseModuleInterface._Instance.GC.TGL;
			TempGL.Clear();
			var drawResult = drawObject(TempGL);

			TempGL.ModuleGraphic.RedrawTemp();
            if (Message.ShowMessageBoxYesNo("Objekt platzieren ?", "Bitte wählen...") == Message.DialogResult.Yes)
            {
				AddAllItemsToProject();
				// The result is ignored; reloading replaces the in-memory containers with the file
				// contents.
				var cc = LoadObjects();
			}
            
            TempGL.Clear();

            TempGL.ModuleGraphic.RedrawAll();

            projectManagermentInterface._Instance.IF_ForceRefreshCompleteGraficWithCalculation();
        }

        public void InteractiveAddToCurrentProjectWithDragging()
		{
			localDisplayList TempGL = baseModuleInterface._Instance.GC.TGL;

			TempGL.Clear();
			var drawResult = drawObject(TempGL);
			

			// With invalid extents nothing is dragged or imported and point link usage is never
			// switched off.
			if (CalculateExtentsDisplaylist(TempGL))
			{
				transformationDefinitionMoveRotateScale2D transform = null;
                
                //**************** PipeLinkreferenzierung ausschalten, damit Pipeinformationen nicht überschrieben werden
                InterfaceCommonData.PointLinkUsageDisabled();

				graphicInteractiveContext interactiveContext = baseModuleInterface._Instance.GC.CreateInteractiveContext();
				interactiveContext.SetDraggingFunction(dragging =>
				{
					dragging.DGL.Clear();

					// First call: shift so the extents centre lands on the cursor, e.g. centre
					// (10,5) and cursor (100,50) give a move of (90,45); the translation is then
					// overwritten with (100,50) to remember the cursor.
					if (transform == null)
					{
						transform = new transformationDefinitionMoveRotateScale2D();                        

						transform.SetTranslation(dragging.World.X - ExtentsDisplaylist.CenterPoint.X,
												 dragging.World.Y - ExtentsDisplaylist.CenterPoint.Y);
						Transform(transform);

						transform.SetTranslation(dragging.World.X,
												 dragging.World.Y);
					}
					else
					{
						// Later calls move by the cursor change since the last call, e.g. from
						// (100,50) to (103,48) the objects move by (3,-2); the transform is
						// applied to the stored objects each time, so the moves add up.
						transform.ClearIdentityCheck();
						transform.SetTranslation(dragging.World.X - transform.TranslationX,
												 dragging.World.Y - transform.TranslationY);
						Transform(transform);

						transform.SetTranslation(dragging.World.X,
												 dragging.World.Y);
					}
                    
					_ = drawObject(dragging.DGL);

				});

				// The import is offered only when a coordinate was actually entered.
				if (interactiveContext.InputCoord(false) == InputKind.InputCoord)
                {
                    if (Message.ShowMessageBoxYesNo("Objekt platzieren ?", "Bitte wählen...") == Message.DialogResult.Yes)
                    {
                        AddAllItemsToProject();                        
                    }
                }

                interactiveContext.CloseContext();

				//**************** PipeLinkreferenzierung wieder einschalten, jetzt können Pipeinformationen reverenziert werden
				InterfaceCommonData.PointLinkUsageEnabled();

				// Reloaded whether or not the user confirmed, which undoes the drag moves in
				// memory.
				_ = LoadObjects();
            }
            TempGL.Clear();

            TempGL.ModuleGraphic.RedrawAll();

            projectManagermentInterface._Instance.IF_ForceRefreshCompleteGraficWithCalculation();
		}
		#endregion

		/// <summary>
		/// Background task that performs the import; it reaches the private container list through
		/// the storage reference set before it starts.
		/// </summary>
		private class importTask : taskDescriptionBase
		{
            public ObjectStorageManagement storage;
            public override void EventTaskPerformingMainfunction()
            {
				storage._storageContainerList.ForEach(n => n.AddToCurrentProject());
            }
        }
		
		#endregion
		#endregion
		#endregion
	}
}

/*
 * Holds CPIXML export settings that raise change notifications through the base class's SetValue,
 * and also serves as the export post-processor. The constructor fixes the QTO generator to the
 * given mask and sets defaults: no QTO output, the default offset, an empty prefix, IDs kept and
 * no 3D symbols. OffsetType has no field of its own and is derived from Offset.
 */
using solvino.solsaBex;

namespace solsaBex
{
	public sealed class SimpleCPIXMLExportOptions : fennoNor.garvotor_common.PropertyChangedBase, ICPIXMLExportOptions,
		ICpixmlExportPostProcessor
	{
		private ICpixmlExportOffset _offset;

		private Symbol3DExportModes _symbol3DExportMode;

		private bool _discardIds;


		private string _propertyPrefix;
		private QtoExportModes _qtoMode;


		public SimpleCPIXMLExportOptions(IOzMask mask)
		{
			// QtoPropertyGenerator is get-only, so the mask cannot change after construction.
			QtoPropertyGenerator = new DefaultQtoPropertyGeneration(mask);

			QtoMode = QtoExportModes.None;
			Offset = new OffsetDefault();
			PropertyPrefix = string.Empty;
			DiscardIds = false;
			Symbol3DExportMode = Symbol3DExportModes.DontExport;
		}

		#region public

		public QtoExportModes QtoMode
		{
			get { return _qtoMode; }
			set { SetValue(ref _qtoMode, value); }
		}

		public string PropertyPrefix
		{
			get { return _propertyPrefix; }
			set { SetValue(ref _propertyPrefix, value); }
		}

		public bool DiscardIds
		{
			get { return _discardIds; }
			set { SetValue(ref _discardIds, value); }
		}

		public Symbol3DExportModes Symbol3DExportMode
		{
			get { return _symbol3DExportMode; }
			set { SetValue(ref _symbol3DExportMode, value); }
		}

		public ICpixmlExportOffset Offset
		{
			get { return _offset; }
			set { SetValue(ref _offset, value); }
		}

		/// <summary>
		/// Setting this replaces Offset with a fresh object, so any state on the previous offset is
		/// lost even when the same type is assigned again.
		/// </summary>
		public OffsetTypes OffsetType
		{
			get { return Offset.OffsetType; }
			set
			{
				switch (value)
				{
					case OffsetTypes.Default:
						Offset = new OffsetDefault();
						break;

					case OffsetTypes.ProjectCoordinates:
						Offset = new UntransformBIMCoordinates();
						break;

					case OffsetTypes.Custom:
						Offset = new UntransformCustomCoordinates();
						break;

					case OffsetTypes.ToZero:
						Offset = new OffsetToZero();
						break;

					default:
						throw new System.ArgumentException(value.ToString());
				}

				// Needed because OffsetType has no field for SetValue to update.
				RaisePropertyChanged(nameof(OffsetType));
			}
		}

		public IQtoPropertyGenerator QtoPropertyGenerator { get; }

		/// <summary>
		/// Leaves the tool unchanged.
		/// </summary>
		public void PostProcess(prirozo.CpixmlExportTool tool)
		{
		}

		#endregion public
	}
}

/*
 * Loads the volume objects once, at construction, from the project manager instance, then answers
 * read-only and property queries against that fixed list. Groupings is built first and handed to
 * the extraction, which fills the list. Property removal changes the held objects in place, and
 * validation reports OK unconditionally.
 */
using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace lorsaTra.Basis.Filter.Virtual
{
	public sealed class VirtualVolumeObjectStorage : IGeneralVolumeObjectStorage
	{
		private readonly List<VolumeObject3DStorageItem> _volumes;
		public VirtualVolumeObjectStorage()
		{
			// Groupings has to exist before extraction, because both its DefaultRoot and the
			// groupings object are passed into ExtractVolumeObjects.
			Groupings = new VolumeObjectDirectoryStorage(this);
			_volumes = caltaBex.projectManagermentInterface._Instance.ExtractVolumeObjects(Groupings.DefaultRoot, Groupings, new solsaBex.SimpleCPIXMLExportOptions(sytaTec.Leistungsverzeichnis.Instance.OZMask)).ToList();
		}

		public IReadOnlyList<VolumeObject3DStorageItem> VolumeObjects => _volumes.AsReadOnly();
		public VolumeObjectDirectoryStorage Groupings { get; }

		public event EventHandler<VolumeObjectStorageItemAddedEventArgs> ItemAdded;
		public event EventHandler<VolumeObjectStorageItemRemovingEventArgs> ItemRemoving;
		public event EventHandler<VolumeObjectStorageItemContainerAddedEventArgs> ContainerAdded;

		public IEnumerable<VolumeObject3DStorageItem> FetchItemsOfAllTypes()
		{
			return _volumes.AsReadOnly();
		}

		public List<selneVo.PropertyBase> GetAllPossibleProperties()
		{
			// Properties count as equal when type and name match, so two different instances
			// sharing both yield one entry.
			return _volumes.SelectMany(v=>v.AllProperties).Distinct(fennoNor.garvotor_customComparer.PropertyTypeAndNameEquality.Instance).ToList();
		}

		public bool IsPropertyUsed(selneVo.PropertyBase prop)
		{
			return _volumes.Any(v => v.Properties.Contains(prop));
		}

		public bool RemovePropertyFromAllObjects(selneVo.PropertyBase prop, out int propsDeleted)
		{
			// Count runs Remove on every volume as it walks the list, so removal happens while
			// counting and the result is the number of volumes whose Remove returned true.
			propsDeleted = _volumes.Count(v => v.Properties.Remove(prop));
			return propsDeleted > 0;
		}

		public VolumeObjectStorageValidationState VerfiyState()
		{
			return VolumeObjectStorageValidationState.OK;
		}
	}
}

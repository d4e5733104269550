using caldero;
using System;
using System.Collections.Generic;

namespace zendaZa.ixderen.Koerper3DFunctions.BAP
{
    /// <summary>
    /// Registry of negative models; a new instance always starts with one default model.
    /// </summary>
    public class NegativeModels : SerializationInterface
    {
        /// <summary>
        /// Default is created lazily and thread-safe on first access; the public constructor still
        /// allows separate registries.
        /// </summary>
        private static readonly Lazy<NegativeModels> _lazyInstance = new Lazy<NegativeModels>(()=> new NegativeModels());

        public static NegativeModels Default => _lazyInstance.Value;

        private readonly List<NegativeModel> _models;        

        public NegativeModels()
        {
            _models = new List<NegativeModel>() { new NegativeModel() };
        }

        public IReadOnlyList<NegativeModel> Models => _models.AsReadOnly();

        public int ModelsCount => _models.Count;

        /// <inheritdoc />
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                // Only version 1 writes the model list; the list itself is serialized, so the
                // initial default entry is part of it.
                cb.AddGenericObjectList(_models);
            }
        }

        #region Modify Models

        public NegativeModel GetNew()
        {
            NegativeModel model = new NegativeModel();
            // Goes through Add so ModelAdded fires for new models too.
            Add(model);
            return model;
        }

        public void Add(NegativeModel model)
        {
            // Duplicates are not checked; the same model can be added twice.
            _models.Add(model);
            ModelAdded?.Invoke(model);
        }

        public bool Remove(NegativeModel model)
        {
            // Only the first occurrence is removed, and an unknown model returns false without
            // raising any events.
            var x = _models.IndexOf(model);
            if (x == -1)
                return false;

            // ModelRemoving fires while the model is still in the list, and ModelRemoved after it
            // has been taken out.
            ModelRemoving?.Invoke(model);
            _models.RemoveAt(x);
            ModelRemoved?.Invoke(model);
            return true;
        }

        public void Clear()
        {
            // Clear raises no per-model removal events, only Clearing before and Cleared after.
            Clearing?.Invoke();
            _models.Clear();
            Cleared?.Invoke();
        }

        #endregion

        #region Triggers

        /// <summary>
        /// Wird getriggert, wenn ein Model hinzugefügt wird
        /// </summary>
        public event Action<NegativeModel> ModelAdded;

        /// <summary>
        /// Wird getriggert, wenn ein Model gerade entfernt wird (Model ist noch in der Liste)
        /// </summary>
        public event Action<NegativeModel> ModelRemoving;

        /// <summary>
        /// Wird getriggert, wenn ein Model entfernt ist (Model ist nicht mehr in der liste, und steht nur noch zur
        /// Verfügung)
        /// </summary>
        public event Action<NegativeModel> ModelRemoved;

        /// <summary>
        /// Wird getriggert, wenn alle Modelle gelöscht werden (Models ist noch nicht geleert)
        /// </summary>
        public event Action Clearing;

        /// <summary>
        /// Wird getriggert, wenn alle Models gelöscht wurden (Models ist geleert)
        /// </summary>
        public event Action Cleared;

        #endregion
    }
}

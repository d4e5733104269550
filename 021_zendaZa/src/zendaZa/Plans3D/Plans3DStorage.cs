/*
 * Stores Plan3D objects keyed by their Guid, with a lazily created shared instance in Default.
 * Each change raises Added or Removed so that views such as Plans3DNode can follow it. Removing a
 * plan also removes its draw data buffer, and drawing walks every stored plan.
 */
using System;
using System.Collections.Generic;
using torvaRel;
using solsaBex;
using caldero;
using lorlaZa;
using fennoNor.garvotor_Extensions.Generic;

namespace zendaZa.Plans3D
{
	public sealed class Plans3DStorage : SerializationInterface
	{
		private static readonly Lazy<Plans3DStorage> _lazyInstance = new Lazy<Plans3DStorage>(() => new Plans3DStorage());
		private readonly Dictionary<Guid, Plan3D> _plans;

		public static Plans3DStorage Default => _lazyInstance.Value;

		public IReadOnlyDictionary<Guid, Plan3D> Plans => _plans.AsReadOnly();

		public int PlansCount => _plans.Count;

		public bool Empty => _plans.Count == 0;

		public event Action<Plan3D> Added;

		public event Action<Plan3D> Removed;

		public Plans3DStorage()
		{
			_plans = new Dictionary<Guid, Plan3D>();
		}

		public void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			if (cb.SerializationVersion == 1)
			{
				cb.AddDictionary(_plans, (Plan3D p) => p.Guid, cb.AddObjectNullable<Plan3D>);
			}
		}

		public bool Add(Plan3D plan)
		{
			// A Guid already present leaves the store unchanged, returns false and raises no
			// event.
			if (!_plans.TryAdd(plan.Guid, plan))
			{
				return false;
			}
			Added?.Invoke(plan);
			return true;
		}

		public bool Remove(Plan3D plan)
		{
			if (plan == null)
			{
				return false;
			}
			if (!_plans.TryGetValue(plan.Guid, out var value))
			{
				return false;
			}
			// This is a reference comparison: a different object that carries the same Guid is not
			// removed.
			if (plan != value)
			{
				return false;
			}
			bool result = _plans.Remove(plan.Guid);
			// Listeners run after the entry is gone and before the plan's draw buffer is removed.
			Removed?.Invoke(plan);
			plan.GetDrawDataBuffer().Remove();
			return result;
		}

		public bool Remove(Guid guid)
		{
			if (!_plans.TryGetValue(guid, out var value))
			{
				return false;
			}
			bool result = _plans.Remove(guid);
			Removed?.Invoke(value);
			value.GetDrawDataBuffer().Remove();
			return result;
		}

		public bool Contains(Guid guid)
		{
			return _plans.ContainsKey(guid);
		}

		public void SignalRedrawAll()
		{
			foreach (Plan3D value in _plans.Values)
			{
				value.SignalRedraw();
			}
		}

		public bool drawObject(localDisplayList GL)
		{
			foreach (Plan3D value in _plans.Values)
			{
				// The result for each plan is discarded, and the method always returns true.
				_ = value.drawObject(GL);
			}
			return true;
		}
	}
}

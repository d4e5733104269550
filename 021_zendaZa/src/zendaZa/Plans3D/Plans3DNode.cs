/*
 * Keeps the child nodes of one owner node in step with a Plans3DStorage. The constructor adds a
 * child for every plan already stored. After that, storage events add a child for each new plan
 * and drop the child that wraps a removed plan. Each child is built through Plan3DNode, so it
 * carries its plan in InternalObject, and the node shows only while the storage holds a plan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torvaRel;
using solsaBex;
using caldero;
using fennoNor.Extensions.Generic;

namespace zendaZa.Plans3D
{
	public sealed class Plans3DNode : SerializationInterface, INodeCheckVisibility, garvotor_interface_node_sortEnabled, garvotor_interface_node_iconname
	{
		private readonly Plans3DStorage _storage;

		private readonly CommonDataObjectNode _owner;

		public Plans3DNode(CommonDataObjectNode owner, Plans3DStorage storage)
		{
			_owner = owner;
			_storage = storage;
			if (owner.InternalObject != null)
			{
				throw new ArgumentException("InternalObject may not already be set.");
			}
			storage.Added += delegate(Plan3D plan)
			{
				AddPlans(plan.Yield());
			};
			storage.Removed += Remove;
			AddPlans(_storage.Plans.Values);
		}

		private void Remove(Plan3D plan)
		{
			// An owner without a parent counts as detached: the handler unsubscribes itself and
			// leaves the children as they are.
			if (_owner.ParentNode == null)
			{
				_storage.Removed -= Remove;
				return;
			}
			// SingleOrDefault throws if two children wrap the same plan; if none is found there is
			// nothing to remove.
			CommonDataObjectNode commonDataObjectNode = _owner.SubObjectList.SingleOrDefault((CommonDataObjectNode c) => c.InternalObject is Plan3DNode plan3DNode && plan3DNode.Plan == plan);
			if (commonDataObjectNode != null)
			{
				_owner.RemoveSubNode(commonDataObjectNode);
			}
		}

		private void AddPlans(IEnumerable<Plan3D> plans)
		{
			foreach (Plan3D plan in plans)
			{
				CommonDataObjectNode commonDataNode = GetCommonDataNode(plan);
				commonDataNode.ParentNode = _owner;
				_owner.AddSubNode(commonDataNode);
			}
		}

		private static CommonDataObjectNode GetCommonDataNode(Plan3D plan)
		{
			return new Plan3DNode(plan, new CommonDataObjectNode
			{
				NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled,
				IsRemovable = true,
				DisplayName = plan.Name
			}).Owner;
		}

		public bool CheckNodeVisibility(isl_interface_commonData_ObjectNode node)
		{
			return !_storage.Empty;
		}

		public void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
		}

		public string GetNodeIconName()
		{
			return "garvotor_plan3d.png";
		}

		public string IF_GetNodeSortString()
		{
			return "";
		}
	}
}

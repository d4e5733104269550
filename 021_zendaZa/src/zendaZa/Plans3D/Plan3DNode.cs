/*
 * Wraps one Plan3D as the payload of a tree node: the constructor claims the owner's empty
 * InternalObject slot, rejects a null plan, a null owner or an owner already in use, and forwards
 * drawing and buffered drawing to the plan.
 */
using System;
using torvaRel;
using solsaBex;
using lorlaZa;
using caldero;

namespace zendaZa.Plans3D
{
	public sealed class Plan3DNode : SerializationInterface, garvotor_interface_node_iconname, garvotor_interface_bufferedDrawable, garvotor_interface_drawable
	{
		public Plan3D Plan { get; }

		public CommonDataObjectNode Owner { get; }

		public Plan3DNode(Plan3D plan, CommonDataObjectNode owner)
		{
			if (plan == null)
			{
				throw new ArgumentNullException("daObject");
			}
			Plan = plan;
			Owner = owner ?? throw new ArgumentNullException("owner");
			if (owner.InternalObject != null)
			{
				throw new ArgumentException("InternalObject may not already be set.");
			}
			// The back-link is set only after every check has passed, so a failed check leaves the
			// owner untouched.
			owner.InternalObject = this;
		}

		public void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
		}

		public bool drawObject(localDisplayList GL)
		{
			return Plan.drawObject(GL);
		}

		public DrawDataBuffer GetDrawDataBuffer()
		{
			return Plan.GetDrawDataBuffer();
		}

		public string GetNodeIconName()
		{
			return "garvotor_plan3d.png";
		}
	}
}

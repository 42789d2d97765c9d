/*
 * Exposes a native entity node to managed code: the base class holds the native pointer, and each
 * accessor reads it with GetImpl, casts it to the type the Module1 call expects, and copies the
 * result into a managed string, ColorValue or Vector3.
 */
namespace PellaRel.Presentation
{
	using System;
	using Talvato;
	using PellaRel.Platform.Core;

	public class EntityNode : EntityNodeWrapper
	{
		public unsafe EntityNode(AcEntityNode *pNode)
		{
			// The flag turns true only after SetImpl and AddRef both return, so if either throws,
			// the finally block disposes the partly built wrapper before the exception propagates.
			bool constructing = false;
			try {
				this.SetImpl(pNode);
				this.AddRef();
				constructing = true;
			}
			finally {
				if (!constructing) {
					this.Dispose(true);
				}
			}
		}
		public EntityNode()
		{
			
		}

		public int UserId
		{
			get
			{
				return this.GetUserId();
			}
			set
			{
				this.SetUserId(value);
			}
		}
		public unsafe int GetId()
		{
			return Module1.GetItemStatus((AItemStatus*)base.GetImpl());
		}

		public unsafe int GetUserId()
		{
			return Module1.GetNodeFlag(base.GetImpl());
		}

		public unsafe void SetUserId(int nId)
		{
			Module1.SetNodeFlag(base.GetImpl(), nId);
		}

		public unsafe string GetName()
		{
			return Module1.MarshalString(Module1.GetNodeName(base.GetImpl()));
		}

		public unsafe ColorValue GetFaceColor()
		{
			AMath.ColourValue * ptr = Module1.GetStyleColour(Module1.GetItemStyle(((ARenderItem*)base.GetImpl())));
			// Reads four consecutive 4-byte floats at offsets 0, 4, 8 and 12 of the native colour,
			// in that order, into the ColorValue constructor.
			return new ColorValue(*(Single*)ptr, *(Single*)((byte*)ptr + 4L), *(Single*)((byte*)ptr + 8L), *(Single*)((byte*)ptr + 12L));
		}

		public unsafe ColorValue GetEdgeColor()
		{
			AMath.ColourValue * ptr = Module1.GetStyleBackground(Module1.GetItemStyle(((ARenderItem*)base.GetImpl())));
			return new ColorValue(*(Single*)ptr, *(Single*)((byte*)ptr + 4L), *(Single*)((byte*)ptr + 8L), *(Single*)((byte*)ptr + 12L));
		}

		public unsafe double GetEdgeWith()
		{
			return Module1.GetStyleWidth(Module1.GetItemStyle((ARenderItem*)base.GetImpl()));
		}

		public unsafe Vector3 GetScale()
		{
			AMath.Vector3 * ptr = Module1.GetItemPosition(((ARenderItem*)base.GetImpl()));
			// Reads three 8-byte doubles at offsets 0, 8 and 16 of the native vector.
			return new Vector3(*(double*)ptr, *(double*)((byte*)ptr + 8L), *(double*)((byte*)ptr + 16L));
		}

		public unsafe Vector3 GetRotation()
		{
			AMath.Vector3 * ptr = Module1.GetItemRotation(((ARenderItem*)base.GetImpl()));
			return new Vector3(*(double*)ptr, *(double*)((byte*)ptr + 8L), *(double*)((byte*)ptr + 16L));
		}
	}

}

/*
 * Ties native Talvato objects to managed lifetimes in two layers. An internal handle class holds
 * one raw pointer and deletes the old one whenever Reset replaces it. A public wrapper owns
 * exactly one such handle and exposes GetImpl and SetImpl. Presentation classes build on these
 * wrappers: View3d links a native view to its Document3d, Document3d keeps managed lists of entity
 * and text nodes alongside calls into the native document, and Application keeps one static active
 * view.
 */
using System.Runtime.InteropServices;

namespace PellaRel.Platform.Core
{
	internal class ListenerHandle : System.IDisposable
	{
		/// <summary>
		/// Null means no native listener is held; any other value is owned here and freed with
		/// Module1.delete.
		/// </summary>
		private unsafe Talvato.AcDocumentListener3d* m_ptr;

		private unsafe void ReleasePointer()
		{
			// Clearing the field after the delete means a repeated call, such as a second Dispose,
			// does nothing.
			if (0 != (nint)m_ptr)
			{
				Module1.delete(m_ptr);
				m_ptr = null;
			}
		}

		/// <summary>
		/// Deletes any listener already held before storing ptr, so the handle never owns two
		/// pointers; Reset(null) frees without replacing.
		/// </summary>
		public unsafe void Reset(Talvato.AcDocumentListener3d* ptr)
		{
			if (0 != (nint)m_ptr)
			{
				Module1.delete(m_ptr);
			}
			m_ptr = ptr;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleasePointer();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}

		public unsafe Talvato.AcDocumentListener3d* Get()
		{
			return m_ptr;
		}

		public unsafe ListenerHandle()
		{
			m_ptr = null;
		}
	}

	public class DocumentListenerWrapper : System.IDisposable
	{
		private readonly ListenerHandle m_oImpl = new ListenerHandle();

		private unsafe void ReleaseImpl()
		{
			m_oImpl.Reset(null);
		}

		public void ReleaseManagedResources()
		{
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The finally disposes the handle, and so deletes the native listener, even if
				// ReleaseManagedResources throws.
				try
				{
					ReleaseManagedResources();
				}
				finally
				{
					m_oImpl.Dispose();
				}
			}
			else
			{
				ReleaseImpl();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}

		public unsafe Talvato.AcDocumentListener3d* GetImpl()
		{
			return m_oImpl.Get();
		}

		/// <summary>
		/// Gives ownership of pImpl to the handle; a listener set earlier is deleted first.
		/// </summary>
		protected unsafe void SetImpl(Talvato.AcDocumentListener3d* pImpl)
		{
			m_oImpl.Reset(pImpl);
		}
	}
}

namespace PellaRel.Presentation
{
	public class Application : DocumentListener3d
	{
		/// <summary>
		/// Shared by every caller of the static accessors below; null until SetActiveView runs.
		/// </summary>
		private static View3d m_pActiveView;

		public void Destroy()
		{
		}

		public static void SetActiveView(View3d pView)
		{
			m_pActiveView = pView;
		}

		public static View3d GetActiveView()
		{
			return m_pActiveView;
		}

		public static Document3d GetActiveDocument()
		{
			// Reads through the active view, so calling this before SetActiveView throws
			// NullReferenceException.
			return m_pActiveView.GetDocument();
		}
	}
}

namespace PellaRel.Platform.Core
{
	internal partial class ViewHandle : System.IDisposable
	{
		private unsafe Talvato.AcView3d* m_ptr;

		public unsafe Talvato.AcView3d* Get()
		{
			return m_ptr;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleasePointer();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}

		public unsafe ViewHandle()
		{
			m_ptr = null;
		}
	}

	public class View3dWrapper : System.IDisposable
	{
		private readonly ViewHandle m_oImpl = new ViewHandle();

		private unsafe void ReleaseImpl()
		{
			m_oImpl.Reset(null);
		}

		public unsafe Talvato.AcView3d* GetImpl()
		{
			return m_oImpl.Get();
		}

		public void ReleaseManagedResources()
		{
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
				}
				finally
				{
					m_oImpl.Dispose();
				}
			}
			else
			{
				ReleaseImpl();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}

		protected unsafe void SetImpl(Talvato.AcView3d* pImpl)
		{
			m_oImpl.Reset(pImpl);
		}
	}
}

namespace PellaRel.Presentation
{
	public class View3d : PellaRel.Platform.Core.View3dWrapper
	{
		private Document3d m_pDocument;

		/// <summary>
		/// The native view passes to the base wrapper's handle, while pDocument is only referenced
		/// and never disposed by the view.
		/// </summary>
		public unsafe View3d(Talvato.AcView3d* pView, Document3d pDocument)
		{
			SetImpl(pView);
			m_pDocument = pDocument;
		}

		public Document3d GetDocument()
		{
			return m_pDocument;
		}
	}
}

namespace PellaRel.Platform.Core
{
	internal class ContextEventHandle : System.IDisposable
	{
		private unsafe Talvato.AcContextEvent* m_ptr;

		public unsafe ContextEventHandle()
		{
			m_ptr = null;
		}

		private unsafe void ReleasePointer()
		{
			if (0 != (nint)m_ptr)
			{
				// Context events are freed through Module1.DeleteContextEvent, not the
				// Module1.delete used by the listener and entity-node handles.
				Module1.DeleteContextEvent(m_ptr, 1u);
				m_ptr = null;
			}
		}

		public unsafe Talvato.AcContextEvent* Get()
		{
			return m_ptr;
		}

		public unsafe void Reset(Talvato.AcContextEvent* ptr)
		{
			if (0 != (nint)m_ptr)
			{
				Module1.DeleteContextEvent(m_ptr, 1u);
			}
			m_ptr = ptr;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleasePointer();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}
	}

	public class ContextEventWrapper : System.IDisposable
	{
		private readonly ContextEventHandle m_oImpl = new ContextEventHandle();

		private unsafe void ReleaseImpl()
		{
			m_oImpl.Reset(null);
		}

		public unsafe Talvato.AcContextEvent* GetImpl()
		{
			return m_oImpl.Get();
		}

		protected unsafe void SetImpl(Talvato.AcContextEvent* pImpl)
		{
			m_oImpl.Reset(pImpl);
		}

		public void ReleaseManagedResources()
		{
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
				}
				finally
				{
					m_oImpl.Dispose();
				}
			}
			else
			{
				ReleaseImpl();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}
	}
}

namespace PellaRel.Presentation
{
	public class EntityNodeListener
	{
		/// <summary>
		/// Does nothing by default; subclasses override it to react, and Document3d holds an
		/// instance through EntityListener.
		/// </summary>
		public virtual void OnAddEntity(EntityNode pNode)
		{
		}
	}
}

namespace PellaRel.Platform.Core
{
	internal partial class DocumentHandle : System.IDisposable
	{
		private unsafe Talvato.AcDocument3d* m_ptr;

		public unsafe DocumentHandle()
		{
			m_ptr = null;
		}

		public unsafe Talvato.AcDocument3d* Get()
		{
			return m_ptr;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleasePointer();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}
	}

	public class DocumentWrapper : System.IDisposable
	{
		/// <summary>
		/// Filled by Document3d's constructor through SetImpl; GetImpl returns this pointer for
		/// each native call Document3d makes.
		/// </summary>
		private readonly DocumentHandle m_oImpl = new DocumentHandle();

		private unsafe void ReleaseImpl()
		{
			m_oImpl.Reset(null);
		}

		public unsafe Talvato.AcDocument3d* GetImpl()
		{
			return m_oImpl.Get();
		}

		protected unsafe void SetImpl(Talvato.AcDocument3d* pImpl)
		{
			m_oImpl.Reset(pImpl);
		}

		public void ReleaseManagedResources()
		{
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
				}
				finally
				{
					m_oImpl.Dispose();
				}
			}
			else
			{
				ReleaseImpl();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}
	}
}

namespace PellaRel.Presentation
{
	public class Document3d : PellaRel.Platform.Core.DocumentWrapper
	{
		private EntityNodeListener m_pListener;

		/// <summary>
		/// Entities are kept in insertion order, and duplicates are not rejected.
		/// </summary>
		private readonly global::System.Collections.Generic.List<EntityNode> m_NodeList;

		private readonly global::System.Collections.Generic.List<TextNode> m_TextList;

		/// <summary>
		/// OnAddEntity calls EntityListener unconditionally, so the document starts with a plain one.
		/// </summary>
		public unsafe Document3d(Talvato.AcDocument3d* pDocument)
		{
			SetImpl(pDocument);
			m_NodeList = new global::System.Collections.Generic.List<EntityNode>();
			m_TextList = new global::System.Collections.Generic.List<TextNode>();
			m_pListener = new EntityNodeListener();
		}

		public EntityNodeListener EntityListener
		{
			get
			{
				return m_pListener;
			}
			set
			{
				m_pListener = value;
			}
		}

		/// <summary>
		/// Returns the document's own list, not a copy. Removing from it skips the engine call
		/// made by RemoveEntityNode.
		/// </summary>
		public global::System.Collections.Generic.List<EntityNode> GetAllEntityNodes()
		{
			return m_NodeList;
		}

		/// <summary>
		/// Linear search that returns the first node whose user id matches. Unlike
		/// FindEntityNodeById, a miss throws KeyNotFoundException: with nodes whose user ids are 5
		/// and 7, a request for 9 throws.
		/// </summary>
		public EntityNode FindEntityNode(int nUserId)
		{
			EntityNode val = null;
			global::System.Collections.Generic.List<EntityNode>.Enumerator enumerator = this.m_NodeList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				val = enumerator.Current;
				if (val.GetUserId() == nUserId)
				{
					return val;
				}
			}
			throw new global::System.Collections.Generic.KeyNotFoundException();
		}

		/// <summary>
		/// Only appends to the managed list, with no native call and no AddRef, unlike AddTextNode;
		/// adding the same node twice stores it twice.
		/// </summary>
		public void AddEntityNode(EntityNode pNode)
		{
			m_NodeList.Add(pNode);
		}

		public unsafe void RemoveEntityNode(EntityNode pNode)
		{
			// The native document gets the node's id before the list changes; List.Remove then
			// drops only the first matching entry and does nothing if the node is absent.
			Module1.SetDocumentMode(GetImpl(), pNode.GetId());
			m_NodeList.Remove(pNode);
		}

		public EntityNode FindEntityNodeById(int nId)
		{
			EntityNode val = null;
			global::System.Collections.Generic.List<EntityNode>.Enumerator enumerator = m_NodeList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				val = enumerator.Current;
				if (val.GetId() == nId)
				{
					return val;
				}
			}
			return null;
		}

		public unsafe void RemoveAllEntityNodes()
		{
			// Empties the list first, then makes one native update, not one native call per node
			// as RemoveEntityNode does.
			m_NodeList.Clear();
			Module1.UpdateDocument(GetImpl());
		}

		public unsafe void AddTextNode(TextNode pNode)
		{
			// The native registration runs first, so if it throws the node is neither counted nor
			// listed; on success the node gains one AddRef.
			Module1.AddTextItem(GetImpl(), pNode.GetImpl());
			pNode.AddRef();
			m_TextList.Add(pNode);
		}

		public TextNode FindTextNode(int nId)
		{
			TextNode val = null;
			global::System.Collections.Generic.List<TextNode>.Enumerator enumerator = m_TextList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				val = enumerator.Current;
				if (val.GetId() == nId)
				{
					return val;
				}
			}
			return null;
		}

		public unsafe void RemoveTextNode(TextNode pNode)
		{
			// Passes the text node's id to the native document, then removes the first matching
			// managed entry.
			Module1.SetDocumentFlag(GetImpl(), pNode.GetId());
			m_TextList.Remove(pNode);
		}

		public unsafe void RemoveAllTextNodes()
		{
			m_TextList.Clear();
			Module1.ClearDocument(GetImpl());
		}

		public global::System.Collections.Generic.List<TextNode> GetAllTextNodes()
		{
			// Returns the live list, not a copy, so edits to it bypass the native calls made in
			// AddTextNode and RemoveTextNode.
			return m_TextList;
		}
	}
}

namespace PellaRel.Platform.Core
{
	internal class EntityNodeHandle : System.IDisposable
	{
		private unsafe Talvato.AcEntityNode* m_ptr;

		private unsafe void ReleasePointer()
		{
			if (0 != (nint)m_ptr)
			{
				// The field is nulled after the delete, so a second release skips it.
				Module1.delete(m_ptr);
				m_ptr = null;
			}
		}

		public unsafe void Reset(Talvato.AcEntityNode* ptr)
		{
			if (0 != (nint)m_ptr)
			{
				Module1.delete(m_ptr);
			}
			m_ptr = ptr;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleasePointer();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}

		public unsafe EntityNodeHandle()
		{
			m_ptr = null;
		}

		public unsafe Talvato.AcEntityNode* Get()
		{
			return m_ptr;
		}
	}

	public class EntityNodeWrapper : System.IDisposable
	{
		/// <summary>
		/// Starts at 0, and only AddRef changes it; nothing here lowers it.
		/// </summary>
		private int m_RefCount;

		private readonly EntityNodeHandle m_oImpl = new EntityNodeHandle();

		private unsafe void ReleaseImpl()
		{
			// The native node is freed on this path only when the count is exactly 1. After one
			// AddRef it is deleted; at 0, or after two AddRefs, it stays.
			if (m_RefCount == 1)
			{
				m_oImpl.Reset(null);
			}
		}

		public void ReleaseManagedResources()
		{
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The disposing path disposes the handle without checking m_RefCount; only the other
			// path consults the count.
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
				}
				finally
				{
					m_oImpl.Dispose();
				}
			}
			else
			{
				ReleaseImpl();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}

		public unsafe Talvato.AcEntityNode* GetImpl()
		{
			return m_oImpl.Get();
		}

		public int AddRef()
		{
			// Increments the count and returns the new value, so the first call on a fresh wrapper
			// returns 1.
			m_RefCount = m_RefCount + 1;
			return m_RefCount;
		}

		protected unsafe void SetImpl(Talvato.AcEntityNode* pImpl)
		{
			m_oImpl.Reset(pImpl);
		}
	}
}

namespace PellaRel.Platform.Core
{
	internal partial class ViewHandle
	{
		private unsafe void ReleasePointer()
		{
			if (0 != (nint)m_ptr)
			{
				Module1.delete(m_ptr);
				m_ptr = null;
			}
		}

		/// <summary>
		/// Deletes the previous view, if any, before adopting the new one. Passing null only
		/// deletes.
		/// </summary>
		public unsafe void Reset(Talvato.AcView3d* ptr)
		{
			if (0 != (nint)m_ptr)
			{
				Module1.delete(m_ptr);
			}
			m_ptr = ptr;
		}
	}

	internal partial class DocumentHandle
	{
		private unsafe void ReleasePointer()
		{
			if (0 != (nint)m_ptr)
			{
				Module1.delete(m_ptr);
				m_ptr = null;
			}
		}

		/// <summary>
		/// Deletes the previous document, if any, before adopting the new one. Passing null only
		/// deletes.
		/// </summary>
		public unsafe void Reset(Talvato.AcDocument3d* ptr)
		{
			if (0 != (nint)m_ptr)
			{
				Module1.delete(m_ptr);
			}
			m_ptr = ptr;
		}
	}
}

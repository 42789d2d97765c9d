namespace PellaRel.Platform.Geometry
{
    public partial class TopoShape
    {
        /// <summary>
        /// Frees the native shape and clears the handle, so a second call does nothing.
        /// </summary>
        unsafe private void Release()
        {
            if (m_pImpl != null)
            {
                global::Module1.delete(m_pImpl);
                m_pImpl = null;
            }
        }
    }
}

/*
 * Holds a raw ATopoShape pointer and routes both explicit disposal and the non-disposing path to
 * Release(). Dispose() takes the disposing branch and then suppresses finalization of this object.
 */
using System;
using Talvato;
using System.Runtime.InteropServices;

namespace PellaRel.Platform.Geometry
{
    public partial class TopoShape : IDisposable
    {
        protected unsafe ATopoShape* m_pImpl;
        public unsafe TopoShape(ATopoShape* pTopo)
        {
            m_pImpl = pTopo;
        }
        public unsafe TopoShape()
        {
            // Leaves the pointer null, so GetPointer returns null until something assigns m_pImpl.
            m_pImpl = null;
        }
        unsafe private void Call_ATopoShape_destructor()
        {
            Release();
        }
        unsafe public ATopoShape* GetPointer()
        {
            return m_pImpl;
        }

        unsafe private void Call_ATopoShape_finalizer()
        {
            Release();
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call Release(); the flag only picks which helper runs.
            if (disposing)
            {
                Call_ATopoShape_destructor();
                return;
            }
            Call_ATopoShape_finalizer();
        }

        #region IDisposable interface
        public void Dispose()
        {
            Dispose(true /* user initiated */);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}

/*
 * Gives managed code ownership of a native axis-aligned box. NativeHandleBase stores the pointer
 * in an AxisAlignedBoxHolder and frees it on Dispose. ABBox takes over a pointer supplied by its
 * caller and reads the box's corners through Module1.GetBoxMinimum and GetBoxMaximum, copying each
 * corner into a new managed Vector3.
 */
using System;
using System.Security;


namespace PellaRel.Platform.Core
{
    public class NativeHandleBase : IDisposable
    {
        private readonly AxisAlignedBoxHolder m_oImpl = new AxisAlignedBoxHolder();
        private unsafe void ReleaseNative()
        {
            this.m_oImpl.Reset(null);
        }

        public unsafe global::AMath.AxisAlignedBox* GetImpl()
        {
            return this.m_oImpl.Get();
        }

        protected unsafe void SetImpl(global::AMath.AxisAlignedBox* pImpl)
        {
            this.m_oImpl.Reset(pImpl);
        }

        public void ReleaseManaged()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseManaged();
                }
                finally
                {
                    this.m_oImpl.Dispose();
                }
            }
            else
            {
                this.ReleaseNative();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
    }
    public class ABBox : NativeHandleBase
    {
        /// <summary>
        /// The box passed in becomes owned by this object and is freed through Module1.FreeBox on
        /// Dispose, so the caller must not free it as well.
        /// </summary>
        public unsafe ABBox(global::AMath.AxisAlignedBox* pBox)
        {
            this.SetImpl(pBox);
        }

        public unsafe Vector3 GetMinimum()
        {
            global::AMath.Vector3* corner = global::Module1.GetBoxMinimum(this.GetImpl());
            // The corner is read as three doubles at byte offsets 0, 8 and 16, taken as x, y and
            // z.
            return new Vector3(*(double*)corner, *(double*)((byte*)corner+8), *(double*)((byte*)corner+16));
        }

        public unsafe Vector3 GetMaximum()
        {
            global::AMath.Vector3* corner = global::Module1.GetBoxMaximum(this.GetImpl());
            return new Vector3(*(double*)corner, *(double*)((byte*)corner+8), *(double*)((byte*)corner+16));
        }
    }
}

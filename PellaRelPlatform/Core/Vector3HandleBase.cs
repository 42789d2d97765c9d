/*
 * Wraps a native vector of three doubles. Vector3HandleBase owns the pointer through a
 * Vector3Holder, which frees it with Module1.delete on Dispose or when SetImpl swaps it. Vector3
 * reads and writes X, Y and Z directly through the pointer at byte offsets 0, 8 and 16, the same
 * layout ABBox uses to read its corners.
 */
using System;
using System.Security;


namespace PellaRel.Platform.Core
{
    public class Vector3HandleBase : IDisposable
    {
        private readonly Vector3Holder m_oImpl = new Vector3Holder();
        private unsafe void ReleaseNative()
        {
            this.m_oImpl.Reset(null);
        }
        public unsafe global::AMath.Vector3* GetImpl()
        {
            return this.m_oImpl.Get();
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
                    // The finally keeps the native vector freed even if ReleaseManaged throws.
                    this.ReleaseManaged();
                }
                finally
                {
                    this.m_oImpl.Dispose();
                }
            }
            else
            {
                // Without disposing, only the native vector is released, through Reset(null).
                this.ReleaseNative();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }

        protected unsafe void SetImpl(global::AMath.Vector3* pImpl)
        {
            this.m_oImpl.Reset(pImpl);
        }
    }

    public partial class Vector3 : Vector3HandleBase
    {
        /// <summary>
        /// Factory form of new Vector3(x, y, z).
        /// </summary>
        public static Vector3 Create(double x, double y, double z)
        {
            return new Vector3(x, y, z);
        }

        public unsafe double X
        {
            get
            {
                return *(double*)this.GetImpl();
            }
            set
            {
                *(double*)this.GetImpl() = value;
            }
        }

        public unsafe double Y
        {
            get
            {
                return *(double*)((byte*)this.GetImpl()+8);
            }
            set
            {
                *(double*)((byte*)this.GetImpl()+8) = value;
            }
        }

        /// <summary>
        /// Every accessor dereferences GetImpl directly, so none may be used once Dispose has set
        /// the pointer to null.
        /// </summary>
        public unsafe double Z
        {
            get
            {
                return *(double*)((byte*)this.GetImpl()+16);
            }
            set
            {
                *(double*)((byte*)this.GetImpl()+16) = value;
            }
        }
    }
}

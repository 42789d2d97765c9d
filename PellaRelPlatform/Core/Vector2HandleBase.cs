/*
 * Wraps a native vector of two doubles. Vector2HandleBase keeps the pointer in a Vector2Holder,
 * which frees it with Module1.delete on Dispose or when SetImpl replaces it. Vector2 reads and
 * writes X and Y straight through that pointer, so the values live only in native memory.
 */
using System;
using System.Security;


namespace PellaRel.Platform.Core
{
    public class Vector2HandleBase : IDisposable
    {
        private readonly Vector2Holder m_oImpl = new Vector2Holder();
        private unsafe void ReleaseNative()
        {
            this.m_oImpl.Reset(null);
        }
        public unsafe global::AMath.Vector2* GetImpl()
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
                this.ReleaseNative();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }

        protected unsafe void SetImpl(global::AMath.Vector2* pImpl)
        {
            this.m_oImpl.Reset(pImpl);
        }
    }

    public partial class Vector2 : Vector2HandleBase
    {
        /// <summary>
        /// Factory form of new Vector2(x, y).
        /// </summary>
        public static Vector2 Create(double x, double y)
        {
            return new Vector2(x, y);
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

        /// <summary>
        /// Y is the second double, 8 bytes after X. After Dispose, GetImpl returns null, so neither
        /// property may be used then.
        /// </summary>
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
    }
}

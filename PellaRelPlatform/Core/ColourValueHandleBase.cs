/*
 * Wraps a natively allocated colour of four 32-bit floats behind double-valued properties.
 * ColourValueHandleBase keeps the pointer in a ColourValueHolder, which frees it through
 * Module1.delete on Reset or Dispose. ColorValue allocates the block with Module1.@new, hands it
 * to SetImpl, then writes the four channels. The properties read and write straight through the
 * pointer, so they must not be used after Dispose, when GetImpl returns null.
 */
using System;
using System.Security;


namespace PellaRel.Platform.Core
{
    public class ColourValueHandleBase : IDisposable
    {
        private readonly ColourValueHolder m_oImpl = new ColourValueHolder();
        private unsafe void ReleaseNative()
        {
            this.m_oImpl.Reset(null);
        }

        public unsafe global::AMath.ColourValue* GetImpl()
        {
            return this.m_oImpl.Get();
        }

        protected unsafe void SetImpl(global::AMath.ColourValue* pImpl)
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
                // The finally makes sure the native colour is freed even if ReleaseManaged throws.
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
                // Without disposing, only the native block is released, via Reset(null).
                this.ReleaseNative();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
    }

    public class ColorValue : ColourValueHandleBase
    {
        public unsafe ColorValue(double r, double g, double b, double a)
        {
            // The block is sized from sizeof(ColourValue), and ownership passes to the holder, so
            // the caller never frees it.
            this.SetImpl((global::AMath.ColourValue*)global::Module1.@new((uint)sizeof(global::AMath.ColourValue)));
            this.R = r;
            this.G = g;
            this.B = b;
            this.A = a;
        }

        /// <summary>
        /// Channels are floats at byte offsets 0, 4, 8 and 12. Setting one narrows the double, so
        /// 0.1 reads back as about 0.100000001.
        /// </summary>
        public unsafe double R
        {
            get
            {
                return *(Single*)this.GetImpl();
            }
            set
            {
                *(Single*)this.GetImpl() = (Single)value;
            }
        }

        public unsafe double G
        {
            get
            {
                return *(Single*)((byte*)this.GetImpl()+4);
            }
            set
            {
                *(Single*)((byte*)this.GetImpl()+4) = (Single)value;
            }
        }

        public unsafe double B
        {
            get
            {
                return *(Single*)((byte*)this.GetImpl()+8);
            }
            set
            {
                *(Single*)((byte*)this.GetImpl()+8) = (Single)value;
            }
        }

        public unsafe double A
        {
            get
            {
                return *(Single*)((byte*)this.GetImpl()+12);
            }
            set
            {
                *(Single*)((byte*)this.GetImpl()+12) = (Single)value;
            }
        }
    }
}

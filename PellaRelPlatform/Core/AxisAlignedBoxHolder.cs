/*
 * Owns at most one native axis-aligned box pointer. Reset frees any current box through
 * Module1.FreeBox before taking a new one. Get hands out the raw pointer without giving up
 * ownership. Dispose frees the box and nulls the field, so later Get calls return null.
 */
using System;
using System.Security;


namespace PellaRel.Platform.Core
{
    internal class AxisAlignedBoxHolder : IDisposable
    {
        private unsafe global::AMath.AxisAlignedBox* m_ptr;
        public unsafe AxisAlignedBoxHolder()
        {
            this.m_ptr = null;
        }
        private unsafe void ReleasePointer()
        {
            if (this.m_ptr != null)
            {
                global::Module1.FreeBox(this.m_ptr, 1u);
                // Nulling the field makes a second Dispose a no-op instead of a second FreeBox.
                this.m_ptr = null;
            }
        }

        public unsafe global::AMath.AxisAlignedBox* Get()
        {
            return this.m_ptr;
        }

        public unsafe void Reset(global::AMath.AxisAlignedBox* ptr)
        {
            if (this.m_ptr != null)
            {
                global::Module1.FreeBox(this.m_ptr, 1u);
            }
            this.m_ptr = ptr;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ReleasePointer();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
    }
}

/*
 * Owns at most one native two-double vector. Reset deletes the held vector with Module1.delete
 * before storing the new one, Get lends the pointer without handing over ownership, and Dispose
 * deletes it and nulls the field.
 */
using System;
using System.Security;


namespace PellaRel.Platform.Core
{
    internal class Vector2Holder : IDisposable
    {
        private unsafe global::AMath.Vector2* m_ptr;
        private unsafe void ReleasePointer()
        {
            if (this.m_ptr != null)
            {
                global::Module1.delete(this.m_ptr);
                // Nulling here makes a repeated Dispose skip the delete.
                this.m_ptr = null;
            }
        }

        public unsafe global::AMath.Vector2* Get()
        {
            return this.m_ptr;
        }

        public unsafe void Reset(global::AMath.Vector2* ptr)
        {
            if (this.m_ptr != null)
            {
                global::Module1.delete(this.m_ptr);
            }
            // Reset(null) empties the holder after freeing.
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

        public unsafe Vector2Holder()
        {
            this.m_ptr = null;
        }
    }
}

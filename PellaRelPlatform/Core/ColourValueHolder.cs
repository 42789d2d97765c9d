/*
 * Owns at most one native colour pointer. Reset frees the current colour with Module1.delete
 * before storing the new one, Get lends the pointer without transferring ownership, and Dispose
 * frees it and clears the field.
 */
using System;
using System.Security;


namespace PellaRel.Platform.Core
{
    internal class ColourValueHolder : IDisposable
    {
        private unsafe global::AMath.ColourValue* m_ptr;
        public unsafe ColourValueHolder()
        {
            this.m_ptr = null;
        }
        private unsafe void ReleasePointer()
        {
            if (this.m_ptr != null)
            {
                global::Module1.delete(this.m_ptr);
                // Clearing the field keeps a repeated Dispose from deleting the same colour twice.
                this.m_ptr = null;
            }
        }

        public unsafe global::AMath.ColourValue* Get()
        {
            return this.m_ptr;
        }

        public unsafe void Reset(global::AMath.ColourValue* ptr)
        {
            if (this.m_ptr != null)
            {
                global::Module1.delete(this.m_ptr);
            }
            // Reset(null) therefore just frees and empties the holder.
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

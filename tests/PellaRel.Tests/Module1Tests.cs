using Xunit;

namespace PellaRel.Tests
{
    /// <summary>
    /// Module1's C++ container code, on the native words it writes. Its 4-byte links can't hold a
    /// map's nodes in this 64-bit process, so only the parts that need no links are run here.
    /// </summary>
    public unsafe class Module1Tests
    {
        [Fact]
        public void ReserveDequeStorage_AcceptsANonzeroCapacity()
        {
            byte* deque = stackalloc byte[24];
            Assert.True(Module1.ReserveDequeStorage((Std.DequeContainer*)deque, 2));
        }

        [Fact]
        public void AssignTrackable_KeepsTheTargetsCount()
        {
            long target = 1L << 32, source = 0;
            Module1.AssignTrackable((boost.signals2.trackable*)&target, (boost.signals2.trackable*)&source);
            Assert.Equal(1L << 32, target);
        }
    }
}

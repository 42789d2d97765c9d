/*
 * Tests the managed wrappers Vector3, Vector2, ColorValue, ABBox and TopoShape over engine
 * structs. Each test builds a wrapper, reads its values, writes through a property and checks the
 * same struct through GetImpl or GetPointer. Dispose must set that pointer to null, and a second
 * Dispose must do nothing.
 */
using PellaRel.Platform.Core;
using PellaRel.Platform.Geometry;
using Talvato;
using Xunit;

namespace PellaRel.Tests
{
    public unsafe class PlatformTests
    {
        [Fact]
        public void Vector3_ReadsAndWritesTheNativeVectorInPlace()
        {
            Vector3 v = Vector3.Create(1.5, -2, 3);
            Assert.Equal((1.5, -2.0, 3.0), (v.X, v.Y, v.Z));
            // The new Z must show up in the struct GetImpl returns, so the property writes the
            // engine vector in place, not a copy.
            v.Z = 7;
            Assert.Equal(7, v.GetImpl()->Z);
            v.Dispose();
            // A null pointer after Dispose is what lets a second Dispose skip the free, as
            // SecondDispose_DoesNothing checks.
            Assert.True(v.GetImpl() == null);
        }

        [Fact]
        public void Vector2_ReadsAndWritesTheNativeVectorInPlace()
        {
            using Vector2 v = Vector2.Create(4, -5.25);
            Assert.Equal((4.0, -5.25), (v.X, v.Y));
            v.Y = 9;
            Assert.Equal(9, v.GetImpl()->Y);
        }

        [Fact]
        public void ColorValue_StoresFourFloats()
        {
            using ColorValue c = new ColorValue(0.25, 0.5, 0.75, 1);
            // Each input is an exact binary fraction, so narrowing to float loses nothing and the
            // doubles compare equal.
            Assert.Equal((0.25, 0.5, 0.75, 1.0), (c.R, c.G, c.B, c.A));
            Assert.Equal(0.75f, c.GetImpl()->B);
        }

        [Fact]
        public void ColorValue_NarrowsToFloat()
        {
            using ColorValue c = new ColorValue(0.1, 0, 0, 0);
            // 0.1 has no exact float, so R gives back the widened float, about 0.10000000149,
            // which is not the double 0.1.
            Assert.Equal((double)0.1f, c.R);
            Assert.NotEqual(0.1, c.R);
        }

        [Fact]
        public void ABBox_ReturnsTheEngineBoxCornersUnswapped()
        {
            using ABBox box = new ABBox(Host.CreateBox(new AMath.Vector3 { X = -1, Y = -2, Z = -3 }, new AMath.Vector3 { X = 4, Y = 5, Z = 6 }));
            using Vector3 min = box.GetMinimum();
            using Vector3 max = box.GetMaximum();
            // The corners go in as minimum then maximum, and GetMinimum and GetMaximum must return
            // them in that order.
            Assert.Equal((-1.0, -2.0, -3.0), (min.X, min.Y, min.Z));
            Assert.Equal((4.0, 5.0, 6.0), (max.X, max.Y, max.Z));
        }

        [Fact]
        public void MakeLine_HoldsBothPointsAndIsReleasedOnDispose()
        {
            using Vector3 start = new Vector3(0, 1, 2);
            using Vector3 end = new Vector3(3, 4, 5);
            TopoShape line = TopoTools.MakeLine(start, end);
            ATopoShape* shape = line.GetPointer();
            // MakeLine copies both points into the shape's Start and End fields.
            Assert.Equal((0.0, 1.0, 2.0), (shape->Start.X, shape->Start.Y, shape->Start.Z));
            Assert.Equal((3.0, 4.0, 5.0), (shape->End.X, shape->End.Y, shape->End.Z));
            line.Dispose();
            Assert.True(line.GetPointer() == null);
        }

        /// <summary>A second free of the same native memory would abort the test run.</summary>
        [Fact]
        public void SecondDispose_DoesNothing()
        {
            using Vector3 a = new Vector3(0, 0, 0);
            using Vector3 b = new Vector3(1, 1, 1);
            // One wrapper of each kind; a and b only feed MakeLine, and their using statements
            // dispose them.
            var wrappers = new System.IDisposable[]
            {
                Vector3.Create(1, 2, 3), Vector2.Create(1, 2), new ColorValue(1, 1, 1, 1),
                new ABBox(Host.CreateBox(default, default)), TopoTools.MakeLine(a, b),
            };
            foreach (System.IDisposable wrapper in wrappers)
            {
                wrapper.Dispose();
                // The second call must find the pointer already null and return.
                wrapper.Dispose();
            }
            // The box is cast back to check that its pointer stayed null through both calls.
            Assert.True(((ABBox)wrappers[3]).GetImpl() == null);
        }
    }
}

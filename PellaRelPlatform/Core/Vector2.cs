/*
 * Builds a two-component vector by allocating zeroed native storage, adopting it, then setting
 * both components.
 */
namespace PellaRel.Platform.Core
{
    public partial class Vector2
    {
        public unsafe Vector2(double x, double y)
        {
            this.SetImpl((global::AMath.Vector2*)global::Module1.@new((uint)sizeof(global::AMath.Vector2)));
            this.X = x;
            this.Y = y;
        }
    }
}

/*
 * Builds a three-component vector by allocating zeroed native storage, adopting it through
 * SetImpl, then setting each component.
 */
namespace PellaRel.Platform.Core
{
    public partial class Vector3
    {
        public unsafe Vector3(double x, double y, double z)
        {
            this.SetImpl((global::AMath.Vector3*)global::Module1.@new((uint)sizeof(global::AMath.Vector3)));
            this.X = x;
            this.Y = y;
            this.Z = z;
        }
    }
}

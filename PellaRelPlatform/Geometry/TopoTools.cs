/*
 * Builds a line shape by passing two vectors' native pointers to Module1.CreateTopoShape and
 * wrapping the result in a TopoShape.
 */
using System.Security;

using PellaRel.Platform.Core;

namespace PellaRel.Platform.Geometry
{
    public class TopoTools
    {
        public TopoTools()
        {
        }

        public static unsafe TopoShape MakeLine(Vector3 startPt, Vector3 endPt) {return new TopoShape(global::Module1.CreateTopoShape(startPt.GetImpl(), endPt.GetImpl()));}
    }
    
}

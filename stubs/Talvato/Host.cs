// Stand-in for the host program's side of the Talvato engine: not the real engine. The example and
// the tests use it to play the engine: make its objects, add entities to a document, release the
// listeners and read what a document holds.
using System;

namespace Talvato
{
    public static unsafe class Host
    {
        public static AcDocument3d* CreateDocument() => (AcDocument3d*)NativeModule.@new((uint)sizeof(AcDocument3d));

        public static AcView3d* CreateView() => (AcView3d*)NativeModule.@new((uint)sizeof(AcView3d));

        /// <summary>
        /// A node with the given values. Its name is kept right behind it in the same block, so
        /// one delete frees both.
        /// </summary>
        public static AcEntityNode* CreateEntityNode(int id, int userId, string name, AMath.ColourValue faceColour,
            AMath.ColourValue edgeColour, double edgeWidth, AMath.Vector3 scale, AMath.Vector3 rotation)
        {
            AcEntityNode* node = (AcEntityNode*)NativeModule.@new((uint)(sizeof(AcEntityNode) + (name.Length + 1) * sizeof(char)));
            node->Id = id;
            node->UserId = userId;
            node->Name.Chars = (char*)(node + 1);
            name.AsSpan().CopyTo(new Span<char>(node->Name.Chars, name.Length));
            node->Style = new ARenderStyle { Colour = faceColour, Background = edgeColour, Width = edgeWidth };
            node->Scale = scale;
            node->Rotation = rotation;
            return node;
        }

        public static AMath.AxisAlignedBox* CreateBox(AMath.Vector3 minimum, AMath.Vector3 maximum)
        {
            AMath.AxisAlignedBox* box = (AMath.AxisAlignedBox*)NativeModule.@new((uint)sizeof(AMath.AxisAlignedBox));
            box->Minimum = minimum;
            box->Maximum = maximum;
            return box;
        }

        /// <summary>The engine adds the entity to the document and tells every registered listener.</summary>
        public static void AddEntity(AcDocument3d* doc, AcEntityNode* node)
        {
            NativeModule.Add(&doc->Entities, node->Id);
            foreach (nint listener in NativeModule.s_listeners.ToArray())
            {
                ADocumentListener* entries = (ADocumentListener*)listener;
                entries->OnAddEntity(entries, doc, node);
            }
        }

        /// <summary>The engine releases every registered listener through its release entry.</summary>
        public static void ReleaseListeners()
        {
            foreach (nint listener in NativeModule.s_listeners.ToArray())
            {
                ADocumentListener* entries = (ADocumentListener*)listener;
                entries->Release(entries);
            }
        }

        public static int[] GetEntityIds(AcDocument3d* doc) => new Span<int>(doc->Entities.Items, doc->Entities.Count).ToArray();

        public static int[] GetTextIds(AcDocument3d* doc) => new Span<int>(doc->Texts.Items, doc->Texts.Count).ToArray();
    }
}

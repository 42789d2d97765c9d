// Stand-in for the native Talvato engine and the C++ runtime's operator new and delete: not the real
// engine, a plain replacement that does the work on native memory so the parts' code can run. Each
// part's Module1 derives from this class, as the module class of the native code once held them.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Talvato
{
    public unsafe partial class NativeModule
    {
        /// <summary>The listeners registered with the engine.</summary>
        internal static readonly List<nint> s_listeners = new List<nint>();

        private static AdEntityFactory* s_factory;
        private static AScriptContentManager* s_contentManager;
        private static AScriptEngineManager* s_engineManager;

        public static void* @new(uint size) => NativeMemory.AllocZeroed(size);

        public static void* @new(uint size, void* where) => where;

        public static void delete(void* p) => NativeMemory.Free(p);

        /// <summary>Frees the box when bit 0 of flags is set; returns the pointer either way.</summary>
        public static void* FreeBox(AMath.AxisAlignedBox* box, uint flags) => DeleteWhenFlagged(box, flags);

        public static void* DeleteContextEvent(AcContextEvent* ev, uint flags) => DeleteWhenFlagged(ev, flags);

        private static void* DeleteWhenFlagged(void* p, uint flags)
        {
            if ((flags & 1u) != 0u)
            {
                delete(p);
            }
            return p;
        }

        public static AMath.Vector3* GetBoxMinimum(AMath.AxisAlignedBox* box) => &box->Minimum;

        public static AMath.Vector3* GetBoxMaximum(AMath.AxisAlignedBox* box) => &box->Maximum;

        /// <summary>A new line holding copies of both points.</summary>
        public static ATopoShape* CreateTopoShape(AMath.Vector3* start, AMath.Vector3* end)
        {
            ATopoShape* shape = (ATopoShape*)@new((uint)sizeof(ATopoShape));
            shape->Start = *start;
            shape->End = *end;
            return shape;
        }

        // Entity nodes: AItemStatus and ARenderItem are bases of AcEntityNode at offset 0.
        public static int GetItemStatus(AItemStatus* item) => ((AcEntityNode*)item)->Id;

        public static int GetNodeFlag(AcEntityNode* node) => node->UserId;

        public static void SetNodeFlag(AcEntityNode* node, int flag) => node->UserId = flag;

        public static Std.WideString* GetNodeName(AcEntityNode* node) => &node->Name;

        public static ARenderStyle* GetItemStyle(ARenderItem* item) => &((AcEntityNode*)item)->Style;

        public static AMath.ColourValue* GetStyleColour(ARenderStyle* style) => &style->Colour;

        public static AMath.ColourValue* GetStyleBackground(ARenderStyle* style) => &style->Background;

        public static double GetStyleWidth(ARenderStyle* style) => style->Width;

        public static AMath.Vector3* GetItemPosition(ARenderItem* item) => &((AcEntityNode*)item)->Scale;

        public static AMath.Vector3* GetItemRotation(ARenderItem* item) => &((AcEntityNode*)item)->Rotation;

        // Documents: the wrappers' names for the engine's calls that remove entities and add or
        // remove text nodes.
        public static void SetDocumentMode(AcDocument3d* doc, int id) => Remove(&doc->Entities, id);

        public static void UpdateDocument(AcDocument3d* doc) => doc->Entities.Count = 0;

        public static void AddTextItem(AcDocument3d* doc, AcEntityNode* node) => Add(&doc->Texts, node->Id);

        public static void SetDocumentFlag(AcDocument3d* doc, int id) => Remove(&doc->Texts, id);

        public static void ClearDocument(AcDocument3d* doc) => doc->Texts.Count = 0;

        internal static void Add(IdList* list, int id)
        {
            if (list->Count == list->Capacity)
            {
                list->Capacity = list->Capacity * 2 + 4;
                list->Items = (int*)NativeMemory.Realloc(list->Items, (nuint)(list->Capacity * sizeof(int)));
            }
            list->Items[list->Count++] = id;
        }

        /// <summary>Removes the first entry with this id, if any.</summary>
        internal static void Remove(IdList* list, int id)
        {
            for (int i = 0; i < list->Count; i++)
            {
                if (list->Items[i] == id)
                {
                    list->Count--;
                    System.Buffer.MemoryCopy(list->Items + i + 1, list->Items + i, (list->Count - i) * sizeof(int), (list->Count - i) * sizeof(int));
                    return;
                }
            }
        }

        public static void AddListener(AcDocumentListener3d* listener) => s_listeners.Add((nint)listener);

        public static void RemoveListener(AcDocumentListener3d* listener) => s_listeners.Remove((nint)listener);

        // The engine's one instance of each.
        public static AdEntityFactory* CreateEntityFactory() =>
            s_factory != null ? s_factory : s_factory = (AdEntityFactory*)@new(1);

        public static AScriptContentManager* GetScriptContentManager() =>
            s_contentManager != null ? s_contentManager : s_contentManager = (AScriptContentManager*)@new(1);

        public static AScriptEngineManager* GetScriptEngineManager() =>
            s_engineManager != null ? s_engineManager : s_engineManager = (AScriptEngineManager*)@new(1);
    }
}

// Stand-in for the native types of the Talvato engine and of the C++ runtime the parts were
// compiled against (the standard containers and strings, boost). Not the real engine: each type is
// a plain unmanaged struct, empty unless the stand-in's own functions read its fields.
namespace AMath
{
    public struct Vector2 { public double X, Y; }
    public struct Vector3 { public double X, Y, Z; }
    public struct ColourValue { public float R, G, B, A; }
    public struct AxisAlignedBox { public Vector3 Minimum, Maximum; }
}

namespace Talvato
{
    /// <summary>The engine's listener entries; its first field, so an AcDocumentListener3d* reads as one.</summary>
    public unsafe struct ADocumentListener
    {
        public delegate*<ADocumentListener*, AcDocument3d*, AcEntityNode*, void> OnAddEntity;
        public delegate*<ADocumentListener*, void> Release;
    }
    public struct AcDocumentListener3d { public ADocumentListener Base; }

    public struct ARenderStyle { public AMath.ColourValue Colour, Background; public double Width; }
    /// <summary>Native bases of AcEntityNode, both at offset 0.</summary>
    public struct AItemStatus { }
    public struct ARenderItem { }
    public struct AcEntityNode
    {
        public int Id, UserId;
        public Std.WideString Name;
        public ARenderStyle Style;
        public AMath.Vector3 Scale, Rotation;
    }

    /// <summary>A growable array of ids in native memory.</summary>
    public unsafe struct IdList { public int* Items; public int Count, Capacity; }
    /// <summary>The ids of the entities and text nodes the engine's document holds.</summary>
    public struct AcDocument3d { public IdList Entities, Texts; }
    public struct AcView3d { }
    public struct ATopoShape { public AMath.Vector3 Start, End; }
    public struct AcContextEvent { }
    public struct AdEntityFactory { }
    public struct AScriptContentManager { }
    public struct AScriptEngineManager { }
    public struct AdParameterItem { }
    public struct AdDoubleValue { }
    public struct AdIntValue { }
    public struct AdStringValue { }
    public struct AdValue
    {
        public enum AdValueType { Double, Integer, String }
    }
}

public struct type_info { }

namespace Std
{
    /// <summary>A wide string: null-terminated characters from @new, or null when empty.</summary>
    public unsafe struct WideString { public char* Chars; }
    public struct ContainerBase { }
    public struct ContainerHolder { }
    public struct DequeAllocator { }
    public struct DequeContainer { }
    public struct GenericAllocator { }
    /// <summary>A stream over a native buffer: values are read or written at Position, which then advances.</summary>
    public unsafe struct InputArchive { public byte* Data; public int Position; }
    public unsafe struct OutputArchive { public byte* Data; public int Position; }
    public struct IteratorBase { }
    public struct IteratorHolder { }
    public struct KeyComparer { }
    public struct ListAllocBase { }
    public struct ListAllocator { }
    public struct ListContainer
    {
        public struct ListIterator { }
        public struct ConstListIterator { }
    }
    public struct ListNodeAllocator { }
    public struct ListNodeBase { public struct _Node { } }
    public struct ListNodePtrAllocator { }
    public struct ListOwner { }
    public struct ListValueBase { }
    public struct MapContainer
    {
        public struct iterator { }
        public struct const_iterator { }
    }
    public struct MapNodeAllocator { }
    public struct MapNodeHolderAlloc { }
    public struct MapNodeHolderBase { }
    public struct MapNodePtrAllocator { }
    public struct MapOwner { }
    public struct MapTreeAllocBase { }
    public struct MapTreeAllocCore { }
    public struct MapTreeBase { }
    public struct MapTreeNodeBase { }
    public struct MapTreeValue { public struct _Node { } }
    public struct MapValue { }
    public struct NativeHandleC { }
    public struct NativeHandleE { }
    public struct ParameterItemHolder { }
    public struct Vector3Iterator { }
    public struct VectorAllocator { }
    public struct VectorContainer { }
    /// <summary>As the parts' code lays it out: the container word, then the element pointer at offset 4.</summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 12)]
    public unsafe struct VectorIterator { [System.Runtime.InteropServices.FieldOffset(4)] public boost.SharedPtrBlock* Ptr; }
    public struct VectorOwner { }
    public struct VectorStorage { }
    public struct _Aux_cont { }
    public struct _Container_base_aux { }
    public struct _Iterator_base_aux { }
    public struct _Different_checked_iterator_base_type_tag { }
    public struct _Nonscalar_ptr_iterator_tag { }
}

namespace Std.tr1
{
    public struct SharedFunctorBase { }
    public struct SharedFunctorHolder { }
}

namespace boost
{
    public struct SharedHandle { }
    public struct SharedPtrBlock { }
    public struct WeakHandle { }
    public struct WeakPtrBlock { }
    public struct bad_weak_ptr { }
    public struct TagA { }
    public struct TagB { }
    public struct TagC { }
    public struct TagD { }
    public struct TagE { }
    public struct TagF { }
    public struct TagG { }
    public struct TagH { }
    public struct TagI { }
}

namespace boost.detail
{
    public struct SpCountedHolder { }
    public struct shared_count { }
    public struct weak_count { }
    public struct sp_any_pointer { }
    public struct sp_counted_base { }
}

namespace boost.exception_detail { public struct ExceptionDetailHandle { } }
namespace boost.multi_index.detail { public struct scope_guard_impl_base { } }

namespace boost.signals2
{
    public struct connection { }
    public struct expired_slot { }
    public struct trackable { }
}

// Stand-in for the C++ runtime the parts were compiled against (the standard containers, strings
// and streams, boost's counted pointers): not the real library. Only the container code of
// Module1.Containers.cs calls these; each has the plain body that its callers imply, on the layout
// that code uses: an iterator's first word holds its container and its element pointer sits at
// offset 4.
using System;

namespace Talvato
{
    public unsafe partial class NativeModule
    {
        public static void _invalid_parameter_noinfo() => throw new ArgumentException("invalid parameter");

        public static void ThrowVectorLength() => throw new ArgumentOutOfRangeException(null, "vector<T> too long");

        public static void ThrowDequeLength() => throw new ArgumentOutOfRangeException(null, "deque<T> too long");

        // Iterators.
        public static void InitIteratorBaseAux(Std._Iterator_base_aux* p) => *(void**)p = null;

        public static void AdoptContainer(Std._Iterator_base_aux* p, Std._Container_base_aux* container) =>
            *(Std._Container_base_aux**)p = container;

        public static Std._Container_base_aux* GetIteratorContainer(Std._Iterator_base_aux* p) => *(Std._Container_base_aux**)p;

        public static bool IsIteratorValid(Std._Iterator_base_aux* p) => GetIteratorContainer(p) != null;

        public static bool IsSameContainer(Std._Iterator_base_aux* p, Std._Iterator_base_aux* r) =>
            GetIteratorContainer(p) == GetIteratorContainer(r);

        public static void InitIteratorAt(Std.MapContainer.const_iterator* p, Std.MapTreeValue._Node* node, Std.MapContainer* map) =>
            SetIterator((Std._Iterator_base_aux*)p, node, (Std._Container_base_aux*)map);

        public static void InitVectorPointer(Std.Vector3Iterator* p, AMath.Vector3* at, Std._Container_base_aux* container) =>
            SetIterator((Std._Iterator_base_aux*)p, at, container);

        private static void SetIterator(Std._Iterator_base_aux* p, void* at, Std._Container_base_aux* container)
        {
            InitIteratorBaseAux(p);
            AdoptContainer(p, container);
            *(void**)((nint)p + 4) = at;
        }

        // Storage: list nodes of 12 bytes, map nodes of 46, counted pointers of 8, vectors of 24.
        public static Std.ListNodeBase._Node* AllocateListNodeArray(uint count, Std.ListNodeBase._Node* hint) =>
            (Std.ListNodeBase._Node*)@new(count * 12u);

        public static Std.MapTreeValue._Node* AllocateMapHeadNode(Std.MapContainer* map) => (Std.MapTreeValue._Node*)@new(46u);

        public static boost.SharedPtrBlock* AllocateSharedPtrArray(uint count, boost.SharedPtrBlock* hint) =>
            (boost.SharedPtrBlock*)@new(count * 8u);

        public static AMath.Vector3* AllocateVectorBuffer(Std.DequeAllocator* allocator, uint count) =>
            (AMath.Vector3*)@new(count * 24u);

        public static void FreeVectorBuffer(Std.DequeAllocator* allocator, AMath.Vector3* p, uint count) => delete(p);

        public static void UninitializedFillVectors(AMath.Vector3* p, uint count, AMath.Vector3* value, Std.DequeAllocator* allocator)
        {
            for (uint i = 0; i < count; i++)
            {
                p[i] = *value;
            }
        }

        /// <summary>Copies the elements from first up to last to dest; returns the end of the copy.</summary>
        public static boost.SharedPtrBlock* UninitializedCopyRange(Std.VectorIterator first, Std.VectorIterator last,
            boost.SharedPtrBlock* dest, Std.VectorAllocator* allocator)
        {
            for (boost.SharedPtrBlock* p = first.Ptr; p != last.Ptr; p = (boost.SharedPtrBlock*)((nint)p + 8))
            {
                ConstructSharedPtrBlock(dest, p);
                dest = (boost.SharedPtrBlock*)((nint)dest + 8);
            }
            return dest;
        }

        /// <summary>The map's header node is at offset 24; the root is its parent link, at node offset 8.</summary>
        public static Std.MapTreeValue._Node** RootLinkSlot(Std.MapContainer* map) =>
            (Std.MapTreeValue._Node**)((nint)(*(Std.MapTreeValue._Node**)((nint)map + 24)) + 8);

        /// <summary>The header's right link, at node offset 4.</summary>
        public static Std.MapTreeValue._Node** RightmostLinkSlot(Std.MapContainer* map) =>
            (Std.MapTreeValue._Node**)((nint)(*(Std.MapTreeValue._Node**)((nint)map + 24)) + 4);

        // Counted pointers: a pointer word, then a count word at offset 4.
        public static void ConstructSharedPtrBlock(boost.SharedPtrBlock* p, boost.SharedPtrBlock* value) => *(long*)p = *(long*)value;

        public static void CopyPointerBlock(Std.tr1.SharedFunctorBase* p, Std.tr1.SharedFunctorBase* other) => *(long*)p = *(long*)other;

        public static void CopySharedCount(boost.detail.shared_count* p, boost.detail.shared_count* r) => *(int*)p = *(int*)r;

        public static void CopyWeakCount(boost.detail.weak_count* p, boost.detail.weak_count* r) => *(int*)p = *(int*)r;

        public static void ReleaseWeakCountCore(boost.detail.weak_count* p) => *(int*)p = 0;

        public static void ReleaseSharedCount(boost.SharedPtrBlock* p) => *(int*)((nint)p + 4) = 0;

        // Destructors of bases that hold nothing in the stand-in, and exception details that are not counted.
        public static void ReleaseBadWeakPtr(boost.bad_weak_ptr* p) { }

        public static void AddExceptionDetailRef(boost.exception_detail.ExceptionDetailHandle* p) { }

        public static void ReleaseExceptionDetail(boost.exception_detail.ExceptionDetailHandle* p) { }

        public static void DestroySpCountedBase(boost.detail.sp_counted_base* p) { }

        public static void DestroyVectorStorage(Std.VectorStorage* p) { }

        public static void DestroyMapContainer(Std.MapContainer* p) { }

        public static void ReleaseListAllocBase(Std.ListAllocBase* p) { }

        public static void ReleaseTreeAllocCore(Std.MapTreeAllocCore* p) { }

        public static void ReleaseNodeHolderAlloc(Std.MapNodeHolderAlloc* p) { }

        public static void ReleaseNodeLinkPointer(Std.MapTreeValue._Node** p) { }

        // Wide strings: null-terminated characters from @new, or null when empty.
        public static char* GetStringChars(Std.WideString* s) => s->Chars;

        /// <summary>Compares the characters' codes in order, as a wide string's operator &lt; does.</summary>
        public static bool StringLess(Std.WideString* left, Std.WideString* right) =>
            string.CompareOrdinal(new string(left->Chars), new string(right->Chars)) < 0;

        public static void StringRelease(Std.WideString* s)
        {
            delete(s->Chars);
            s->Chars = null;
        }

        public static void StringAppend(Std.WideString* s, Std.WideString* value) =>
            SetString(s, new string(s->Chars) + new string(value->Chars));

        private static void SetString(Std.WideString* s, string text)
        {
            char* chars = (char*)@new((uint)((text.Length + 1) * sizeof(char)));
            text.AsSpan().CopyTo(new Span<char>(chars, text.Length));
            StringRelease(s);
            s->Chars = chars;
        }

        // Streams: a string is its length, then its characters.
        public static void ReadArchiveDouble(Std.InputArchive* @is, double* value) => *value = Read<double>(@is);

        public static void ReadArchiveInt(Std.InputArchive* @is, int* value) => *value = Read<int>(@is);

        public static void ReadArchiveString(Std.InputArchive* @is, Std.WideString* value)
        {
            int length = Read<int>(@is);
            SetString(value, new string((char*)(@is->Data + @is->Position), 0, length));
            @is->Position += length * sizeof(char);
        }

        public static void WriteArchiveDouble(Std.OutputArchive* os, double value) => Write(os, value);

        public static void WriteArchiveInt(Std.OutputArchive* os, int value) => Write(os, value);

        public static void WriteArchiveString(Std.OutputArchive* os, Std.WideString* value)
        {
            string text = new string(value->Chars);
            Write(os, text.Length);
            text.AsSpan().CopyTo(new Span<char>(os->Data + os->Position, text.Length));
            os->Position += text.Length * sizeof(char);
        }

        private static T Read<T>(Std.InputArchive* @is) where T : unmanaged
        {
            T value = *(T*)(@is->Data + @is->Position);
            @is->Position += sizeof(T);
            return value;
        }

        private static void Write<T>(Std.OutputArchive* os, T value) where T : unmanaged
        {
            *(T*)(os->Data + os->Position) = value;
            os->Position += sizeof(T);
        }
    }
}

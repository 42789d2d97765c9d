internal partial class Module1
{
    internal unsafe static void DestroyExpiredSlot(boost.signals2.expired_slot* p)
    {
        ReleaseBadWeakPtr((boost.bad_weak_ptr*)p);
    }

    /// <summary>
    /// Returns p so calls can chain. A trackable keeps its own shared block on assignment, so
    /// nothing is released; the argument r is never read, so nothing is copied from it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static boost.signals2.trackable* AssignTrackable(boost.signals2.trackable* p, boost.signals2.trackable* r)
    {
        return p;
    }

    internal unsafe static void NoOpRelease(void* p)
    {
    }

    /// <summary>
    /// Copies the pointer word at offset 0 first. It then copies the shared_count at offset 4
    /// through CopySharedCount, so the count bookkeeping is left to that helper rather than done by
    /// a raw copy. Returns p so assignments can chain.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static boost.SharedPtrBlock* AssignSharedCount(boost.SharedPtrBlock* p, boost.SharedPtrBlock* r)
    {
        *(int*)p = *(int*)r;
        CopySharedCount((boost.detail.shared_count*)((nint)p + 4), (boost.detail.shared_count*)((nint)r + 4));
        return p;
    }

    /// <summary>
    /// Delegates to AssignWeakCount, so a connection is assigned by the same
    /// pointer-word-plus-weak-count copy.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static boost.signals2.connection* AssignConnection(boost.signals2.connection* p, boost.signals2.connection* other)
    {
        AssignWeakCount((boost.WeakHandle*)p, (boost.WeakHandle*)other);
        return p;
    }

    /// <summary>
    /// The weak_count lives 4 bytes past the start, after the pointer word. Only that count is
    /// released; the pointer word is left as it was.
    /// </summary>
    internal unsafe static void ReleaseWeakCount(boost.WeakHandle* p)
    {
        ReleaseWeakCountCore((boost.detail.weak_count*)((nint)p + 4));
    }

    /// <summary>
    /// Uses the same two-step copy as AssignSharedCount, but for the weak count: first the raw
    /// pointer word, then CopyWeakCount on offset 4.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static boost.WeakHandle* AssignWeakCount(boost.WeakHandle* p, boost.WeakHandle* r)
    {
        *(int*)p = *(int*)r;
        CopyWeakCount((boost.detail.weak_count*)((nint)p + 4), (boost.detail.weak_count*)((nint)r + 4));
        return p;
    }

    /// <summary>
    /// Sets the guard's first byte to 1, the same flag byte that AssignScopeGuard copies.
    /// </summary>
    internal unsafe static void MarkScopeGuardDismissed(boost.multi_index.detail.scope_guard_impl_base* p)
    {
        *(sbyte*)p = 1;
    }

    /// <summary>
    /// Copies other's flag byte into p before dismissing other. Reversing these two steps would
    /// always copy the value 1 into p. Afterwards other reads as dismissed and p carries other's
    /// former flag.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static boost.multi_index.detail.scope_guard_impl_base* AssignScopeGuard(boost.multi_index.detail.scope_guard_impl_base* p, boost.multi_index.detail.scope_guard_impl_base* other)
    {
        *(byte*)p = *(byte*)other;
        MarkScopeGuardDismissed(other);
        return p;
    }

    // Helper to convert a C++ string to a .NET string.
    internal unsafe static string MarshalString(Std.WideString* str)
    {
        // Constructing a managed string copies the characters, so the returned string does not
        // depend on the native buffer afterwards.
        string result = new string(GetStringChars(str));
        return result;
    }

    /// <summary>
    /// The list's head sentinel pointer sits at offset 20, and its next link is the first element.
    /// The iterator therefore lands on the first element, or back on the head when the list is
    /// empty.
    /// </summary>
    internal unsafe static Std.ListContainer.ListIterator* GetListBeginIterator(Std.ListContainer* p, Std.ListContainer.ListIterator* r)
    {
        InitializeListIterator(r, *NodeToLinkPointer(*(Std.ListNodeBase._Node**)((nint)p + 20)), p);
        Std.ListContainer.ListIterator* s = r;
        return s;
    }

    /// <summary>
    /// Positions the iterator on the head sentinel itself, which is the one-past-the-end position,
    /// not the last element.
    /// </summary>
    internal unsafe static Std.ListContainer.ListIterator* GetListEndIterator(Std.ListContainer* p, Std.ListContainer.ListIterator* r)
    {
        InitializeListIterator(r, *(Std.ListNodeBase._Node**)((nint)p + 20), p);
        Std.ListContainer.ListIterator* s = r;
        return s;
    }

    /// <summary>
    /// Returns the address of the element stored in the iterator's node. Both checks go to
    /// _invalid_parameter_noinfo: the first for an iterator that is not valid, the second for one
    /// sitting on the head node, which holds no element.
    /// </summary>
    internal unsafe static Talvato.AcEntityNode** GetIteratorValuePointer(Std.ListContainer.ListIterator* p)
    {
        if (!IsIteratorValid((Std._Iterator_base_aux*)p))
        {
            _invalid_parameter_noinfo();
        }
        // Compares the node pointer at iterator offset 4 with the head pointer at container offset
        // 20 as 32-bit values; equal means the end position.
        if (*(int*)((nint)p + 4) == *(int*)((nint)GetIteratorContainer((Std._Iterator_base_aux*)p) + 20))
        {
            _invalid_parameter_noinfo();
        }
        Talvato.AcEntityNode** r = NodeToValuePointer(*(Std.ListNodeBase._Node**)((nint)p + 4));
        return r;
    }

    /// <summary>
    /// Moves the iterator one node forward in place by following the next link at node offset 0,
    /// then returns it. Advancing from the end position is rejected by the same two checks as in
    /// GetIteratorValuePointer.
    /// </summary>
    internal unsafe static Std.ListContainer.ListIterator* AdvanceIterator(Std.ListContainer.ListIterator* p)
    {
        if (!IsIteratorValid((Std._Iterator_base_aux*)p))
        {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)p + 4) == *(int*)((nint)GetIteratorContainer((Std._Iterator_base_aux*)p) + 20))
        {
            _invalid_parameter_noinfo();
        }
        *(Std.ListNodeBase._Node**)((nint)p + 4) = *NodeToLinkPointer(*(Std.ListNodeBase._Node**)((nint)p + 4));
        Std.ListContainer.ListIterator* r = p;
        return r;
    }

    /// <summary>
    /// Negates IsIteratorEqual, so it inherits that method's validity and same-container checks.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsIteratorNotEqual(Std.ListContainer.ListIterator* p, Std.ListContainer.ListIterator* _Right)
    {
        return !IsIteratorEqual(p, _Right);
    }

    internal unsafe static void DestroyExceptionDetail(boost.exception_detail.ExceptionDetailHandle* p)
    {
        ReleaseExceptionDetail(p);
    }

    /// <summary>
    /// This and the other Identity methods return their argument unchanged and do no work.
    /// </summary>
    internal unsafe static boost.TagA* IdentityTagA(boost.TagA* p)
    {
        return p;
    }

    internal unsafe static boost.TagB* IdentityTagB(boost.TagB* p)
    {
        return p;
    }

    internal unsafe static boost.TagC* IdentityTagC(boost.TagC* p)
    {
        return p;
    }

    internal unsafe static boost.TagD* IdentityTagD(boost.TagD* p)
    {
        return p;
    }

    internal unsafe static boost.TagE* IdentityTagE(boost.TagE* p)
    {
        return p;
    }

    internal unsafe static boost.TagF* IdentityTagF(boost.TagF* p)
    {
        return p;
    }

    internal unsafe static boost.TagG* IdentityTagG(boost.TagG* p)
    {
        return p;
    }

    internal unsafe static boost.TagH* IdentityTagH(boost.TagH* p)
    {
        return p;
    }

    internal unsafe static boost.TagI* IdentityTagI(boost.TagI* p)
    {
        return p;
    }

    internal unsafe static void DestroyVectorOwner(Std.VectorOwner* p)
    {
        DestroyVectorStorage((Std.VectorStorage*)p);
    }

    /// <summary>
    /// The next link is the first field of a list node, at offset 0, so the node pointer itself is
    /// reinterpreted as the address of that link.
    /// </summary>
    internal unsafe static Std.ListNodeBase._Node** NodeToLinkPointer(Std.ListNodeBase._Node* _Pnode)
    {
        Std.ListNodeBase._Node** r = (Std.ListNodeBase._Node**)_Pnode;
        return r;
    }

    /// <summary>
    /// Node layout is next at 0, prev at 4 and value at 8. This returns the address of the stored
    /// AcEntityNode pointer.
    /// </summary>
    internal unsafe static Talvato.AcEntityNode** NodeToValuePointer(Std.ListNodeBase._Node* _Pnode)
    {
        Talvato.AcEntityNode** r = (Talvato.AcEntityNode**)((nint)_Pnode + 8);
        return r;
    }

    /// <summary>
    /// Resets the iterator base and stores the node at offset 4 before checking the list. A null
    /// list is reported through _invalid_parameter_noinfo before AdoptContainer ties the iterator
    /// to the list.
    /// </summary>
    internal unsafe static Std.ListContainer.ListIterator* InitializeListIterator(Std.ListContainer.ListIterator* p, Std.ListNodeBase._Node* _Pnode, Std.ListContainer* _Plist)
    {
        ResetIteratorHolder((Std.IteratorHolder*)p);
        *(Std.ListNodeBase._Node**)((nint)p + 4) = _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        AdoptContainer((Std._Iterator_base_aux*)p, (Std._Container_base_aux*)_Plist);
        return p;
    }

    /// <summary>
    /// Both iterators must be valid and belong to the same container, otherwise
    /// _invalid_parameter_noinfo is called. Equality is then just identity of the node pointers at
    /// offset 4.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsIteratorEqual(Std.ListContainer.ListIterator* p, Std.ListContainer.ListIterator* _Right)
    {
        if (!IsIteratorValid((Std._Iterator_base_aux*)p) || !IsSameContainer((Std._Iterator_base_aux*)p, (Std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((nint)p + 4) == *(int*)((nint)_Right + 4);
    }

    /// <summary>
    /// Vector layout used throughout: allocator at offset 8, first element at 12, end of the used
    /// range at 16, end of storage at 20. The begin iterator is built from offset 12.
    /// </summary>
    internal unsafe static Std.VectorIterator* GetBeginIterator(Std.VectorContainer* p, Std.VectorIterator* r)
    {
        InitializeVectorIterator(r, *(boost.SharedPtrBlock**)((nint)p + 12), (Std._Container_base_aux*)p);
        Std.VectorIterator* s = r;
        return s;
    }

    /// <summary>
    /// Built from offset 16, the end of the used range. InitializeVectorIterator accepts it because
    /// its upper bound check is inclusive.
    /// </summary>
    internal unsafe static Std.VectorIterator* GetEndIterator(Std.VectorContainer* p, Std.VectorIterator* r)
    {
        InitializeVectorIterator(r, *(boost.SharedPtrBlock**)((nint)p + 16), (Std._Container_base_aux*)p);
        Std.VectorIterator* s = r;
        return s;
    }

    /// <summary>
    /// Elements are 8 bytes, so the byte distance between used end and first is shifted right by 3.
    /// For example, first at 4096 and used end at 4120 give 24 bytes, so the size is 3. Both fields
    /// at 0 give 0.
    /// </summary>
    internal unsafe static uint VectorSize(Std.VectorContainer* p)
    {
        uint r = (uint)((*(int*)((nint)p + 16) - *(int*)((nint)p + 12)) >> 3);
        return r;
    }

    /// <summary>
    /// Zeroes all three pointers before anything else, so a buffer still held is not freed here and
    /// must be released first. A capacity of 0 leaves the vector empty and returns false; any other
    /// capacity ends in true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ReserveVectorStorage(Std.VectorContainer* p, uint _Capacity)
    {
        *(int*)((nint)p + 12) = 0;
        *(int*)((nint)p + 16) = 0;
        *(int*)((nint)p + 20) = 0;
        bool r;
        if (_Capacity == 0)
        {
            r = false;
        }
        else
        {
            // Requests above VectorCapacity go to ThrowVectorLength. Otherwise a block of
            // _Capacity elements is allocated, the used end starts equal to first, and storage end
            // is first plus _Capacity * 8 bytes. For 4 elements that is first plus 32.
            if (VectorCapacity(p) < _Capacity)
            {
                ThrowVectorLength();
            }
            else
            {
                *(boost.SharedPtrBlock**)((nint)p + 12) = AllocateVectorBlock((Std.VectorAllocator*)((nint)p + 8), _Capacity);
                *(int*)((nint)p + 16) = *(int*)((nint)p + 12);
                *(int*)((nint)p + 20) = *(int*)((nint)p + 12) + (int)_Capacity * 8;
            }
            r = true;
        }
        return r;
    }

    /// <summary>
    /// Destroys the used elements from first to used end, then frees the block with a count taken
    /// from the whole storage span, (storage end - first) &gt;&gt; 3. Finally all three pointers
    /// are zeroed. A second call finds first at 0 and does nothing but zero them again.
    /// </summary>
    internal unsafe static void ClearVectorStorage(Std.VectorContainer* p)
    {
        if (*(int*)((nint)p + 12) != 0)
        {
            DestroyVectorRange(p, *(boost.SharedPtrBlock**)((nint)p + 12), *(boost.SharedPtrBlock**)((nint)p + 16));
            DeallocateBlock((Std.VectorAllocator*)((nint)p + 8), *(boost.SharedPtrBlock**)((nint)p + 12), (uint)((*(int*)((nint)p + 20) - *(int*)((nint)p + 12)) >> 3));
        }
        *(int*)((nint)p + 12) = 0;
        *(int*)((nint)p + 16) = 0;
        *(int*)((nint)p + 20) = 0;
    }

    /// <summary>
    /// Copies nothing from r and returns p.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static Std.VectorAllocator* AssignAllocator(Std.VectorAllocator* p, Std.VectorAllocator* r)
    {
        return p;
    }

    /// <summary>
    /// This and ResetIteratorBaseInner only change the pointer type; the real reset of the base
    /// bookkeeping is InitIteratorBaseAux.
    /// </summary>
    internal unsafe static Std.IteratorHolder* ResetIteratorHolder(Std.IteratorHolder* p)
    {
        ResetIteratorBaseInner((Std.IteratorBase*)p);
        return p;
    }

    internal unsafe static Std.IteratorBase* ResetIteratorBaseInner(Std.IteratorBase* p)
    {
        InitIteratorBaseAux((Std._Iterator_base_aux*)p);
        return p;
    }

    /// <summary>
    /// Depends only on the allocator at offset 8, not on the current buffer, so every vector gets
    /// the same limit.
    /// </summary>
    internal unsafe static uint VectorCapacity(Std.VectorContainer* p)
    {
        uint r = MaxVectorCount((Std.VectorAllocator*)((nint)p + 8));
        return r;
    }

    internal unsafe static void DestroyVectorRange(Std.VectorContainer* p, boost.SharedPtrBlock* _First, boost.SharedPtrBlock* _Last)
    {
        DestroyPointerRange(_First, _Last, (Std.VectorAllocator*)((nint)p + 8), NonscalarIteratorTag(&_First, &_Last));
    }

    /// <summary>
    /// Deque twin of the overload above. A Vector3 is three plain doubles, so nothing is destroyed.
    /// </summary>
    internal unsafe static void DestroyVectorRange(Std.DequeContainer* p, AMath.Vector3* _First, AMath.Vector3* _Last)
    {
    }

    internal unsafe static void DeallocateBlock(Std.VectorAllocator* p, boost.SharedPtrBlock* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static boost.SharedPtrBlock* AllocateVectorBlock(Std.VectorAllocator* p, uint _Count)
    {
        boost.SharedPtrBlock* r = AllocateSharedPtrArray(_Count, (boost.SharedPtrBlock*)null);
        return r;
    }

    /// <summary>
    /// Rejects a null vector, or a pointer below first (offset 12) or above used end (offset 16).
    /// Because the bound is inclusive, the end position is accepted. The pointer is stored at
    /// offset 4 only after the container is adopted.
    /// </summary>
    internal unsafe static Std.VectorIterator* InitializeVectorIterator(Std.VectorIterator* p, boost.SharedPtrBlock* _Ptr, Std._Container_base_aux* _Pvector)
    {
        ResetIteratorWrapper((Std.ContainerHolder*)p);
        if (_Pvector == null || *(boost.SharedPtrBlock**)((nint)_Pvector + 12) > _Ptr || _Ptr > *(boost.SharedPtrBlock**)((nint)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }
        AdoptContainer((Std._Iterator_base_aux*)p, _Pvector);
        *(boost.SharedPtrBlock**)((nint)p + 4) = _Ptr;
        return p;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static boost.WeakPtrBlock* AssignWeakReference(boost.WeakPtrBlock* p, boost.WeakPtrBlock* r)
    {
        *(int*)p = *(int*)r;
        CopyWeakCount((boost.detail.weak_count*)((nint)p + 4), (boost.detail.weak_count*)((nint)r + 4));
        return p;
    }

    internal unsafe static Std.ContainerHolder* ResetIteratorWrapper(Std.ContainerHolder* p)
    {
        ResetIteratorCore((Std.ContainerBase*)p);
        return p;
    }

    internal unsafe static Std.ContainerBase* ResetIteratorCore(Std.ContainerBase* p)
    {
        InitIteratorBaseAux((Std._Iterator_base_aux*)p);
        return p;
    }

    /// <summary>
    /// The ternary keeps the result at least 1. Since the constant is positive, the constant is
    /// always returned, and p is not read.
    /// </summary>
    internal unsafe static uint MaxVectorCount(Std.VectorAllocator* p)
    {
        uint r = 536870911u;
        uint s = 0u < r ? r : 1u;
        return s;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static boost.SharedHandle* AssignSharedHandle(boost.SharedHandle* p, boost.SharedHandle* r)
    {
        *(int*)p = *(int*)r;
        CopySharedCount((boost.detail.shared_count*)((nint)p + 4), (boost.detail.shared_count*)((nint)r + 4));
        return p;
    }

    /// <summary>
    /// Reports Double through GetDoubleAdValueKind; the instance is not read.
    /// </summary>
    internal unsafe static Talvato.AdValue.AdValueType GetAdValueKindDouble(Talvato.AdDoubleValue* p)
    {
        Talvato.AdValue.AdValueType r = GetDoubleAdValueKind();
        return r;
    }

    /// <summary>
    /// Hands the input archive the address of the stored double at offset 8, then returns the
    /// archive so calls can chain.
    /// </summary>
    internal unsafe static Std.InputArchive* WriteDoubleValue(Talvato.AdDoubleValue* p, Std.InputArchive* @is)
    {
        ReadArchiveDouble(@is, (double*)((nint)p + 8));
        Std.InputArchive* r = @is;
        return r;
    }

    /// <summary>
    /// Passes the stored double by value to WriteArchiveDouble and returns the output archive.
    /// </summary>
    internal unsafe static Std.OutputArchive* ReadDoubleValue(Talvato.AdDoubleValue* p, Std.OutputArchive* os)
    {
        WriteArchiveDouble(os, *(double*)((nint)p + 8));
        Std.OutputArchive* r = os;
        return r;
    }

    /// <summary>
    /// Reports Integer through GetIntegerAdValueKind; the instance is not read.
    /// </summary>
    internal unsafe static Talvato.AdValue.AdValueType GetIntValueType(Talvato.AdIntValue* p)
    {
        Talvato.AdValue.AdValueType r = GetIntegerAdValueKind();
        return r;
    }

    /// <summary>
    /// The integer sits at offset 4, unlike the double at offset 8. Its address is handed to
    /// ReadArchiveInt.
    /// </summary>
    internal unsafe static Std.InputArchive* WriteIntValue(Talvato.AdIntValue* p, Std.InputArchive* @is)
    {
        ReadArchiveInt(@is, (int*)((nint)p + 4));
        Std.InputArchive* r = @is;
        return r;
    }

    internal unsafe static Std.OutputArchive* ReadIntValue(Talvato.AdIntValue* p, Std.OutputArchive* os)
    {
        WriteArchiveInt(os, *(int*)((nint)p + 4));
        Std.OutputArchive* r = os;
        return r;
    }

    internal unsafe static Talvato.AdValue.AdValueType GetAdValueKindString(Talvato.AdStringValue* p)
    {
        Talvato.AdValue.AdValueType r = GetStringAdValueKind();
        return r;
    }

    /// <summary>
    /// The text at offset 4 is passed by address, here and in ReadStringValue, so this code makes
    /// no copy of it.
    /// </summary>
    internal unsafe static Std.InputArchive* WriteStringValue(Talvato.AdStringValue* p, Std.InputArchive* @is)
    {
        ReadArchiveString(@is, (Std.WideString*)((nint)p + 4));
        Std.InputArchive* r = @is;
        return r;
    }

    internal unsafe static Std.OutputArchive* ReadStringValue(Talvato.AdStringValue* p, Std.OutputArchive* os)
    {
        WriteArchiveString(os, (Std.WideString*)((nint)p + 4));
        Std.OutputArchive* r = os;
        return r;
    }

    /// <summary>
    /// Copies the range from _First to _Last into raw storage at _Ptr through
    /// UninitializedCopyRange, using the vector's allocator, and returns that call's result.
    /// </summary>
    internal unsafe static boost.SharedPtrBlock* CopyVectorRange(Std.VectorContainer* p, Std.VectorIterator _First, Std.VectorIterator _Last, boost.SharedPtrBlock* _Ptr)
    {
        boost.SharedPtrBlock* r = UninitializedCopyRange(_First, _Last, _Ptr, (Std.VectorAllocator*)((nint)p + 8));
        return r;
    }

    internal unsafe static Std.GenericAllocator* IdentityGenericAllocator(Std.GenericAllocator* p, Std.VectorAllocator* r)
    {
        return p;
    }

    /// <summary>
    /// Releases what p held, copies the pointer word from x and then adds a reference on p through
    /// AddExceptionDetailRef.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static boost.exception_detail.ExceptionDetailHandle* AssignExceptionDetail(boost.exception_detail.ExceptionDetailHandle* p, boost.exception_detail.ExceptionDetailHandle* x)
    {
        ReleaseExceptionDetail(p);
        *(int*)p = *(int*)x;
        AddExceptionDetailRef(p);
        return p;
    }

    /// <summary>
    /// The value pointer is dereferenced and must not be null; the double is copied to offset 8.
    /// </summary>
    internal unsafe static void SetDoubleValue(Talvato.AdDoubleValue* p, double* value)
    {
        *(double*)((nint)p + 8) = *value;
    }

    internal unsafe static double* GetDoubleValuePointer(Talvato.AdDoubleValue* p)
    {
        double* r = (double*)((nint)p + 8);
        return r;
    }

    /// <summary>
    /// The value pointer is dereferenced and must not be null; the int is copied to offset 4.
    /// </summary>
    internal unsafe static void SetIntValue(Talvato.AdIntValue* p, int* value)
    {
        *(int*)((nint)p + 4) = *value;
    }

    internal unsafe static int* GetIntValuePointer(Talvato.AdIntValue* p)
    {
        int* r = (int*)((nint)p + 4);
        return r;
    }

    /// <summary>
    /// Passes the stored text at offset 4 and value to StringAppend, which decides what happens to
    /// the previous text.
    /// </summary>
    internal unsafe static void SetStringValue(Talvato.AdStringValue* p, Std.WideString* value)
    {
        StringAppend((Std.WideString*)((nint)p + 4), value);
    }

    internal unsafe static Std.WideString* GetStringValuePointer(Talvato.AdStringValue* p)
    {
        Std.WideString* r = (Std.WideString*)((nint)p + 4);
        return r;
    }

    internal static Talvato.AdValue.AdValueType GetDoubleAdValueKind()
    {
        Talvato.AdValue.AdValueType p = Talvato.AdValue.AdValueType.Double;
        return p;
    }

    /// <summary>
    /// Exact comparison with no tolerance. Under floating-point rules NaN equals nothing, not even
    /// itself, and 0.0 equals -0.0.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AreDoublesEqual(double lh, double rh)
    {
        return lh == rh;
    }

    /// <summary>
    /// Stores the raw pointer in the holder's first word without releasing what was there.
    /// </summary>
    internal unsafe static Std.ParameterItemHolder* SetParameterItemPointer(Std.ParameterItemHolder* p, Talvato.AdParameterItem* _Ptr)
    {
        *(Talvato.AdParameterItem**)p = _Ptr;
        return p;
    }

    internal unsafe static Talvato.AdParameterItem* GetParameterItemPointer(Std.ParameterItemHolder* p)
    {
        Talvato.AdParameterItem* r = *(Talvato.AdParameterItem**)p;
        return r;
    }

    /// <summary>
    /// Returns the held pointer and zeroes the holder's word, so the holder no longer refers to the
    /// item and a later GetParameterItemPointer returns null.
    /// </summary>
    internal unsafe static Talvato.AdParameterItem* TakeParameterItemPointer(Std.ParameterItemHolder* p)
    {
        Talvato.AdParameterItem* s = *(Talvato.AdParameterItem**)p;
        *(int*)p = 0;
        Talvato.AdParameterItem* r = s;
        return r;
    }

    internal static Talvato.AdValue.AdValueType GetIntegerAdValueKind()
    {
        Talvato.AdValue.AdValueType p = Talvato.AdValue.AdValueType.Integer;
        return p;
    }

    internal static Talvato.AdValue.AdValueType GetStringAdValueKind()
    {
        Talvato.AdValue.AdValueType p = Talvato.AdValue.AdValueType.String;
        return p;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AreIntsEqual(int lh, int rh)
    {
        return lh == rh;
    }

    /// <summary>
    /// Neither this nor SetAnyIntPointer reads r; both return p unchanged.
    /// </summary>
    internal unsafe static boost.detail.sp_any_pointer* SetAnyPointer(boost.detail.sp_any_pointer* p, boost.SharedPtrBlock* r)
    {
        return p;
    }

    internal unsafe static boost.detail.sp_any_pointer* SetAnyIntPointer(boost.detail.sp_any_pointer* p, int* r)
    {
        return p;
    }

    /// <summary>
    /// Returns a default tag; neither argument is read.
    /// </summary>
    internal unsafe static Std._Nonscalar_ptr_iterator_tag NonscalarIteratorTag(boost.SharedPtrBlock** p, boost.SharedPtrBlock** r)
    {
        return default(Std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Destroys each element from _First up to _Last, stepping 8 bytes at a time; equal pointers do
    /// nothing. _Last must be reachable from _First in 8-byte steps, or the loop never meets it.
    /// </summary>
    internal unsafe static void DestroyPointerRange(boost.SharedPtrBlock* _First, boost.SharedPtrBlock* _Last, Std.VectorAllocator* _Al, Std._Nonscalar_ptr_iterator_tag tag)
    {
        while (_First != _Last)
        {
            DestroyElement(_Al, _First);
            _First = (boost.SharedPtrBlock*)((nint)_First + 8);
        }
    }

    internal unsafe static void ConstructElement(Std.VectorAllocator* p, boost.SharedPtrBlock* _Ptr, boost.SharedPtrBlock* _Val)
    {
        ConstructSharedPtrBlock(_Ptr, _Val);
    }

    /// <summary>
    /// Calls DestroyBlock, which drops the count without freeing memory. The storage is freed as a
    /// whole by DeallocateBlock in ClearVectorStorage.
    /// </summary>
    internal unsafe static void DestroyElement(Std.VectorAllocator* p, boost.SharedPtrBlock* _Ptr)
    {
        DestroyBlock(_Ptr);
    }

    /// <summary>
    /// Deletes the int block whose pointer is stored at offset 12 of the holder.
    /// </summary>
    internal unsafe static void ReleaseSpCountedHolder(boost.detail.SpCountedHolder* p)
    {
        DeleteIntBlock(*(int**)((nint)p + 12));
    }

    /// <summary>
    /// Always returns null; neither argument is read.
    /// </summary>
    internal unsafe static void* GetNullTypeInfo(boost.detail.SpCountedHolder* p, type_info* r)
    {
        void* s = null;
        return s;
    }

    internal unsafe static void DisposeSpCountedBase(boost.detail.SpCountedHolder* p)
    {
        DestroySpCountedBase((boost.detail.sp_counted_base*)p);
    }

    internal unsafe static void DeleteIntBlock(int* x)
    {
        delete((void*)x);
    }

    internal unsafe static boost.SharedPtrBlock* GetIteratorBasePointer(Std.VectorIterator* _It)
    {
        boost.SharedPtrBlock* p = GetCheckedIteratorBase(_It, default(Std._Different_checked_iterator_base_type_tag));
        return p;
    }

    internal unsafe static Std._Nonscalar_ptr_iterator_tag GetIteratorTagForPointer(Std.VectorIterator* p, boost.SharedPtrBlock** r)
    {
        return default(Std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Passes flag 0, so ReleaseBlock only drops the shared count and leaves the memory in place.
    /// </summary>
    internal unsafe static void DestroyBlock(boost.SharedPtrBlock* _Ptr)
    {
        ReleaseBlock(_Ptr, 0u);
    }

    /// <summary>
    /// Always drops the shared count first. Memory is deleted only when bit 0 of r is set: r = 1
    /// deletes, r = 0 does not. Returns p either way, so after a delete the returned pointer must
    /// not be dereferenced.
    /// </summary>
    internal unsafe static void* ReleaseBlock(boost.SharedPtrBlock* p, uint r)
    {
        ReleaseSharedCount(p);
        if ((r & 1u) != 0u)
        {
            delete((void*)p);
        }
        void* s = (void*)p;
        return s;
    }

    /// <summary>
    /// The tag only selects this path. The result is the raw pointer that GetIteratorNodePointer
    /// reads from iterator offset 4.
    /// </summary>
    internal unsafe static boost.SharedPtrBlock* GetCheckedIteratorBase(Std.VectorIterator* _It, Std._Different_checked_iterator_base_type_tag tag)
    {
        boost.SharedPtrBlock* p = GetIteratorNodePointer(_It);
        return p;
    }

    internal unsafe static boost.SharedPtrBlock* GetIteratorNodePointer(Std.VectorIterator* p)
    {
        boost.SharedPtrBlock* r = *(boost.SharedPtrBlock**)((nint)p + 4);
        return r;
    }

    /// <summary>
    /// Reads the container pointer stored in the aux object's first word.
    /// </summary>
    internal unsafe static Std._Container_base_aux* GetContainerBaseFromAux(Std._Aux_cont* p)
    {
        Std._Container_base_aux* r = *(Std._Container_base_aux**)p;
        return r;
    }

    /// <summary>
    /// Const-iterator twin of GetListBeginIterator: it starts on the head's next link, the first
    /// element.
    /// </summary>
    internal unsafe static Std.ListContainer.ConstListIterator* GetListConstBeginIterator(Std.ListContainer* p, Std.ListContainer.ConstListIterator* r)
    {
        InitializeConstListIterator(r, *NodeToLinkPointer(*(Std.ListNodeBase._Node**)((nint)p + 20)), p);
        return r;
    }

    /// <summary>
    /// Const-iterator twin of GetListEndIterator: it sits on the head, the end position.
    /// </summary>
    internal unsafe static Std.ListContainer.ConstListIterator* GetListConstEndIterator(Std.ListContainer* p, Std.ListContainer.ConstListIterator* r)
    {
        InitializeConstListIterator(r, *(Std.ListNodeBase._Node**)((nint)p + 20), p);
        return r;
    }

    /// <summary>
    /// Walks the base chain ReleaseListValueBase, then ReleaseListNodeBase, down to
    /// ReleaseListAllocBase; each step only reinterprets the pointer.
    /// </summary>
    internal unsafe static void DisposeListBase(Std.ListOwner* p)
    {
        ReleaseListValueBase((Std.ListValueBase*)p);
    }

    internal unsafe static void ReleaseListValueBase(Std.ListValueBase* _Al)
    {
        ReleaseListNodeBase((Std.ListNodeBase*)_Al);
    }

    internal unsafe static void ReleaseListNodeBase(Std.ListNodeBase* _Al)
    {
        ReleaseListAllocBase((Std.ListAllocBase*)_Al);
    }

    /// <summary>
    /// Frees every element node first, then releases both links of the head and the head itself,
    /// and finally zeroes the head pointer at offset 20. Afterwards the list has no head, so the
    /// iterator functions here cannot be used on it until a new head is set.
    /// </summary>
    internal unsafe static void ClearListContainer(Std.ListContainer* p)
    {
        ReleaseListNodes(p);
        DestroyNodePointer((Std.ListNodePtrAllocator*)((nint)p + 12), NodeToLinkPointer(*(Std.ListNodeBase._Node**)((nint)p + 20)));
        DestroyNodePointer((Std.ListNodePtrAllocator*)((nint)p + 12), GetNodePrevPointer(*(Std.ListNodeBase._Node**)((nint)p + 20)));
        DeallocateListNode((Std.ListNodeAllocator*)((nint)p + 8), *(Std.ListNodeBase._Node**)((nint)p + 20), 1);
        *(int*)((nint)p + 20) = 0;
    }

    internal unsafe static Std.ListAllocator* IdentityListAllocator(Std.ListAllocator* p)
    {
        return p;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static Std.ListAllocator* AssignListAllocator(Std.ListAllocator* p, Std.ListAllocator* r)
    {
        return p;
    }

    internal unsafe static Std.ListContainer.ConstListIterator* InitializeConstListIterator(Std.ListContainer.ConstListIterator* p, Std.ListNodeBase._Node* _Pnode, Std.ListContainer* _Plist)
    {
        InitializeListIterator((Std.ListContainer.ListIterator*)p, _Pnode, _Plist);
        return p;
    }

    /// <summary>
    /// The prev link is the second field of a node, at offset 4.
    /// </summary>
    internal unsafe static Std.ListNodeBase._Node** GetNodePrevPointer(Std.ListNodeBase._Node* _Pnode)
    {
        Std.ListNodeBase._Node** r = (Std.ListNodeBase._Node**)((nint)_Pnode + 4);
        return r;
    }

    /// <summary>
    /// Saves the first real node, then relinks the head's next and prev to itself and zeroes the
    /// count at offset 24, so the list is already empty when destruction starts. For an empty list
    /// the saved node is the head and the loop does not run.
    /// </summary>
    internal unsafe static void ReleaseListNodes(Std.ListContainer* p)
    {
        Std.ListNodeBase._Node* r = *NodeToLinkPointer(*(Std.ListNodeBase._Node**)((nint)p + 20));
        *NodeToLinkPointer(*(Std.ListNodeBase._Node**)((nint)p + 20)) = *(Std.ListNodeBase._Node**)((nint)p + 20);
        *GetNodePrevPointer(*(Std.ListNodeBase._Node**)((nint)p + 20)) = *(Std.ListNodeBase._Node**)((nint)p + 20);
        *(int*)((nint)p + 24) = 0;
        while (r != *(Std.ListNodeBase._Node**)((nint)p + 20))
        {
            // The next link is read before the node is freed, because the node's memory is gone
            // afterwards.
            Std.ListNodeBase._Node* s = *NodeToLinkPointer(r);
            DestroyListNode((Std.ListNodeAllocator*)((nint)p + 8), r);
            DeallocateListNode((Std.ListNodeAllocator*)((nint)p + 8), r, 1);
            r = s;
        }
    }

    /// <summary>
    /// The count is not read; the single node is freed with delete.
    /// </summary>
    internal unsafe static void DeallocateListNode(Std.ListNodeAllocator* p, Std.ListNodeBase._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocates _Count nodes through AllocateListNodeArray with a null hint.
    /// </summary>
    internal unsafe static Std.ListNodeBase._Node* AllocateListNodes(Std.ListNodeAllocator* p, uint _Count)
    {
        Std.ListNodeBase._Node* r = AllocateListNodeArray(_Count, (Std.ListNodeBase._Node*)null);
        return r;
    }

    internal unsafe static void AssignListNodePointer(Std.ListNodePtrAllocator* p, Std.ListNodeBase._Node** _Ptr, Std.ListNodeBase._Node** _Val)
    {
        CopyListNodePointer(_Ptr, _Val);
    }

    internal unsafe static void DestroyNodePointer(Std.ListNodePtrAllocator* p, Std.ListNodeBase._Node** _Ptr)
    {
        ReleaseNodePointer(_Ptr);
    }

    internal unsafe static void DestroyListNode(Std.ListNodeAllocator* p, Std.ListNodeBase._Node* _Ptr)
    {
        ReleaseMapNode(_Ptr);
    }

    internal unsafe static Std.ListNodePtrAllocator* IdentityListNodePtrAllocator(Std.ListNodePtrAllocator* p, Std.ListAllocator* r)
    {
        return p;
    }

    internal unsafe static void CopyListNodePointer(Std.ListNodeBase._Node** _Ptr, Std.ListNodeBase._Node** _Val)
    {
        void* _Result = _Ptr;
        Std.ListNodeBase._Node** _Ptr0 = (Std.ListNodeBase._Node**)@new(4u, _Result);
        if (_Ptr0 != null)
        {
            *_Ptr0 = *_Val;
        }
    }

    /// <summary>
    /// Does nothing; the link memory is left unchanged.
    /// </summary>
    internal unsafe static void ReleaseNodePointer(Std.ListNodeBase._Node** _Ptr)
    {
    }

    internal unsafe static Std.ListNodeAllocator* IdentityListNodeAllocator(Std.ListNodeAllocator* p, Std.ListAllocator* r)
    {
        return p;
    }

    /// <summary>
    /// Does nothing; the node memory is left unchanged.
    /// </summary>
    internal unsafe static void ReleaseMapNode(Std.ListNodeBase._Node* _Ptr)
    {
    }

    internal unsafe static Std.GenericAllocator* IdentityGenericAllocator(Std.GenericAllocator* p, Std.ListAllocator* r)
    {
        return p;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static Std.NativeHandleC* AssignMapNode(Std.NativeHandleC* p, Std.NativeHandleC* r)
    {
        return p;
    }

    internal unsafe static void DisposeMapHolder(Std.MapOwner* p)
    {
        DestroyMapContainer((Std.MapContainer*)p);
    }

    /// <summary>
    /// Returns whatever CreateAdEntityFactory yields. Nothing is cached here, so each call reaches
    /// that function again.
    /// </summary>
    internal unsafe static Talvato.AdEntityFactory* getFactory()
    {
        Talvato.AdEntityFactory* p = CreateAdEntityFactory();
        return p;
    }

    /// <summary>
    /// Zeroes both words of p, then copies _Other's pointer block into it. What p held before is
    /// overwritten, not released.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static Std.tr1.SharedFunctorHolder* AssignSharedFunctor(Std.tr1.SharedFunctorHolder* p, Std.tr1.SharedFunctorHolder* _Other)
    {
        ResetSharedFunctorBase((Std.tr1.SharedFunctorBase*)p);
        CopyPointerBlock((Std.tr1.SharedFunctorBase*)p, (Std.tr1.SharedFunctorBase*)_Other);
        return p;
    }

    /// <summary>
    /// Map layout: key comparer at offset 8, header node at 24, element count at 28. This iterator
    /// is built on the header, which is the end position.
    /// </summary>
    internal unsafe static Std.MapContainer.iterator* GetMapEndIterator(Std.MapContainer* p, Std.MapContainer.iterator* r)
    {
        InitializeMapIterator(r, *(Std.MapTreeValue._Node**)((nint)p + 24), p);
        return r;
    }

    /// <summary>
    /// Goes through the checked path, so invalid iterators and end iterators are reported.
    /// </summary>
    internal unsafe static Std.MapValue* GetMapValueFromConstIterator(Std.MapContainer.const_iterator* p)
    {
        Std.MapValue* r = GetMapValueFromConstIteratorChecked(p);
        return r;
    }

    /// <summary>
    /// Returns the negation of AreConstMapIteratorsEqualChecked, so the result is true when the two
    /// iterators point to different nodes.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool AreConstMapIteratorsNotEqual(Std.MapContainer.const_iterator* p, Std.MapContainer.const_iterator* _Right)
    {
        return !AreConstMapIteratorsEqualChecked(p, _Right);
    }

    /// <summary>
    /// The key string is the first member of a map value, so releasing the value releases that
    /// string.
    /// </summary>
    internal unsafe static void DestroyMapValue(Std.MapValue* p)
    {
        StringRelease((Std.WideString*)p);
    }

    /// <summary>
    /// Walks ReleaseMapTreeNodeBase, then ReleaseMapTreeValue, then ReleaseMapTreeAllocBase, down
    /// to ReleaseTreeAllocCore; each step only reinterprets the pointer.
    /// </summary>
    internal unsafe static void DisposeMapBase(Std.MapTreeBase* p)
    {
        ReleaseMapTreeNodeBase((Std.MapTreeNodeBase*)p);
    }

    internal unsafe static void DisposeMapNodeHolder(Std.MapNodeHolderBase* p)
    {
        ReleaseNodeHolderAlloc((Std.MapNodeHolderAlloc*)p);
    }

    internal unsafe static void ReleaseMapTreeNodeBase(Std.MapTreeNodeBase* p)
    {
        ReleaseMapTreeValue((Std.MapTreeValue*)p);
    }

    internal unsafe static void ReleaseMapTreeValue(Std.MapTreeValue* p)
    {
        ReleaseMapTreeAllocBase((Std.MapTreeAllocBase*)p);
    }

    internal unsafe static void ReleaseMapTreeAllocBase(Std.MapTreeAllocBase* p)
    {
        ReleaseTreeAllocCore((Std.MapTreeAllocCore*)p);
    }

    /// <summary>
    /// The comparer p is not consulted; the two keys are compared with StringLess.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsKeyLess(Std.KeyComparer* p, Std.WideString* _Left, Std.WideString* _Right)
    {
        bool r = StringLess(_Left, _Right);
        return r;
    }

    /// <summary>
    /// Zeroes both 4-byte words without releasing what they referred to.
    /// </summary>
    internal unsafe static Std.tr1.SharedFunctorBase* ResetSharedFunctorBase(Std.tr1.SharedFunctorBase* p)
    {
        *(int*)p = 0;
        *(int*)((nint)p + 4) = 0;
        return p;
    }

    /// <summary>
    /// A node's value sits at offset 12, and the key is at the start of that value.
    /// </summary>
    internal unsafe static Std.WideString* GetNodeKeyValue(Std.MapTreeValue._Node* _Pnode)
    {
        return GetKeyValueFromMapValue(GetMapNodeValuePointer(_Pnode));
    }

    /// <summary>
    /// Builds an iterator on the node FindLowerBoundNode returns. That node is the header, the end
    /// position, when the walk records no node.
    /// </summary>
    internal unsafe static Std.MapContainer.iterator* FindMapIterator(Std.MapContainer* p, Std.MapContainer.iterator* r, Std.WideString* _Keyval)
    {
        InitializeMapIterator(r, FindLowerBoundNode(p, _Keyval), p);
        Std.MapContainer.iterator* s = r;
        return s;
    }

    internal unsafe static Std.NativeHandleE* IdentityNativeHandleE(Std.NativeHandleE* p)
    {
        return p;
    }

    /// <summary>
    /// Rejects an invalid iterator, and one on the header (container offset 24). Otherwise it
    /// returns the value at node offset 12.
    /// </summary>
    internal unsafe static Std.MapValue* GetMapValueFromConstIteratorChecked(Std.MapContainer.const_iterator* p)
    {
        if (!IsIteratorValid((Std._Iterator_base_aux*)p))
        {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)p + 4) == *(int*)((nint)GetIteratorContainer((Std._Iterator_base_aux*)p) + 24))
        {
            _invalid_parameter_noinfo();
        }
        Std.MapValue* r = GetMapNodeValuePointer(*(Std.MapTreeValue._Node**)((nint)p + 4));
        return r;
    }

    /// <summary>
    /// Both iterators must be valid and share a container, else _invalid_parameter_noinfo is
    /// called. The result compares the node pointers at offset 4.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool AreConstMapIteratorsEqualChecked(Std.MapContainer.const_iterator* p, Std.MapContainer.const_iterator* _Right)
    {
        if (!IsIteratorValid((Std._Iterator_base_aux*)p) || !IsSameContainer((Std._Iterator_base_aux*)p, (Std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((nint)p + 4) == *(int*)((nint)_Right + 4);
    }

    internal unsafe static Std.MapTreeValue._Node* GetConstMapNodePointer(Std.MapContainer.const_iterator* p)
    {
        Std.MapTreeValue._Node* r = *(Std.MapTreeValue._Node**)((nint)p + 4);
        return r;
    }

    /// <summary>
    /// Routes through InitIteratorAt on a const_iterator, so both iterator kinds share one layout
    /// and one initialization.
    /// </summary>
    internal unsafe static Std.MapContainer.iterator* InitializeMapIterator(Std.MapContainer.iterator* p, Std.MapTreeValue._Node* _Pnode, Std.MapContainer* _Plist)
    {
        InitIteratorAt((Std.MapContainer.const_iterator*)p, _Pnode, _Plist);
        return p;
    }

    internal unsafe static Std.MapValue* GetMapValueFromIterator(Std.MapContainer.iterator* p)
    {
        Std.MapValue* r = GetMapValueFromConstIteratorChecked((Std.MapContainer.const_iterator*)p);
        return r;
    }

    /// <summary>
    /// Deque layout: first at offset 12, used end at 16, storage end at 20, with 24-byte elements.
    /// This count runs from first to offset 20, and is 0 when first is null. For example, first at
    /// 4096 and offset 20 at 4168 give 72 bytes, so 3.
    /// </summary>
    internal unsafe static uint GetDequeSize(Std.DequeContainer* p)
    {
        uint r = *(int*)((nint)p + 12) == 0 ? 0 : (uint)((*(int*)((nint)p + 20) - *(int*)((nint)p + 12)) / 24);
        return r;
    }

    /// <summary>
    /// Built from the used end at offset 16.
    /// </summary>
    internal unsafe static Std.Vector3Iterator* GetDequeEndIterator(Std.DequeContainer* p, Std.Vector3Iterator* r)
    {
        InitVectorPointer(r, *(AMath.Vector3**)((nint)p + 16), (Std._Container_base_aux*)p);
        Std.Vector3Iterator* s = r;
        return s;
    }

    /// <summary>
    /// The allocator's limit for 24-byte elements, 0xFFFFFFFF / 24, as MaxVectorCount gives it for
    /// 8-byte ones; p is not read, so the pointers ReserveDequeStorage has zeroed don't matter.
    /// </summary>
    internal unsafe static uint GetDequeMaxSize(Std.DequeContainer* p)
    {
        uint r = 178956970u;
        return r;
    }

    /// <summary>
    /// Zeroes all three pointers first, returns false for a capacity of 0, and otherwise compares
    /// the request against GetDequeMaxSize. A passing request allocates _Capacity vectors, sets
    /// used end to first and storage end to first plus _Capacity * 24 bytes; for example, 2 vectors
    /// span 48 bytes.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ReserveDequeStorage(Std.DequeContainer* p, uint _Capacity)
    {
        *(int*)((nint)p + 12) = 0;
        *(int*)((nint)p + 16) = 0;
        *(int*)((nint)p + 20) = 0;
        bool r;
        if (_Capacity == 0)
        {
            r = false;
        }
        else
        {
            if (GetDequeMaxSize(p) < _Capacity)
            {
                ThrowDequeLength();
            }
            else
            {
                *(AMath.Vector3**)((nint)p + 12) = AllocateVectorBuffer((Std.DequeAllocator*)((nint)p + 8), _Capacity);
                *(int*)((nint)p + 16) = *(int*)((nint)p + 12);

                *(int*)((nint)p + 20) = *(int*)((nint)p + 12) + (int)_Capacity * 24;
            }

            r = true;
        }
        return r;
    }

    internal unsafe static void ClearDequeStorage(Std.DequeContainer* p)
    {
        // destroy and deallocate old array
        if (*(int*)((nint)p + 12) != 0)
        {
            // Only the used range from first to used end is destroyed. The buffer is freed with
            // the count of the whole storage span, (storage end - first) / 24.
            DestroyVectorRange(p, *(AMath.Vector3**)((nint)p + 12), *(AMath.Vector3**)((nint)p + 16));
            FreeVectorBuffer((Std.DequeAllocator*)((nint)p + 8), *(AMath.Vector3**)((nint)p + 12), (uint)((*(int*)((nint)p + 20) - *(int*)((nint)p + 12)) / 24));
        }

        *(int*)((nint)p + 12) = 0;
        *(int*)((nint)p + 16) = 0;
        *(int*)((nint)p + 20) = 0;
    }

    /// <summary>
    /// Fills _Count copies of *_Val starting at _Ptr and returns the address just past them, _Count
    /// * 24 bytes further on. For example, 3 vectors advance 72 bytes.
    /// </summary>
    internal unsafe static AMath.Vector3* FillDequeRange(Std.DequeContainer* p, AMath.Vector3* _Ptr, uint _Count, AMath.Vector3* _Val)
    {
        UninitializedFillVectors(_Ptr, _Count, _Val, (Std.DequeAllocator*)((nint)p + 8));
        AMath.Vector3* r = (AMath.Vector3*)((nint)_Ptr + (int)(_Count * 24u));
        return r;
    }

    internal unsafe static Std.DequeAllocator* IdentityDequeAllocator(Std.DequeAllocator* p)
    {
        return p;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static Std.DequeAllocator* AssignDequeAllocator(Std.DequeAllocator* p, Std.DequeAllocator* r)
    {
        return p;
    }

    /// <summary>
    /// The color byte is at node offset 45. InitializeMapHeader sets it to 1 on the header, and
    /// FindLowerBoundNode walks only while it reads 0.
    /// </summary>
    internal unsafe static sbyte* GetMapNodeColorPointer(Std.MapTreeValue._Node* _Pnode)
    {
        sbyte* r = (sbyte*)((nint)_Pnode + 45);
        return r;
    }

    /// <summary>
    /// Map node layout is left link at 0, right at 4 and parent at 8.
    /// </summary>
    internal unsafe static Std.MapTreeValue._Node** GetMapNodeLeftPointer(Std.MapTreeValue._Node* _Pnode)
    {
        Std.MapTreeValue._Node** r = (Std.MapTreeValue._Node**)_Pnode;
        return r;
    }

    internal unsafe static Std.MapTreeValue._Node** GetMapNodeRightPointer(Std.MapTreeValue._Node* _Pnode)
    {
        Std.MapTreeValue._Node** r = (Std.MapTreeValue._Node**)((nint)_Pnode + 4);
        return r;
    }

    internal unsafe static Std.MapTreeValue._Node** GetMapNodeParentPointer(Std.MapTreeValue._Node* _Pnode)
    {
        Std.MapTreeValue._Node** r = (Std.MapTreeValue._Node**)((nint)_Pnode + 8);
        return r;
    }

    internal unsafe static Std.MapValue* GetMapNodeValuePointer(Std.MapTreeValue._Node* _Pnode)
    {
        Std.MapValue* r = (Std.MapValue*)((nint)_Pnode + 12);
        return r;
    }

    /// <summary>
    /// Built on the header's left link, the leftmost node, which is the header of an empty map.
    /// </summary>
    internal unsafe static Std.MapContainer.iterator* GetMapBeginIterator(Std.MapContainer* p, Std.MapContainer.iterator* r)
    {
        InitializeMapIterator(r, *GetMapNodeLeftPointer(*(Std.MapTreeValue._Node**)((nint)p + 24)), p);
        return r;
    }

    /// <summary>
    /// Reads the count field at offset 28, which InitializeMapHeader sets to 0.
    /// </summary>
    internal unsafe static uint GetMapSize(Std.MapContainer* p)
    {
        uint r = (uint)(*(int*)((nint)p + 28));
        return r;
    }

    /// <summary>
    /// Allocates the header and marks its color byte 1. The header's left link, the root slot, the
    /// rightmost slot and the header's parent link all point back at the header, and the count is
    /// 0, so an empty map is one whose links all lead to the header.
    /// </summary>
    internal unsafe static void InitializeMapHeader(Std.MapContainer* p)
    {
        *(Std.MapTreeValue._Node**)((nint)p + 24) = AllocateMapHeadNode(p);
        *GetMapNodeColorPointer(*(Std.MapTreeValue._Node**)((nint)p + 24)) = 1;
        *GetMapNodeLeftPointer(*(Std.MapTreeValue._Node**)((nint)p + 24)) = *(Std.MapTreeValue._Node**)((nint)p + 24);
        *RootLinkSlot(p) = *(Std.MapTreeValue._Node**)((nint)p + 24);
        *RightmostLinkSlot(p) = *(Std.MapTreeValue._Node**)((nint)p + 24);
        *GetMapHeaderParentPointer(p) = *(Std.MapTreeValue._Node**)((nint)p + 24);
        *(int*)((nint)p + 28) = 0;
    }

    internal unsafe static Std.MapTreeValue._Node* FindLowerBoundNode(Std.MapContainer* p, Std.WideString* _Keyval)
    {
        // find leftmost node not less than _Keyval
        Std.MapTreeValue._Node* _Pnode = *RootLinkSlot(p);
        // The header is the default result, so a walk that records no node yields the end
        // position.
        Std.MapTreeValue._Node* _Wherenode = *(Std.MapTreeValue._Node**)((nint)p + 24);
        // Stops at the first node whose color byte is not 0, such as the header. In an empty map
        // the root is the header, so the loop does not run.
        while (*GetMapNodeColorPointer(_Pnode) == 0)
        {
            // A node whose key is less than _Keyval sends the walk to its right child. Any other
            // node is recorded as the candidate, and the walk continues to its left child.
            if (IsKeyLess((Std.KeyComparer*)((nint)p + 8), GetNodeKeyValue(_Pnode), _Keyval))
            {
                _Pnode = *GetMapNodeRightPointer(_Pnode);
            }
            else
            {
                _Wherenode = _Pnode;
                _Pnode = *GetMapNodeLeftPointer(_Pnode);
            }
        }

        Std.MapTreeValue._Node* s = _Wherenode;
        return s;
    }

    /// <summary>
    /// Returns the parent link of the header node stored at offset 24.
    /// </summary>
    internal unsafe static Std.MapTreeValue._Node** GetMapHeaderParentPointer(Std.MapContainer* p)
    {
        Std.MapTreeValue._Node** r = GetMapNodeParentPointer(*(Std.MapTreeValue._Node**)((nint)p + 24));
        return r;
    }

    /// <summary>
    /// The key is the first member of the value, so the same address serves for both.
    /// </summary>
    internal unsafe static Std.WideString* GetKeyValueFromMapValue(Std.MapValue* _Val)
    {
        Std.WideString* p = (Std.WideString*)_Val;
        return p;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static Std.NativeHandleE* AssignNativeHandleE(Std.NativeHandleE* p, Std.NativeHandleE* r)
    {
        return p;
    }

    /// <summary>
    /// The count is not read; the node is freed with delete.
    /// </summary>
    internal unsafe static void DestroyMapNodeStorage(Std.MapNodeAllocator* p, Std.MapTreeValue._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static void DisposeMapNodePointer(Std.MapNodePtrAllocator* p, Std.MapTreeValue._Node** _Ptr)
    {
        ReleaseNodeLinkPointer(_Ptr);
    }
}

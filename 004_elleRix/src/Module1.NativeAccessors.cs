/*
 * Static helpers for native memory: most read the first 8-byte field of a wrapper as a pointer,
 * cast one node type to another, or pass their arguments to a helper routine unchanged. Counted
 * buffers are shared by copying the data pointer and adding one reference on the header 16 bytes
 * before it; the Release and Get…Buffer methods work on that same header. InitializeIfcModule has
 * to succeed before the native layers are used, and UninitializeIfcModule takes them down in the
 * reverse order. Other methods decode packed color, transparency and trait bits, parse IFC text
 * values with a regular expression, and pass geometry-dumper calls to simplifier drawing routines.
 * No fields are held; each method works only on the pointers and values it is given.
 */
using System.Text.RegularExpressions;
using elleRix.IFC;

internal unsafe partial class Module1
{
    /// <summary>
    /// The wrapper's first 8 bytes hold the view pointer, so one dereference returns it; ReadGsView
    /// reads the same field.
    /// </summary>
    internal static OdGsView* ReadViewPointer(NativeRecord123* self)
    {
        return *(OdGsView**)self;
    }

    /// <summary>
    /// A plain pointer cast: the address stays the same and nothing is converted, so the node must
    /// really have the target layout.
    /// </summary>
    internal static std.NodeLinkA* CastToAmmPointer(std.NodeBase* self)
    {
        return (std.NodeLinkA*)self;
    }

    internal static std.NodeTraits* CastToAozPointer(std.NodeBase* self)
    {
        return (std.NodeTraits*)self;
    }

    /// <summary>
    /// The Buffer pointer is the header that the Get…Buffer methods return (data minus 16), and it
    /// is cast straight to the counter, so the counter sits at the start of that header.
    /// </summary>
    internal static void ReleaseAitBuffer(ait.Buffer* buffer)
    {
        DecrementRefCount((OdRefCounter*)buffer);
    }

    internal static void ReleaseAivBuffer(aiv.Buffer* buffer)
    {
        DecrementRefCount((OdRefCounter*)buffer);
    }

    /// <summary>
    /// The copy shares the buffer instead of duplicating its elements; after the call, self and
    /// source point at the same data. source must hold a pointer into a counted buffer, because its
    /// header is reached by subtracting 16.
    /// </summary>
    internal static ait* CopyAitReference(ait* self, ait* source)
    {
        // Reads the raw data pointer from the source; reference-counted payloads keep their
        // counter header 16 bytes before the data pointer.
        long data = *(long*)source;
        *(long*)self = data;
        // The pointer is copied and the counter of the shared header is incremented, so this copy
        // holds its own reference.
        System.Threading.Interlocked.Increment(ref *(int*)(OdRefCounter*)(data - 16L));
        // Returning self lets the call serve as an assignment that yields its target.
        return self;
    }

    internal static aiv* CopyAivReference(aiv* self, aiv* source)
    {
        long data = *(long*)source;
        *(long*)self = data;
        // Same pattern as the ait copy: the header sits 16 bytes before the data, and one
        // reference is added for this copy.
        System.Threading.Interlocked.Increment(ref *(int*)(OdRefCounter*)(data - 16L));
        // Interlocked makes the increment atomic, so copies made on different threads cannot lose
        // a count.
        return self;
    }

    internal static vy* CopyVyReference(vy* self, vy* source)
    {
        long data = *(long*)source;
        *(long*)self = data;
        // The counter header sits 16 bytes before the data pointer, so the header of the shared
        // buffer is found by subtracting 16; one reference is added here.
        System.Threading.Interlocked.Increment(ref *(int*)(OdRefCounter*)(data - 16L));
        return self;
    }

    /// <summary>
    /// The wrapper's first field is the rule pointer.
    /// </summary>
    internal static OdDAI.WhereRule* ReadWhereRule(yg* self)
    {
        return *(OdDAI.WhereRule**)self;
    }

    /// <summary>
    /// The body is empty, so the object id keeps its contents after the call.
    /// </summary>
    internal static void ResetObjectId(OdDAIObjectId* pObject)
    {
    }

    internal static OdDAI.Attribute* ReadAttribute(yf* self)
    {
        return *(OdDAI.Attribute**)self;
    }

    /// <summary>
    /// A constant result that does not depend on any input.
    /// </summary>
    internal static bool AlwaysTrue()
    {
        return true;
    }

    /// <summary>
    /// For example, a stored data pointer of 1040 gives a header at 1024.
    /// </summary>
    internal static wc.Buffer* GetBufferFromPointer(wc* self)
    {
        // The buffer header precedes the element data by 16 bytes, so subtracting 16 from the
        // stored data pointer yields the header.
        return (wc.Buffer*)(*(long*)self - 16L);
    }

    internal static bool AlwaysFalse()
    {
        return false;
    }

    /// <summary>
    /// Only the contents are cleared and the storage stays allocated, like DeleteAnsiString called
    /// with bit 0 clear.
    /// </summary>
    internal static void ReleaseAnsiString(OdAnsiString* pObject)
    {
        ClearAnsiString(pObject);
    }

    /// <summary>
    /// self is returned even after the storage was freed, so with bit 0 set the caller must not use
    /// the returned pointer.
    /// </summary>
    internal static void* DeleteAnsiString(OdAnsiString* self, uint flags)
    {
        ClearAnsiString(self);
        // Bit 0 of flags asks for the storage to be freed as well; without it only the contents
        // are cleared, as for an object that lives inside something else.
        if ((flags & 1u) != 0u)
        {
            // The 8 passed here is the object size handed to delete.
            delete((void*)self, 8ul);
        }

        return (void*)self;
    }

    /// <summary>
    /// Identity: the pointer comes back unchanged.
    /// </summary>
    internal static OdDAI.NamedType** ReturnNamedTypePointer(OdDAI.NamedType** value)
    {
        return value;
    }

    /// <summary>
    /// The body is empty: nothing is constructed or written at pointer.
    /// </summary>
    internal static void NoOpNamedTypeAllocate(std.NodeLinkB* allocator, OdDAI.NamedType** pointer)
    {
    }

    /// <summary>
    /// The node base's first 8 bytes are read as a node pointer and passed to ghv together with the
    /// same address viewed as the allocator and the value; ghv's result is returned unchanged.
    /// </summary>
    internal static std.NodePointer* CreateNamedTypeNode(std.NodeBase* self, OdDAI.NamedType** value)
    {
        return ghv((std.NodeLinkB*)self, *(std.NodePointer**)self, value);
    }

    /// <summary>
    /// Copies the 8-byte pointer value only; unlike the Copy…Reference methods, no counter is
    /// touched.
    /// </summary>
    internal static void CopyNodePointer(std.NodePointer** target, std.NodePointer** source)
    {
        *(long*)target = *(long*)source;
    }

    internal static std.NodeLinkA* ReturnAmmPointer(std.NodeLinkA* value)
    {
        return value;
    }

    internal static OdAnsiString* ReturnAnsiString(OdAnsiString* argument)
    {
        return argument;
    }

    internal static std.NodeTraits* CastToAozFromApj(std.apj* self)
    {
        return (std.NodeTraits*)self;
    }

    /// <summary>
    /// Sizes below 4096 bytes go to AllocateMemory and larger ones to frx: for example, 100 nodes
    /// are 4000 bytes and take AllocateMemory, while 103 nodes are 4120 bytes and take frx.
    /// </summary>
    internal static std.NodePointer* AllocateNodeArray(std.NodeLinkB* self, ulong count)
    {
        // The bound keeps count * 40 from overflowing a 64-bit size (40 is the node size in
        // bytes); larger counts go to fks instead of allocating.
        if (count > 461168601842738790ul)
        {
            // The largest accepted count, 461168601842738790, needs 18446744073709551600 bytes,
            // just under the 64-bit maximum of 18446744073709551615; one more node would wrap.
            fks();
        }

        // For example, 3 nodes need 3 * 40 = 120 bytes.
        ulong byteCount = count * 40ul;
        void* memory;
        // A zero count gives a null pointer instead of an allocation.
        if (byteCount == 0ul)
        {
            memory = null;
        }
        else if (byteCount >= 4096ul)
        {
            // A request of exactly 4096 bytes already takes this branch.
            memory = frx(byteCount);
        }
        else
        {
            memory = AllocateMemory(byteCount);
        }

        // The raw storage is returned typed as a node pointer; a zero count always yields null.
        return (std.NodePointer*)memory;
    }

    /// <summary>
    /// Both assignment entry points pass to AssignAnsiString2 unchanged, so they behave the same.
    /// </summary>
    internal static void AssignAnsiString(OdAnsiString* pElement, OdAnsiString* value)
    {
        AssignAnsiString2(pElement, value);
    }

    internal static void AssignAnsiStringCopy(OdAnsiString* pElement, OdAnsiString* value)
    {
        AssignAnsiString2(pElement, value);
    }

    /// <summary>
    /// other is ignored and self is returned untouched, so this assignment never changes the target
    /// iterator.
    /// </summary>
    internal static OdDAI.aq.__l2.aiy* ReturnIteratorReference(OdDAI.aq.__l2.aiy* self, OdDAI.aq.__l2.aiy* other)
    {
        return self;
    }

    internal static OdDAI.ap.__l2.aix* ReturnIteratorReferenceAp(OdDAI.ap.__l2.aix* self, OdDAI.ap.__l2.aix* other)
    {
        return self;
    }

    internal static OdDAI.ao.__l2.aiw* ReturnIteratorReferenceAo(OdDAI.ao.__l2.aiw* self, OdDAI.ao.__l2.aiw* other)
    {
        return self;
    }

    /// <summary>
    /// Same steps as CreateNamedTypeNode.
    /// </summary>
    internal static std.NodePointer* CreateNamedTypeNodeFromPointer(std.NodeBase* self, OdDAI.NamedType** value)
    {
        return ghv((std.NodeLinkB*)self, *(std.NodePointer**)self, value);
    }

    internal static std.NodePointer** ReturnNodePointer(std.NodePointer** value)
    {
        return value;
    }

    internal static std.NodePointer** ReturnNodePointerArg(std.NodePointer** argument)
    {
        return argument;
    }

    /// <summary>
    /// The same size calculation as AllocateNodeArray, but nothing is allocated; for example, 2
    /// nodes give 80 bytes.
    /// </summary>
    internal static ulong ComputeNodeByteSize(ulong count)
    {
        // Same overflow guard as AllocateNodeArray: count * 40 must fit in 64 bits.
        if (count > 461168601842738790ul)
        {
            fks();
        }

        return count * 40ul;
    }

    internal static aep* CopyAepReference(aep* self, aep* source)
    {
        long data = *(long*)source;
        *(long*)self = data;
        // The header sits 16 bytes before the payload; the copy holds its own reference, so one
        // reference is added here.
        System.Threading.Interlocked.Increment(ref *(int*)(OdRefCounter*)(data - 16L));
        return self;
    }

    internal static OdDAI.NamedType** ReturnNamedTypeArg(OdDAI.NamedType** argument)
    {
        return argument;
    }

    /// <summary>
    /// The body is empty, so the node storage is not released here.
    /// </summary>
    internal static void NoOpNodeDeallocate(std.NodeLinkA* self, std.NodePointer* pointer)
    {
    }

    /// <summary>
    /// The allocator argument is not used; only the 8-byte pointer value is copied.
    /// </summary>
    internal static void AssignNamedTypePointer(std.NodeLinkB* allocator, OdDAI.NamedType** pointer, OdDAI.NamedType** value)
    {
        *(long*)pointer = *(long*)value;
    }

    internal static void AssignNodePointer(std.NodePointer** target, std.NodePointer** source)
    {
        *(long*)target = *(long*)source;
    }

    internal static std.NodePointer** ReturnNodePointerRef(std.NodePointer** argument)
    {
        return argument;
    }

    /// <summary>
    /// Stores the new pointer and returns the old one: if *value held A and *newValue held B,
    /// *value becomes B and A is returned.
    /// </summary>
    internal static std.NodePointer* ExchangeNodePointer(std.NodePointer** value, void** newValue)
    {
        std.NodePointer* previous = *value;
        *value = (std.NodePointer*)*newValue;
        return previous;
    }

    /// <summary>
    /// The object's first field points at the characters; GetAnsiStringHeader finds their header 16
    /// bytes before that address.
    /// </summary>
    internal static sbyte* ReadAnsiStringChars(OdAnsiString* self)
    {
        return *(sbyte**)self;
    }

    internal static OdStringDataA* GetAnsiStringHeader(OdAnsiString* self)
    {
        // The string object stores a pointer to its characters; the OdStringDataA header lives 16
        // bytes before them.
        return (OdStringDataA*)(*(long*)self - 16L);
    }

    /// <summary>
    /// The value is cleared first, and self is returned so the call can be chained.
    /// </summary>
    internal static OdString* PrepareString(OdString* self)
    {
        ClearOdStringValue(self);
        return self;
    }

    /// <summary>
    /// C# char is a 16-bit UTF-16 unit, so the pointer can be reinterpreted as ushort without
    /// copying; gip's result is returned unchanged.
    /// </summary>
    internal static int CompareStringToChars(OdString* self, char* otherString)
    {
        return gip(self, (ushort*)otherString);
    }

    /// <summary>
    /// A pointer wrapper counts as null when its first 8 bytes are zero.
    /// </summary>
    internal static bool IsNullObjectPtr(OdBaseObjectPtr* self)
    {
        return *(long*)self == 0L;
    }

    /// <summary>
    /// Compares addresses, not contents: two distinct type descriptors never compare equal, even
    /// when they hold the same data.
    /// </summary>
    internal static bool IsSameValueType(OdRxValueType* self, OdRxValueType* rhs)
    {
        return self == rhs;
    }

    /// <summary>
    /// Placement form: no memory is allocated, and the object is built in the storage it is given.
    /// </summary>
    internal static void* @new(ulong size, OdRxValueStorage* loc)
    {
        return (void*)loc;
    }

    /// <summary>
    /// Matches the placement new; the storage belongs to the caller, so nothing is freed.
    /// </summary>
    internal static void delete(void* memory, OdRxValueStorage* loc)
    {
    }

    /// <summary>
    /// The handle is the first 64-bit field.
    /// </summary>
    internal static ulong ReadDbHandleValue(OdDbHandle* self)
    {
        return *(ulong*)self;
    }

    /// <summary>
    /// The first 8 bytes are copied before fsv runs, so fsv sees self already holding rhs's leading
    /// field; realloc is passed through unchanged.
    /// </summary>
    internal static OdRxValue* CopyRxValue(OdRxValue* self, OdRxValue* rhs, bool realloc)
    {
        *(long*)self = *(long*)rhs;
        fsv(self, rhs, realloc);
        return self;
    }

    /// <summary>
    /// NaN is not equal to itself, so a plain equality test could not detect it; double.IsNaN can.
    /// </summary>
    internal static bool IsNaNValue(double* value)
    {
        return double.IsNaN(*value);
    }

    /// <summary>
    /// True only for 2147483647.
    /// </summary>
    internal static bool IsIntMaxValue(int value)
    {
        return value == int.MaxValue;
    }

    internal static bool IsValidObjectId(OdDAIObjectId* element)
    {
        // The result of IsObjectIdNull is returned unchanged despite the method name.
        return IsObjectIdNull(element);
    }

    internal static int ComputeInclusiveRange(int upper, int lower)
    {
        // Count of an inclusive bound pair: upper 5 and lower 1 give 5; equal bounds give 1; upper
        // below lower gives zero or a negative number.
        int interval = upper - lower + 1;
        return interval;
    }

    /// <summary>
    /// The type argument is not read: the result depends on value alone, and the overloads differ
    /// only in the parameter type.
    /// </summary>
    internal static bool IsNotNullObjectId(OdDAIObjectId* value, OdDAI.ye* type)
    {
        return !IsReferenceObjectId(value);
    }

    internal static bool IsNotNullObjectIdBbm(OdDAIObjectId* value, OdDAI.bbm* type)
    {
        return !IsReferenceObjectId(value);
    }

    internal static bool IsNotNullObjectIdBbn(OdDAIObjectId* value, OdDAI.bbn* type)
    {
        return !IsReferenceObjectId(value);
    }

    /// <summary>
    /// No copy is made; the returned bytes are the GUID's own storage and stay valid only as long
    /// as it does.
    /// </summary>
    internal static sbyte* CastGuidToSbytePointer(OdDAI.CompressedGUID* guid)
    {
        return (sbyte*)guid;
    }

    /// <summary>
    /// The pattern is not anchored, so a match can start anywhere: "x ifctext('a')" yields a.
    /// Doubled quotes are kept as they are, so ifctext('it''s') yields it''s. A null text makes
    /// Regex.Match throw ArgumentNullException.
    /// </summary>
    internal static string ExtractIfcText(string text)
    {
        // Accepts ifctext(...) or ifclabel(...); when the payload is wrapped in single quotes,
        // ValueString gets the text between them, otherwise Value gets the whole parenthesized
        // payload.
        Match match = Regex.Match(text, "ifc(text|label)\\((('(?<ValueString>.*)')|(?<Value>.*))\\)");
        Group quoted = match.Groups["ValueString"];
        // The quoted form is tried first, so 'abc' yields abc without the quotes.
        if (quoted.Success)
        {
            return quoted.Value;
        }

        // Value holds everything between the parentheses, so ifclabel(abc) yields abc.
        Group plain = match.Groups["Value"];
        // For example, IFCLABEL(abc) does not match because the pattern is case-sensitive, and the
        // input comes back unchanged.
        if (plain.Success)
        {
            return plain.Value;
        }

        // With no match the input is returned as is, so plain text passes through.
        return text;
    }

    /// <summary>
    /// The name is kept as given; only the value is stripped of its ifctext or ifclabel wrapper.
    /// </summary>
    internal static ElleRixAttribute<string> CreateIfcNativeAttribute(string name, string value)
    {
        string text = ExtractIfcText(value);
        return new ElleRixAttribute<string>(name, text);
    }

    /// <summary>
    /// The field is zeroed first so that gll starts from an empty pointer.
    /// </summary>
    internal static kv* InitializeFromObjectPtr(kv* self, OdBaseObjectPtr* pObject)
    {
        *(long*)self = 0L;
        gll(self, *(OdRxObject**)pObject);
        return self;
    }

    /// <summary>
    /// Only the field is set to zero; no other routine is called.
    /// </summary>
    internal static kv* ClearPointer(kv* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// The iterator pointer is the wrapper's first field, as in the other Read… accessors that
    /// follow.
    /// </summary>
    internal static OdDAI.InstanceIterator* ReadInstanceIterator(ckc* self)
    {
        return *(OdDAI.InstanceIterator**)self;
    }

    /// <summary>
    /// Release goes through glm with the whole wrapper, not through the pointer that
    /// ReadInstanceIterator returns.
    /// </summary>
    internal static void ReleaseInstanceIterator(ckc* self)
    {
        glm(self);
    }

    internal static OdDAI.Entity* ReadEntity(kw* self)
    {
        return *(OdDAI.Entity**)self;
    }

    internal static OdDAI.ConstIterator* ReadConstIterator(ain* self)
    {
        return *(OdDAI.ConstIterator**)self;
    }

    internal static void ReleaseConstIterator(ain* self)
    {
        gln(self);
    }

    internal static OdDAI.Iterator* ReadIterator(aio* self)
    {
        return *(OdDAI.Iterator**)self;
    }

    internal static void ReleaseIterator(aio* self)
    {
        glo(self);
    }

    internal static OdDAI.Model* ReadModel(akv* self)
    {
        return *(OdDAI.Model**)self;
    }

    internal static OdDAI.Attribute* ReadAttributeValue(yf* self)
    {
        return *(OdDAI.Attribute**)self;
    }

    /// <summary>
    /// Returns self after zeroing it, so it can be used as a constructor result.
    /// </summary>
    internal static yf* ResetAttributePointer(yf* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Each Get…FromRxValue accessor hands the value to its own mk helper and returns that helper's
    /// pointer unchanged.
    /// </summary>
    internal static double* GetDoubleFromRxValue(OdRxValue* value)
    {
        return mka(value);
    }

    internal static OdDAIObjectId* GetObjectIdFromRxValue(OdRxValue* value)
    {
        return mkb(value);
    }

    internal static OdDAI.Aggr** GetAggrFromRxValue(OdRxValue* value)
    {
        return mkc(value);
    }

    internal static OdDAI.Entity** GetEntityFromRxValue(OdRxValue* value)
    {
        return mkd(value);
    }

    internal static yf* GetAttributeFromRxValue(OdRxValue* value)
    {
        return mke(value);
    }

    internal static OdDAI.CompressedGUID* GetGuidFromRxValue(OdRxValue* value)
    {
        return mkf(value);
    }

    internal static int* GetIntFromRxValue(OdRxValue* value)
    {
        return mkg(value);
    }

    internal static OdString* GetStringFromRxValue(OdRxValue* value)
    {
        return mkh(value);
    }

    internal static OdTCKind* GetTypeKindFromRxValue(OdRxValue* value)
    {
        return mki(value);
    }

    internal static sbyte** GetSbyteFromRxValue(OdRxValue* value)
    {
        return mkj(value);
    }

    internal static OdDAI.abw** GetAbwFromRxValue(OdRxValue* value)
    {
        return mkk(value);
    }

    internal static OdDAI.Enum** GetEnumFromRxValue(OdRxValue* value)
    {
        return mkl(value);
    }

    internal static ulong* GetUlongFromRxValue(OdRxValue* value)
    {
        return mkm(value);
    }

    internal static OdDAI.ye** GetYeFromRxValue(OdRxValue* value)
    {
        return mkn(value);
    }

    /// <summary>
    /// The attribute pointer is read from pObject's first field and passed to glt, which sets self.
    /// </summary>
    internal static yf* AssignAttributePointer(yf* self, yf* pObject)
    {
        glt(self, *(OdDAI.Attribute**)pObject);
        return self;
    }

    internal static OdDAI.Attribute* ReadAttributeHandle(yf* self)
    {
        return *(OdDAI.Attribute**)self;
    }

    /// <summary>
    /// Same result as IsValidObjectId; the Gm, Gp and Gz variants are copies with identical bodies.
    /// </summary>
    internal static bool IsValidObjectIdGm(OdDAIObjectId* element)
    {
        return IsObjectIdNull(element);
    }

    internal static int ComputeInclusiveRangeGm(int upper, int lower)
    {
        return upper - lower + 1;
    }

    internal static bool IsNotNullObjectIdGm(OdDAIObjectId* value, OdDAI.ye* type)
    {
        return !IsReferenceObjectId(value);
    }

    internal static bool IsNotNullObjectIdGmBbm(OdDAIObjectId* value, OdDAI.bbm* type)
    {
        return !IsReferenceObjectId(value);
    }

    internal static bool IsNotNullObjectIdGmBbn(OdDAIObjectId* value, OdDAI.bbn* type)
    {
        return !IsReferenceObjectId(value);
    }

    /// <summary>
    /// Only odrxInitialize is checked; whatever the later calls return is not examined, so
    /// InitSuccess follows once the first step has passed.
    /// </summary>
    internal static IfcImportStatus InitializeIfcModule(OdRxSystemServices* services)
    {
        // If the runtime core fails to start, nothing else is initialized and the caller gets
        // OdrxLoadError.
        if (!odrxInitialize(services))
        {
            return IfcImportStatus.OdrxLoadError;
        }

        odDbRootInitialize();
        odgsInitialize();
        // The IFC module is started last, after the database root and graphics layers it depends
        // on, and uses the facet modeler for geometry.
        odIfcInitialize(false, true, ModelerType.kFacetModeler);

        return IfcImportStatus.InitSuccess;
    }

    internal static void UninitializeIfcModule()
    {
        // Shutdown runs in the reverse order of InitializeIfcModule, so each layer closes before
        // the layers under it.
        odIfcUninitialize();
        odgsUninitialize();
        odDbRootUninitialize();
        odrxUninitialize();
    }

    /// <summary>
    /// GetNumericShort reads the index out of the packed 32-bit color word.
    /// </summary>
    internal static short ReadColorIndex(OdCmEntityColor* color)
    {
        return GetNumericShort((uint*)color);
    }

    internal static byte ReadColorRed(OdCmEntityColor* color)
    {
        // The lowest byte of the packed color is taken as red.
        return (byte)(*(int*)color);
    }

    /// <summary>
    /// The same low-byte read on a raw RGBM word: 16744512 (0x00FF8040) gives 64.
    /// </summary>
    internal static byte ReadColorRedFromRgb(uint* pRGBM)
    {
        return (byte)(*(int*)pRGBM);
    }

    /// <summary>
    /// For example, 0x02000080 has method 2 and gives alpha 128, while 0x01000080 gives 255.
    /// </summary>
    internal static byte ReadTransparencyAlpha(OdCmTransparency* transparency)
    {
        uint value = *(uint*)transparency;
        // The top byte is the transparency method; only method 2 carries an explicit alpha in the
        // low byte, and any other method reads as fully opaque (255).
        if ((byte)(value >> 24) != 2)
        {
            return 255;
        }

        return (byte)value;
    }

    internal static double ReadTransparencyRatio(OdCmTransparency* transparency)
    {
        // The alpha is scaled to 0..1; for example, 128 gives about 0.502 and opaque gives 1.0.
        return ReadTransparencyAlpha(transparency) / 255d;
    }

    internal static bool IsDeviceFalse(OdGsBaseVectorizeDevice* device)
    {
        return false;
    }

    /// <summary>
    /// Flags 5 (binary 101) give false here, true in IsTraitBitZeroSet, and false in
    /// IsTraitBitTwoClear.
    /// </summary>
    internal static bool IsTraitBitOneSet(OdGiSubEntityTraitsData* traits)
    {
        // Bit 1 of the first flags word.
        return ((*(ushort*)traits >> 1) & 1) != 0;
    }

    internal static bool IsTraitBitZeroSet(OdGiSubEntityTraitsData* traits)
    {
        return (*(ushort*)traits & 1) != 0;
    }

    internal static bool IsTraitBitTwoClear(OdGiSubEntityTraitsData* traits)
    {
        // True when bit 2 of the flags word is 0.
        return (((ushort)~*(ushort*)traits >> 2) & 1) != 0;
    }

    /// <summary>
    /// The conveyor callbacks below are empty or return fixed values, so the geometry they receive
    /// is not processed.
    /// </summary>
    internal static void NoOpConveyorContextPoint(OdGiConveyorContext* context, OdGePoint3d* point, OdGeVector3d* first, OdGeVector3d* second)
    {
    }

    internal static bool AlwaysTrueVectorizer(OdGsBaseVectorizer* vectorizer)
    {
        return true;
    }

    internal static bool AlwaysFalseVectorizer(OdGsBaseVectorizer* vectorizer)
    {
        return false;
    }

    internal static void NoOpSetMatrix(OdGsBaseVectorizer* vectorizer, OdGeMatrix3d* matrix)
    {
    }

    internal static void NoOpHandleError(OdGsBaseVectorizer* vectorizer, OdDbStub* drawableId, OdError* error)
    {
    }

    /// <summary>
    /// Passes the vectorizer to GetConveyorOutput2 and returns its result.
    /// </summary>
    internal static OdGiConveyorOutput* GetConveyorOutput(OdGsBaseVectorizer* vectorizer)
    {
        return GetConveyorOutput2(vectorizer);
    }

    internal static bool IsVectorizerFalse(OdGsBaseVectorizer* vectorizer)
    {
        return false;
    }

    internal static bool IsValidObjectIdGp(OdDAIObjectId* element)
    {
        return IsObjectIdNull(element);
    }

    internal static int ComputeInclusiveRangeGp(int upper, int lower)
    {
        return upper - lower + 1;
    }

    internal static bool IsNotNullObjectIdGp(OdDAIObjectId* value, OdDAI.ye* type)
    {
        return !IsReferenceObjectId(value);
    }

    internal static bool IsNotNullObjectIdGpBbm(OdDAIObjectId* value, OdDAI.bbm* type)
    {
        return !IsReferenceObjectId(value);
    }

    internal static bool IsNotNullObjectIdGpBbn(OdDAIObjectId* value, OdDAI.bbn* type)
    {
        return !IsReferenceObjectId(value);
    }

    internal static bool IsTextureFilterFalse(OdGsMaterialTextureDataFiler* filer, OdGiMaterialTextureData* textureData, OdGsFiler* gsFiler)
    {
        return false;
    }

    /// <summary>
    /// The view is cast to OdGsViewImpl to fetch its device, and the device is then read as an
    /// ExGsSimpleDevice, so the view's device must have that type.
    /// </summary>
    internal static ExGsSimpleDevice* GetSimpleDevice(ExSimpleView* view)
    {
        return (ExGsSimpleDevice*)GetViewDevice((OdGsViewImpl*)view);
    }

    /// <summary>
    /// The simple device is handled as a vectorize device for the rectangle update.
    /// </summary>
    internal static void UpdateDeviceRect(ExGsSimpleDevice* device, OdGsDCRect* pUpdatedRect)
    {
        SetDeviceRect((OdGsBaseVectorizeDevice*)device, pUpdatedRect);
    }

    /// <summary>
    /// Color, color index, line weight and fill mode calls are accepted but discarded; the bodies
    /// are empty.
    /// </summary>
    internal static void SetDeviceColor(ExGsSimpleDevice* device, uint color)
    {
    }

    internal static void SetDeviceColorIndex(ExGsSimpleDevice* device, ushort colorIndex)
    {
    }

    internal static void SetDeviceLineWeight(ExGsSimpleDevice* device, OdDb.LineWeight weight, int pixelLineWidth)
    {
    }

    internal static void SetDeviceFillMode(ExGsSimpleDevice* device, OdGiFillType fillMode)
    {
    }

    internal static bool IsSimpleViewFalse(ExSimpleView* view)
    {
        return false;
    }

    /// <summary>
    /// The index pointers go to gsd unchanged.
    /// </summary>
    internal static void ReorderIndices(afo* self, uint* before, uint* first, uint* last)
    {
        gsd(self, before, first, last);
    }

    internal static void NoOpViewDevice(MaterialViewBuffer* view)
    {
    }

    /// <summary>
    /// The cast selects the OdGsViewImpl overload, so this call does not recurse into itself.
    /// </summary>
    internal static void SetViewVisualStyle(MaterialViewBuffer* view, OdGiVisualStyle* visualStyle)
    {
        SetViewVisualStyle((OdGsViewImpl*)view, visualStyle);
    }

    internal static void NoOpSetVectorizer(MaterialViewBuffer* view, OdGsBaseVectorizer* pVect)
    {
    }

    /// <summary>
    /// Returns 1 for every view.
    /// </summary>
    internal static uint ReturnOne(MaterialViewBuffer* view)
    {
        return 1u;
    }

    internal static NativeRecord062* ResetBaPointer(NativeRecord062* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// The pointer is stored directly and mode is ignored; unlike InitializeFromObjectPtr, gll is
    /// not called.
    /// </summary>
    internal static kv* InitializeFromIfcInstance(kv* self, OdIfc.OdIfcInstance* pObject, OdRxObjMod mode)
    {
        *(OdIfc.OdIfcInstance**)self = pObject;
        return self;
    }

    internal static OdGiConveyorGeometryDumper* ReadGeometryDumper(cky* self)
    {
        return *(OdGiConveyorGeometryDumper**)self;
    }

    internal static OdGiConveyorGeometryDumper* ReadGeometryDumperJ(cky* self)
    {
        return *(OdGiConveyorGeometryDumper**)self;
    }

    internal static OdGiConveyorGeometryDumper* ReadGeometryDumperK(cky* self)
    {
        return *(OdGiConveyorGeometryDumper**)self;
    }

    /// <summary>
    /// gsp receives the wrapper itself, not the dumper pointer read from its first field.
    /// </summary>
    internal static void ReleaseGeometryDumper(cky* self)
    {
        gsp(self);
    }

    internal static adx* CopyAdxReference(adx* self, adx* source)
    {
        long data = *(long*)source;
        *(long*)self = data;
        // Pointer copy that adds one reference on the shared header, found 16 bytes before the
        // data pointer.
        System.Threading.Interlocked.Increment(ref *(int*)(OdRefCounter*)(data - 16L));
        return self;
    }

    internal static OdGiModelToViewProc* ReadModelToViewProc(NativeRecord069* self)
    {
        return *(OdGiModelToViewProc**)self;
    }

    internal static OdGsDevice* ReadGsDevice(NativeRecord108* self)
    {
        return *(OdGsDevice**)self;
    }

    /// <summary>
    /// Stores pObject as the first field and ignores mode, like InitializeGsView.
    /// </summary>
    internal static NativeRecord108* InitializeGsDevice(NativeRecord108* self, OdGsDevice* pObject, OdRxObjMod mode)
    {
        *(OdGsDevice**)self = pObject;
        return self;
    }

    internal static OdGsView* ReadGsView(NativeRecord123* self)
    {
        return *(OdGsView**)self;
    }

    internal static NativeRecord123* InitializeGsView(NativeRecord123* self, OdGsView* pObject, OdRxObjMod mode)
    {
        *(OdGsView**)self = pObject;
        return self;
    }

    /// <summary>
    /// FreeMemory, FreeMemoryJ, FreeMemoryK and FreeMemoryL all hand the pointer to odrxFree.
    /// </summary>
    internal static void FreeMemory(void* p)
    {
        odrxFree(p);
    }

    internal static OdIfc.OdDAIApplicationInstancesIterator* ReadApplicationInstancesIterator(ckn* self)
    {
        return *(OdIfc.OdDAIApplicationInstancesIterator**)self;
    }

    internal static void FreeMemoryJ(void* p)
    {
        odrxFree(p);
    }

    internal static OdGiMaterialItem* ReadMaterialItem(NativeRecord059* self)
    {
        return *(OdGiMaterialItem**)self;
    }

    /// <summary>
    /// The header is cast to its counter for the decrement, as in the other Release…Buffer methods.
    /// </summary>
    internal static void ReleaseAdxBuffer(adx.Buffer* buffer)
    {
        DecrementRefCount((OdRefCounter*)buffer);
    }

    internal static adx.Buffer* GetAdxBuffer(adx* self)
    {
        return (adx.Buffer*)(*(long*)self - 16L);
    }

    internal static void ReleaseAfoBuffer(afo.Buffer* buffer)
    {
        DecrementRefCount((OdRefCounter*)buffer);
    }

    internal static afo.Buffer* GetAfoBuffer(afo* self)
    {
        return (afo.Buffer*)(*(long*)self - 16L);
    }

    internal static afo.Buffer* GetAfoBufferMk(afo* self)
    {
        return (afo.Buffer*)(*(long*)self - 16L);
    }

    internal static OdGsDevice* ReadGsDeviceMk(NativeRecord108* self)
    {
        return *(OdGsDevice**)self;
    }

    /// <summary>
    /// The wrapper's address is treated as the simple view itself before it goes to gpm.
    /// </summary>
    internal static void ReleaseSimpleView(abl* self)
    {
        gpm((ExSimpleView*)self);
    }

    internal static void FreeMemoryK(void* p)
    {
        odrxFree(p);
    }

    internal static void FreeMemoryL(void* p)
    {
        odrxFree(p);
    }

    internal static adh.Buffer* GetAdhBuffer(adh* self)
    {
        return (adh.Buffer*)(*(long*)self - 16L);
    }

    internal static adn.Buffer* GetAdnBuffer(adn* self)
    {
        return (adn.Buffer*)(*(long*)self - 16L);
    }

    /// <summary>
    /// For example, a count of 1 gives false and a count of 2 gives true.
    /// </summary>
    internal static bool HasMultipleReferences(afo* self)
    {
        // More than one holder of the shared buffer means a write must not touch it in place; the
        // counter is read from the header 16 bytes before the data.
        return GetRefCount((OdRefCounter*)(*(long*)self - 16L)) > 1;
    }

    /// <summary>
    /// Passes the array to mko and returns its element pointer.
    /// </summary>
    internal static uint* GetAfoUintPointer(afo* self)
    {
        return mko(self);
    }

    /// <summary>
    /// Both uint assigners are empty, so target is left unchanged.
    /// </summary>
    internal static void NoOpUintAssign(uint* target, uint value)
    {
    }

    internal static void NoOpUintAssignD(uint* target, uint value)
    {
    }

    /// <summary>
    /// The uint count is widened by the ulong multiplier, so 10 indices give 40 bytes, and large
    /// counts do not wrap at 32 bits.
    /// </summary>
    internal static void MoveUintElements(uint* pDestination, uint* pSource, uint numElements)
    {
        // numElements counts 32-bit indices, so the byte count is four times it; memmove allows
        // the ranges to overlap.
        memmove((void*)pDestination, (void*)pSource, numElements * 4ul);
    }

    internal static bool AlwaysTrueGuk()
    {
        return true;
    }

    /// <summary>
    /// The polygon and point callbacks are empty; the next ones return 0 or false without reading
    /// their arguments.
    /// </summary>
    internal static void NoOpConveyorPolygon(OdGiConveyorGeometry* geometry, int numPoints, OdGePoint3d* points, OdGeVector3d* normal, OdGeVector3d* extrusion, int marker)
    {
    }

    internal static void NoOpConveyorPoint(OdGiConveyorGeometry* geometry, OdGePoint3d* point, bool flag)
    {
    }

    internal static int ReturnZeroConveyor(OdGiConveyorGeometry* geometry)
    {
        return 0;
    }

    internal static bool IsConveyorBoundsFalse(OdGiConveyorGeometry* geometry, ushort index, bool flag, OdGePoint3d* point, OdGeBoundBlock3d* bounds)
    {
        return false;
    }

    internal static void NoOpConveyorBounds(OdGiConveyorGeometry* geometry, OdGeBoundBlock3d* bounds, uint* result)
    {
    }

    /// <summary>
    /// Identical to IsValidObjectId.
    /// </summary>
    internal static bool IsValidObjectIdGz(OdDAIObjectId* element)
    {
        return IsObjectIdNull(element);
    }

    internal static int ComputeInclusiveRangeGz(int upper, int lower)
    {
        return upper - lower + 1;
    }

    internal static bool IsNotNullObjectIdGz(OdDAIObjectId* value, OdDAI.ye* type)
    {
        return !IsReferenceObjectId(value);
    }

    internal static bool IsNotNullObjectIdGzBbm(OdDAIObjectId* value, OdDAI.bbm* type)
    {
        return !IsReferenceObjectId(value);
    }

    internal static bool IsNotNullObjectIdGzBbn(OdDAIObjectId* value, OdDAI.bbn* type)
    {
        return !IsReferenceObjectId(value);
    }

    /// <summary>
    /// The geometry dumper is treated as an OdGiGeometrySimplifier, and each forwarder below passes
    /// its arguments through unchanged.
    /// </summary>
    internal static void ForwardPolylineToSimplifier(OdGiConveyorGeometryDumper* dumper, OdGiPolyline* lwBuf, OdGeMatrix3d* pXform, uint fromIndex, uint numSegs)
    {
        // The from-index and segment count select which part of the polyline buffer gets drawn.
        DrawSimplifiedPolyline((OdGiGeometrySimplifier*)dumper, lwBuf, pXform, fromIndex, numSegs);
    }

    internal static void ForwardShellToSimplifier(OdGiConveyorGeometryDumper* dumper, int numPoints, OdGePoint3d* vertexList, OdGeVector3d* pNormal, OdGeVector3d* pExtrusion, long baseSubEntMarker)
    {
        // The sub-entity marker is passed as a 64-bit value along with the points and both
        // vectors.
        DrawSimplifiedPoints((OdGiGeometrySimplifier*)dumper, numPoints, vertexList, pNormal, pExtrusion, baseSubEntMarker);
    }

    internal static void ForwardPolygonToSimplifier(OdGiConveyorGeometryDumper* dumper, int nbPoints, OdGePoint3d* pVertexList, OdGeVector3d* pNormal, OdGeVector3d* pExtrusion)
    {
        DrawSimplifiedNormals((OdGiGeometrySimplifier*)dumper, nbPoints, pVertexList, pNormal, pExtrusion);
    }

    internal static void ForwardCircleToSimplifier(OdGiConveyorGeometryDumper* dumper, OdGePoint3d* center, double radius, OdGeVector3d* normal, OdGeVector3d* pExtrusion)
    {
        DrawSimplifiedCircle((OdGiGeometrySimplifier*)dumper, center, radius, normal, pExtrusion);
    }

    /// <summary>
    /// Arcs and curves are released through their common OdGeEntity3d base.
    /// </summary>
    internal static void ReleaseCircArc(OdGeCircArc3d* arc)
    {
        ReleaseGeEntity((OdGeEntity3d*)arc);
    }

    internal static void ReleaseCurve(OdGeCurve3d* curve)
    {
        ReleaseGeEntity((OdGeEntity3d*)curve);
    }

    internal static void ForwardArcToSimplifier(OdGiConveyorGeometryDumper* dumper, OdGePoint3d* center, double radius, OdGeVector3d* normal, OdGeVector3d* startVector, double sweepAngle, OdGiArcType arcType, OdGeVector3d* pExtrusion)
    {
        // Center, radius, normal, start vector and sweep angle are passed in the same order they
        // were received.
        DrawSimplifiedArcSweep((OdGiGeometrySimplifier*)dumper, center, radius, normal, startVector, sweepAngle, arcType, pExtrusion);
    }

    internal static void ForwardThreePointArcToSimplifier(OdGiConveyorGeometryDumper* dumper, OdGePoint3d* firstPoint, OdGePoint3d* secondPoint, OdGePoint3d* thirdPoint, OdGiArcType arcType, OdGeVector3d* pExtrusion)
    {
        // The three points are passed in their given order, followed by the arc type and
        // extrusion.
        DrawSimplifiedArcThreePoint((OdGiGeometrySimplifier*)dumper, firstPoint, secondPoint, thirdPoint, arcType, pExtrusion);
    }

    internal static void ForwardMeshToSimplifier(OdGiConveyorGeometryDumper* dumper, int rows, int columns, OdGePoint3d* pVertexList, OdGiEdgeData* pEdgeData, OdGiFaceData* pFaceData, OdGiVertexData* pVertexData)
    {
        // Rows and columns describe the vertex grid that goes to DrawSimplifiedMesh together with
        // the edge, face and vertex data.
        DrawSimplifiedMesh((OdGiGeometrySimplifier*)dumper, rows, columns, pVertexList, pEdgeData, pFaceData, pVertexData);
    }

    internal static void ForwardFaceListToSimplifier(OdGiConveyorGeometryDumper* dumper, int numVertices, OdGePoint3d* vertexList, int faceListSize, int* faceList, OdGiEdgeData* pEdgeData, OdGiFaceData* pFaceData, OdGiVertexData* pVertexData)
    {
        // The face list is passed with its size so the callee can walk it.
        DrawSimplifiedShell((OdGiGeometrySimplifier*)dumper, numVertices, vertexList, faceListSize, faceList, pEdgeData, pFaceData, pVertexData);
    }

    internal static void ForwardTextToSimplifier(OdGiConveyorGeometryDumper* dumper, OdGePoint3d* position, OdGeVector3d* direction, OdGeVector3d* upVector, int shapeNumber, OdGiTextStyle* pTextStyle, OdGeVector3d* pExtrusion)
    {
        DrawSimplifiedText((OdGiGeometrySimplifier*)dumper, position, direction, upVector, shapeNumber, pTextStyle, pExtrusion);
    }

    internal static void ForwardLineToSimplifier(OdGiConveyorGeometryDumper* dumper, OdGePoint3d* firstPoint, OdGePoint3d* secondPoint)
    {
        // The two points are passed in order; ForwardXLineToSimplifier below passes its base and
        // through points to DrawSimplifiedSegment the same way.
        DrawSimplifiedLine((OdGiGeometrySimplifier*)dumper, firstPoint, secondPoint);
    }

    internal static void ForwardXLineToSimplifier(OdGiConveyorGeometryDumper* dumper, OdGePoint3d* basePoint, OdGePoint3d* throughPoint)
    {
        DrawSimplifiedSegment((OdGiGeometrySimplifier*)dumper, basePoint, throughPoint);
    }
}

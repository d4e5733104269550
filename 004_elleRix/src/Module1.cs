/*
 * Static unsafe helpers for Module1 that work on native object layouts through raw pointers
 * instead of managed types. Many of them read or write the first 8 bytes at an address as a
 * pointer, for smart-pointer slots, string data and Rx values, and several others just return or
 * ignore their argument. String conversion runs OdStringToUtf8String, then DecodeUtfEscapes, then
 * ReplaceUtfEscape. Char and byte allocation goes through AllocateCharStorage or
 * AllocateByteStorage, which choose frx or AllocateMemory by byte size. Reference-counted arrays
 * keep a 16-byte header before their element data, and the Get*Buffer, Release* and Assign*
 * helpers reach it by subtracting 16.
 */
using elleRix;
using elleRix.IFC;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// No memory is allocated: _Bytes is ignored and the caller's address _Where comes back
	/// unchanged, so the object is built in storage the caller already owns.
	/// </summary>
	internal static unsafe void* AllocatePlacement(ulong _Bytes, void* _Where, ah.__clr_placement_new_t _2)
	{
		return _Where;
	}
	/// <summary>
	/// Like AllocatePlacement, _Size is ignored and _Where is returned as is.
	/// </summary>
	internal static unsafe void* AllocateAt(ulong _Size, void* _Where)
	{
		return _Where;
	}

	internal static unsafe void DestroyExceptionPtr(std.exception_ptr* a)
	{
		__ExceptionPtrDestroy((void*)a);
	}
	internal static unsafe void* AllocateBytes(ulong _Bytes)
	{
		return AllocateMemory(_Bytes);
	}
	/// <summary>
	/// The reset, copy and allocator-setup hooks for the container base are empty and change no
	/// memory.
	/// </summary>
	internal static unsafe void ResetContainerBase(std._Container_base0* a)
	{
	}

	internal static unsafe void CopyContainerBase(std._Container_base0* a, std._Container_base0* source)
	{
	}

	internal static unsafe void InitContainerAllocator(std._Container_base0* a, std._Fake_allocator* allocator)
	{
	}
	/// <summary>
	/// Copies only the first 8 bytes of _Right into a, so any later fields of the iterator base
	/// keep their old contents.
	/// </summary>
	internal static unsafe std._Iterator_base12* CopyIteratorBase(std._Iterator_base12* a, std._Iterator_base12* _Right)
	{
		*(long*)a = (long)(*(long*)_Right);
		return a;
	}
	internal static unsafe std._Fake_proxy_ptr_impl* InitFakeProxy(std._Fake_proxy_ptr_impl* a, std._Fake_allocator* allocator, std._Container_base0* container)
	{
		return a;
	}

	internal static unsafe void ResetFakeProxy(std._Fake_proxy_ptr_impl* a)
	{
	}
	[SpecialName]
	internal static unsafe std.du* AssignDu(std.du* a, std.du* source)
	{
		return a;
	}

	/// <summary>
	/// The first 8 bytes of the string object hold the address of its data block; they are read and
	/// retyped with no null check.
	/// </summary>
	internal static unsafe OdStringData* GetOdStringData(OdString* a)
	{
		return (OdStringData*)*(long*)a;
	}
	/// <summary>
	/// Overwrites the slot with pSource without touching the object it held before, so no reference
	/// count is changed here.
	/// </summary>
	internal static unsafe OdBaseObjectPtr* SetObjectPointer(OdBaseObjectPtr* a, OdRxObject* pSource)
	{
		*(long*)a = (long)pSource;
		return a;
	}
	internal static unsafe OdRxObject* GetRxObjectPointer(OdRxObjectPtr* a)
	{
		return (OdRxObject*)*(long*)a;
	}
	/// <summary>
	/// Calls flj first, then copies flh(ustr) units fetched by fli into a byte array, keeping only
	/// the low 8 bits of each 16-bit unit, so 0x00C3 becomes byte 0xC3. The bytes are then read as
	/// UTF-8, so the units 0xC3, 0xA9 yield "é", and the text goes on to DecodeUtfEscapes.
	/// </summary>
	internal static unsafe string OdStringToUtf8String(OdString* ustr)
	{
		flj(ustr);
		int index;
		byte[] array = new byte[flh(ustr)];
		index = 0;
		// The guard skips the do-while when flh reports zero. The loop condition calls flh again
		// on each pass instead of reusing the array length.
		if(0 < flh(ustr))
		{
			do
			{
				ushort unit = fli(ustr, index);
				array[index] = (byte)unit;
				index++;
			}
			while(index < flh(ustr));
		}
		// Encoding.UTF8 replaces invalid byte sequences with the replacement character rather than
		// throwing.
		return DecodeUtfEscapes(System.Text.Encoding.UTF8.GetString(array));
	}
	internal static unsafe string SbyteToString(sbyte* ustr)
	{
		return new string(ustr);
	}
	/// <summary>
	/// Replaces each "&lt;UTF" + 1 to 4 uppercase hex digits + "/&gt;" tag with its character, so
	/// "A&lt;UTF42/&gt;C" becomes "ABC". Lowercase hex digits or five digits do not match, and such
	/// tags stay as plain text. A new Regex is built on every call.
	/// </summary>
	internal static string DecodeUtfEscapes(string str)
	{
		global::System.Text.RegularExpressions.Regex regex = new global::System.Text.RegularExpressions.Regex("<UTF(?<UTF>[0-9A-F]{1,4})\\/>");
		global::System.Text.RegularExpressions.MatchEvaluator evaluator = ReplaceUtfEscape;
		return regex.Replace(str, evaluator);
	}
	/// <summary>
	/// Reads the digits from the named group "UTF" and parses them as hex; if parsing fails, the
	/// digits themselves are returned. A tag with 20AC gives "€". char.ConvertFromUtf32 throws
	/// ArgumentOutOfRangeException for values from 0xD800 to 0xDFFF, so such a tag raises an
	/// exception instead of being replaced.
	/// </summary>
	internal static string ReplaceUtfEscape(global::System.Text.RegularExpressions.Match m)
	{
		string captureData;
		int codePoint;
		string key = "UTF";
		captureData = m.Groups[key].Captures[0].Value;
		if(!int.TryParse(captureData, global::System.Globalization.NumberStyles.HexNumber, global::System.Globalization.NumberFormatInfo.CurrentInfo, out codePoint))
		{
			return captureData;
		}
		return char.ConvertFromUtf32(codePoint);
	}
	internal static unsafe void ResetSbyteRange(sbyte** _First, sbyte** _Last)
	{
	}

	/// <summary>
	/// Compares the pointed-to values and returns the pointer to the smaller one, _Left on a tie.
	/// With *_Left = 7 and *_Right = 3, _Right comes back.
	/// </summary>
	internal static unsafe long* MinLongPointer(long* _Left, long* _Right)
	{
		long* result;
		if (*(long*)(_Right) >= *(long*)(_Left))
		{
			result = ((_Left));
		}
		else
		{
			result = ((_Right));
		}
		return result;
	}
	/// <summary>
	/// The three codec queries give fixed answers that do not depend on the facet: width 0, maximum
	/// length 6, and false for no-conversion.
	/// </summary>
	internal static unsafe int GetEncodingWidth(std.CodecFacet* a)
	{
		return 0;
	}

	internal static unsafe int GetMaxCodecLength(std.CodecFacet* a)
	{
		return 6;
	}
	[return:MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNoConversion(std.CodecFacet* a)
	{
		return false;
	}

	/// <summary>
	/// Forwards every argument to foa and returns its result unchanged.
	/// </summary>
	internal static unsafe int ConvertCodecIn(std.CodecFacet* a, _Mbstatet* _State, sbyte* _First1, sbyte* _Last1, ulong _Count)
	{
		return foa(a, _State, _First1, _Last1, _Count);
	}

	/// <summary>
	/// Converts nothing: *_Mid2 is set to _First2, so the output cursor stays at the start of the
	/// output range, and the fixed code 3 is returned.
	/// </summary>
	internal static unsafe int ConvertCodecPartial(std.CodecFacet* a, _Mbstatet* _1, sbyte* _First2, sbyte* _3, sbyte** _Mid2)
	{
		*(long*)_Mid2 = (long)_First2;
		return 3;
	}
	/// <summary>
	/// Reads the stored pointer and then writes zero into the holder, so the holder gives up the
	/// block and the caller keeps the only copy of the address.
	/// </summary>
	internal static unsafe sbyte* DetachPointer(msclr.interop.details.PointerHolder* a)
	{
		long pointer;
		pointer = *(long*)(a);
		*(long*)a = 0L;
		return (sbyte*)pointer;
	}

	internal static unsafe sbyte* GetPointer(msclr.interop.details.PointerHolder* a)
	{
		return (sbyte*)*(long*)a;
	}

	/// <summary>
	/// Frees the stored block but does not clear the slot, so the holder still carries the freed
	/// address afterwards. Only DetachPointer zeroes it.
	/// </summary>
	internal static unsafe void FreeBuffer(msclr.interop.details.PointerHolder* a)
	{
		FreeBlock((void*)*(long*)(a));
	}

	/// <summary>
	/// Stores the block from AllocateExceptionBlock in the holder's first 8 bytes, replacing any
	/// earlier address without freeing it.
	/// </summary>
	internal static unsafe msclr.interop.details.PointerHolder* AllocateHandleBuffer(msclr.interop.details.PointerHolder* a, ulong _size)
	{
		*(long*)a = (long)AllocateExceptionBlock(_size);
		return (a);
	}

	internal static unsafe char* GetStringData(std.StringAllocBase* a)
	{
		return foo((std.CharStringBase*)(a));
	}
	internal static unsafe void ReleaseCharBase(std.CharBase* a)
	{
	}

	internal static unsafe void ReleaseByteBase(std.ByteBase* a)
	{
	}

	internal static unsafe void ReleaseCharString(std.CharStringBase* a)
	{
	}
	internal static unsafe void ReleaseByteString(std.ByteStringBase* a)
	{
	}
	/// <summary>
	/// Returns the pointer to the larger value, _Right on a tie. Values are compared as ulong, so
	/// 0xFFFFFFFFFFFFFFFF beats 1, although as a long it would be -1.
	/// </summary>
	internal static unsafe ulong* MaxULongPointer(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		if ((ulong)(*(long*)(_Right)) >= (ulong)(*(long*)(_Left)))
		{
			result = ((_Right));
		}
		else
		{
			result = ((_Left));
		}
		return result;
	}

	internal static unsafe std.CharAllocator* IdentityCharAllocator(std.CharAllocator* _Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.ByteAllocator* IdentityByteAllocator(std.ByteAllocator* _Arg)
	{
		return (_Arg);
	}
	internal static unsafe void DestroyCharBuffer(std.CharStringBase._Bxty* a)
	{
	}
	internal static unsafe void DestroyByteBuffer(std.ByteStringBase._Bxty* a)
	{
	}
	internal static unsafe std.ByteAllocator* SelectByteAllocator(std.ByteAllocator* a, std.ByteAllocator* _Al)
	{
		return a;
	}

	internal static unsafe std.CharAllocator* CastToCharAllocator(std.StringAllocBase* a)
	{
		return (std.CharAllocator*)(a);
	}

	internal static unsafe std.ByteAllocator* CastToByteAllocator(std.SbyteAllocBase* a)
	{
		return (std.ByteAllocator*)(a);
	}

	internal static unsafe std.ByteAllocator* CastToByteAllocatorAlt(std.SbyteAllocBase* a)
	{
		return (std.ByteAllocator*)a;
	}

	internal static unsafe std.CharAllocator* CopyCharAllocator(std.CharAllocator* a)
	{
		return a;
	}

	internal static unsafe std.ByteAllocator* CopyByteAllocator(std.ByteAllocator* a)
	{
		return a;
	}
	[SpecialName]
	internal static unsafe std.CharAllocator* AssignCharAllocator(std.CharAllocator* a, std.CharAllocator* source)
	{
		return a;
	}
	[SpecialName]
	internal static unsafe std.ByteAllocator* AssignByteAllocator(std.ByteAllocator* a, std.ByteAllocator* source)
	{
		return a;
	}
	internal static unsafe std.CharAllocator* MoveCharAllocator(std.CharAllocator* _Arg)
	{
		return (_Arg);
	}

	/// <summary>
	/// Raises *_Capacity by one for the allocation and lowers it back afterwards, so the buffer
	/// holds one element more than the caller's capacity while the caller's value ends unchanged.
	/// With capacity 15, 16 chars (32 bytes) are requested, and *_Capacity reads 15 again on
	/// return.
	/// </summary>
	internal static unsafe char* AllocateCharBuffer(std.CharAllocator* _Al, ulong* _Capacity)
	{
		*(long*)(_Capacity) = *(long*)(_Capacity) + 1L;
		ulong _Count = (ulong)(*(long*)(_Capacity));
		char* result = AllocateCharStorage(_Al, _Count);
		*(long*)(_Capacity) = *(long*)(_Capacity) - 1L;
		return result;
	}

	internal static unsafe void AssignCharPointer(char** _Obj, char** a)
	{
		*(long*)(_Obj) = *(long*)(a);
	}

	internal static unsafe char* IdentityCharPointer(char* _Ptr)
	{
		return (_Ptr);
	}

	internal static unsafe std.ByteAllocator* IdentityByteAllocatorArg(std.ByteAllocator* _Arg)
	{
		return (_Arg);
	}

	/// <summary>
	/// Same as AllocateCharBuffer for single bytes: capacity 15 requests 16 bytes and is restored
	/// to 15.
	/// </summary>
	internal static unsafe sbyte* AllocateByteBuffer(std.ByteAllocator* _Al, ulong* _Capacity)
	{
		*(long*)(_Capacity) = *(long*)(_Capacity) + 1L;
		ulong _Count = (ulong)(*(long*)(_Capacity));
		sbyte* result = AllocateByteStorage(_Al, _Count);
		*(long*)(_Capacity) = *(long*)(_Capacity) - 1L;
		return result;
	}

	internal static unsafe void AssignSbytePointer(sbyte** _Obj, sbyte** a)
	{
		*(long*)(_Obj) = *(long*)(a);
	}

	internal static unsafe sbyte* IdentitySbytePointer(sbyte* _Ptr)
	{
		return (_Ptr);
	}
	internal static unsafe std.CharStringBase* IdentityCharString(std.CharStringBase* _Val)
	{
		return (_Val);
	}

	internal static unsafe void AssignCharCursor(char** _Obj, char** a)
	{
		*(long*)(_Obj) = *(long*)(a);
	}

	internal static unsafe std.ByteStringBase* IdentityByteString(std.ByteStringBase* _Val)
	{
		return (_Val);
	}

	internal static unsafe void AssignSbyteCursor(sbyte** _Obj, sbyte** a)
	{
		*(long*)(_Obj) = *(long*)(a);
	}

	internal static unsafe std.CharAllocator* CastToCharAllocatorAlt(std.CharBase* a)
	{
		return (std.CharAllocator*)(a);
	}
	internal static unsafe void DisposeCharBuffer(std.CharStringBase._Bxty* a)
	{
	}

	internal static unsafe void ClearCharString(std.CharStringBase* a)
	{
	}

	internal static unsafe std.CharAllocator* SelectCharAllocator(std.CharAllocator* a, std.CharAllocator* _Al)
	{
		return a;
	}

	internal static unsafe std.ByteAllocator* CastToByteBase(std.ByteBase* a)
	{
		return (std.ByteAllocator*)(a);
	}
	internal static unsafe std.ByteAllocator* CastToByteSequence(std.ByteBase* a)
	{
		return (std.ByteAllocator*)a;
	}
	internal static unsafe void DisposeByteBuffer(std.ByteStringBase._Bxty* a)
	{
	}
	internal static unsafe void ClearByteString(std.ByteStringBase* a)
	{
	}

	/// <summary>
	/// Returns the pointer to the smaller unsigned value, _Right on a tie, whereas MinLongPointer
	/// gives _Left on a tie.
	/// </summary>
	internal static unsafe ulong* MinULongPointer(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		if ((ulong)(*(long*)(_Left))>=(ulong)(*(long*)(_Right)))
		{
			result = ((_Right));
		}
		else
		{
			result = ((_Left));
		}
		return result;
	}
	internal static unsafe std.CharAllocator* CastToCharAllocatorAlt2(std.StringAllocBase* a)
	{
		return (std.CharAllocator*)a;
	}
	internal static unsafe void AssignStringBase(std.StringAllocBase* a, std.StringAllocBase* _Right)
	{
	}

	/// <summary>
	/// The fixed limit is one below long.MaxValue, while GetByteMaxSize and GetCharMaxSize return
	/// long.MaxValue itself.
	/// </summary>
	internal static unsafe ulong GetStringMaxSize(std.StringAllocBase* a)
	{
		return 9223372036854775806UL;
	}
	internal static unsafe void AssignByteBase(std.SbyteAllocBase* a, std.SbyteAllocBase* _Right)
	{
	}

	internal static unsafe ulong GetByteMaxSize(std.SbyteAllocBase* a)
	{
		return 9223372036854775807UL;
	}
	/// <summary>
	/// memmove copes with overlapping ranges, so _First2 may lie inside the destination span.
	/// _Count is a byte count, and the destination pointer is returned.
	/// </summary>
	internal static unsafe sbyte* MoveSbyteRange(sbyte* _First1, sbyte* _First2, ulong _Count)
	{
		memmove(_First1, _First2, _Count);
		return (_First1);
	}

	internal static unsafe void AssignSbyte(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	internal static unsafe void AssignChar(char* _Left, char* _Right)
	{
		*_Left = *_Right;
	}
	internal static unsafe char* AllocateCharCount(std.CharAllocator* _Al, ulong* _Count)
	{
		return AllocateCharStorage(_Al, (ulong)(*(long*)(_Count)));
	}

	internal static unsafe char** IdentityCharCursor(char** _Val)
	{
		return (_Val);
	}

	internal static unsafe char** IdentityCharCursorArg(char** _Arg)
	{
		return (_Arg);
	}

	internal static unsafe sbyte* AllocateByteCount(std.ByteAllocator* _Al, ulong* _Count)
	{
		return AllocateByteStorage(_Al, (ulong)(*(long*)(_Count)));
	}

	internal static unsafe sbyte** IdentitySbyteCursor(sbyte** _Val)
	{
		return (_Val);
	}

	internal static unsafe sbyte** IdentitySbyteCursorArg(sbyte** _Arg)
	{
		return (_Arg);
	}

	internal static unsafe char** IdentityCharCursorAlt(char** _Arg)
	{
		return (_Arg);
	}

	internal static unsafe sbyte** IdentitySbyteCursorAlt(sbyte** _Arg)
	{
		return (_Arg);
	}

	internal static unsafe void DisposeCharCursor(char** _Obj)
	{
	}

	internal static unsafe void DisposeSbyteCursor(sbyte** _Obj)
	{
	}
	internal static long GetLongMax()
	{
		return 9223372036854775807L;
	}
	internal static unsafe std.CharAllocator* CastToCharAllocatorAlt3(std.CharBase* a)
	{
		return (std.CharAllocator*)a;
	}
	internal static unsafe ulong GetCharMaxSize(std.CharAllocator* _1)
	{
		return 9223372036854775807UL;
	}

	internal static unsafe ulong GetByteAllocatorMaxSize(std.ByteAllocator* _1)
	{
		return ulong.MaxValue;
	}

	/// <summary>
	/// _Count is a number of 2-byte chars, and counts above long.MaxValue call fks before the
	/// doubling. The byte size picks the path: 0 gives null, 4096 bytes or more go to frx, and
	/// smaller sizes go to AllocateMemory. For example, 100 chars ask AllocateMemory for 200 bytes,
	/// while 2048 chars make 4096 bytes and go to frx.
	/// </summary>
	internal static unsafe char* AllocateCharStorage(std.CharAllocator* a, ulong _Count)
	{
		ulong newsize;
		if(_Count > 9223372036854775807UL)
		{
			fks();
		}
		newsize = _Count * 2;
		void* result;
		if(newsize == 0UL)
		{
			result = null;
		}
		else if(newsize >= 4096UL)
		{
			result = (void*)frx(newsize);
		}
		else
		{
			result = AllocateMemory(newsize);
		}
		return (char*)result;
	}

	/// <summary>
	/// Uses the same size rule as AllocateCharStorage without scaling: 0 returns null, 4095 bytes
	/// go to AllocateMemory and 4096 bytes go to frx.
	/// </summary>
	internal static unsafe sbyte* AllocateByteStorage(std.ByteAllocator* a, ulong _Count)
	{
		void* result;
		if(_Count == 0UL)
		{
			result = null;
		}
		else if(_Count >= 4096UL)
		{
			result = (void*)frx(_Count);
		}
		else
		{
			result = AllocateMemory(_Count);
		}
		return (sbyte*)result;
	}

	/// <summary>
	/// Repeats the AllocateByteStorage thresholds for an untyped request.
	/// </summary>
	internal static unsafe void* AllocateRawBytes(ulong _Bytes)
	{
		if(_Bytes == 0UL)
		{
			return null;
		}
		if(_Bytes >= 4096UL)
		{
			return frx(_Bytes);
		}
		return AllocateMemory(_Bytes);
	}

	/// <summary>
	/// Applies the same long.MaxValue bound as AllocateCharStorage before doubling a char count
	/// into bytes, so 10 becomes 20.
	/// </summary>
	internal static ulong ScaleCountForBytes(ulong _Count)
	{
		if(_Count > 9223372036854775807UL)
		{
			fks();
		}
		return _Count * 2;
	}

	internal static ulong IdentityCount(ulong _Count)
	{
		return _Count;
	}

	internal static unsafe void* AllocatePlacement(ulong _Size, void* _Where, o.__clr_placement_new_t _2)
	{
		return _Where;
	}
	internal static unsafe void* AllocatePlacement(ulong _Size, void* _Where, n.__clr_placement_new_t _2)
	{
		return _Where;
	}

	/// <summary>
	/// Empty, because the AllocatePlacement overload taking the n type allocates nothing, so there
	/// is nothing here to free.
	/// </summary>
	internal static unsafe void delete(void* memory, void* location, n.__clr_placement_new_t placement)
	{
	}
	internal static unsafe sbyte* GetAnsiStringData(OdAnsiString* a)
	{
		return (sbyte*)*(long*)a;
	}
	/// <summary>
	/// Zeroes the slot without releasing the object it pointed to.
	/// </summary>
	internal static unsafe OdBaseObjectPtr* ClearObjectPointer(OdBaseObjectPtr* a)
	{
		*(long*)(a)=0L;
		return a;
	}
	internal static unsafe OdRxObject* GetObjectPointer(OdBaseObjectPtr* a)
	{
		return (OdRxObject*)*(long*)a;
	}

	internal static unsafe void FreeRxMemory(void* p)
	{
		odrxFree(p);
	}

	internal static unsafe void FreeRxMemoryAlt(void* p)
	{
		odrxFree(p);
	}
	/// <summary>
	/// Compares the two type pointers by address only and does not read the types' contents.
	/// </summary>
	[return:MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreSameValueType(OdRxValueType* a, OdRxValueType* rhs)
	{
		int num;
		if((long)a == (long)rhs)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// Releases the services object through its OdRxObject view of the same address.
	/// </summary>
	internal static unsafe void ReleaseSystemServices(OdRxSystemServices* a)
	{
		ReleaseRxObject((OdRxObject*)a);
	}
	[SpecialName]
	internal static unsafe OdDbHandle* AssignDbHandle(OdDbHandle* a, OdDbHandle* value)
	{
		*(long*)a =  *(long*)value;
		return a;
	}
	/// <summary>
	/// The first 8 bytes, which GetRxValueType reads as the value-type pointer, are copied before
	/// fsv runs, so a already carries rhs's type pointer when fsv is called.
	/// </summary>
	[SpecialName]
	internal static unsafe OdRxValue* AssignRxValue(OdRxValue* a, OdRxValue* rhs)
	{
		*(long*)a=*(long*)rhs;
		fsv(a,rhs, false);
		return a;
	}
	internal static unsafe OdRxValueType* GetRxValueType(OdRxValue* a)
	{
		return (OdRxValueType*)*(long*)a;
	}
	[return:MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsIntegerValue(OdRxValue* a)
	{
		// Asks fsq whether the value matches the one built by CreateRxValue. IsDoubleValue does
		// the same with CreateRxValueAlt.
		return fsq(a, CreateRxValue());
	}
	[return:MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDoubleValue(OdRxValue* a)
	{
		return fsq(a, CreateRxValueAlt());
	}
	[return:MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsReferenceObjectId(OdDAIObjectId* value)
	{
	    // True when the id is valid or null, so the three IsNotReference helpers below are true
	    // only for ids that are neither. They ignore their second argument.
	    return IsObjectIdValid(value) || IsObjectIdNull(value);
	}
	[SpecialName]
	internal static unsafe OdDAI.Boolean* AssignDaiBoolean(OdDAI.Boolean* a, OdDAI.Boolean* other)
	{
		*(int*)a=*(int*)other;
		return a;
	}
	[SpecialName]
	internal static unsafe OdDAI.Logical* AssignDaiLogical(OdDAI.Logical* a, OdDAI.Logical* other)
	{
		*(int*)a=*(int*)other;
		return a;
	}
	[return:MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEntityObjectId(OdDAIObjectId* element)
	{
		return IsObjectIdNull(element);
	}

	/// <summary>
	/// Counts an inclusive range: upper 5 and lower 1 give 5, equal bounds give 1, and upper =
	/// lower - 1 gives 0.
	/// </summary>
	internal static int ComputeRangeSize(int upper, int lower)
	{
		return upper - lower + 1;
	}
	[return:MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotReferenceYe(OdDAIObjectId* value, OdDAI.ye* _1)
	{
		return !IsReferenceObjectId(value);
	}

	[return:MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotReferenceBbm(OdDAIObjectId* value, OdDAI.bbm* _1)
	{
		return !IsReferenceObjectId(value);
	}

	[return:MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotReferenceBbn(OdDAIObjectId* value, OdDAI.bbn* _1)
	{
		return !IsReferenceObjectId(value);
	}
	[SpecialName]
	internal static unsafe OdCmEntityColor* AssignEntityColor(OdCmEntityColor* a, OdCmEntityColor* color)
	{
		*(int*)a=*(int*)color;
		return a;
	}

	internal static unsafe void FreeRxBuffer(void* p)
	{
		odrxFree(p);
	}

	internal static unsafe void FreeRxBufferAlt(void* p)
	{
		odrxFree(p);
	}
	/// <summary>
	/// Returns the extents' own address retyped, so the point read is whatever sits at the start of
	/// the extents object.
	/// </summary>
	internal static unsafe OdGePoint3d* ExtentsAsPoint3d(OdGeExtents3d* a)
	{
		return (OdGePoint3d*)a;
	}
	/// <summary>
	/// Merges flag values bitwise, so a status bit set in either input stays set in the result.
	/// </summary>
	internal static IfcImportStatus CombineImportStatus(IfcImportStatus a, IfcImportStatus b)
	{
		return a | b;
	}
	/// <summary>
	/// ORs b into the status in place and returns the same pointer, so calls can be chained.
	/// </summary>
	internal static unsafe IfcImportStatus* AddImportStatus(IfcImportStatus* a, IfcImportStatus b)
	{
		*(int*)(a) = *(int*)(a) | (int)b;
		return (a);
	}

	internal static unsafe void ReleaseRxSystemServicesImpl(RxSystemServicesImpl* a)
	{
		ReleaseRxObject((OdRxObject*)(void*)a);
	}

	/// <summary>
	/// Each culling-type query returns a fixed tag without reading its argument.
	/// </summary>
	internal static unsafe OdGsCullingPrimitive.PrimitiveType GetBoxPrimitiveType(OdGsCullingBBox* a)
	{
		return OdGsCullingPrimitive.PrimitiveType.kBBoxType;
	}

	internal static unsafe OdGsCullingPrimitive.PrimitiveType GetSpherePrimitiveType(OdGsCullingBSphere* a)
	{
		return OdGsCullingPrimitive.PrimitiveType.kBSphereType;
	}

	/// <summary>
	/// Releases the sphere through its OdGeEntity3d view of the same address. DestroySurface and
	/// DestroyBoundBlock follow the same pattern.
	/// </summary>
	internal static unsafe void DestroySphere(OdGeSphere* a)
	{
		ReleaseGeEntity((OdGeEntity3d*)(void*)a);
	}

	internal static unsafe void DestroySurface(OdGeSurface* a)
	{
		ReleaseGeEntity((OdGeEntity3d*)a);
	}

	internal static unsafe OdGsCullingPrimitive.PrimitiveType GetOrientedBoxPrimitiveType(OdGsCullingOBBox* a)
	{
		return OdGsCullingPrimitive.PrimitiveType.kBOBBoxType;
	}

	internal static unsafe void DestroyBoundBlock(OdGeBoundBlock3d* a)
	{
		ReleaseGeEntity((OdGeEntity3d*)a);
	}

	internal static unsafe void ReleaseIfcHostServices(OdIfcHostAppServices* a)
	{
		ReleaseRxObject((OdRxObject*)(void*)a);
	}

	internal static unsafe void ReleaseDaiHostServices(OdDAIHostAppServicesBase* a)
	{
		ReleaseRxObject((OdRxObject*)(void*)a);
	}

	internal static unsafe void ReleaseDbHostServices(OdDbBaseHostAppServices* a)
	{
		ReleaseRxObject((OdRxObject*)(void*)a);
	}

	internal static unsafe void EvaluateRange(abk* a, double* before, double* first, double* last)
	{
		fyq(a, before, first, last);
	}
	internal static unsafe void ResetAbg(abg* a)
	{
	}
	internal static unsafe void ReleaseAbg(abg* a)
	{
	}
	/// <summary>
	/// The stored pointer addresses the element data, and fzm receives the buffer header that sits
	/// 16 bytes earlier.
	/// </summary>
	internal static unsafe void ReleaseAepBuffer(aep* a)
	{
		fzm((aep.Buffer*)((*(long*)a) - 16L));
	}

	internal static unsafe OdGsSimpleParam* GetAftValue(NativeRecord120* a)
	{
		return (OdGsSimpleParam*)*(long*)a;
	}

	internal static unsafe OdDAI.FileSchema* GetFileSchema(afy* a)
	{
		return (OdDAI.FileSchema*)*(long*)a;
	}

	/// <summary>
	/// The slot is zeroed first, so it starts empty before gad receives the object read from
	/// pObject's first 8 bytes. InitFileName, InitIfcContext and InitGsDevice take the same two
	/// steps with gaf, gah and gap.
	/// </summary>
	internal static unsafe afy* InitFileSchema(afy* a, OdBaseObjectPtr* pObject)
	{
		*(long*)a = IntPtr.Zero.ToInt64();
		gad(a, (OdRxObject*)*(long*)pObject);
		return a;
	}

	internal static unsafe OdDAI.FileName* GetFileName(afz* a)
	{
		return (OdDAI.FileName*)*(long*)a;
	}

	internal static unsafe afz* InitFileName(afz* a, OdBaseObjectPtr* pObject)
	{
		*(long*)a = IntPtr.Zero.ToInt64();
		gaf(a, (OdRxObject*)*(long*)pObject);
		return a;
	}

	internal static unsafe OdGiContextForIfcDatabase* GetIfcContext(NativeRecord025* a)
	{
		return (OdGiContextForIfcDatabase*)*(long*)a;
	}

	internal static unsafe OdGiContextForIfcDatabase* GetIfcContextAlt(NativeRecord025* a)
	{
		return (OdGiContextForIfcDatabase*)*(long*)a;
	}

	internal static unsafe NativeRecord025* InitIfcContext(NativeRecord025* a, OdRxObjectPtr* pObject)
	{
		*(long*)a = IntPtr.Zero.ToInt64();
		gah(a, (OdRxObject*)*(long*)pObject);
		return a;
	}

	internal static unsafe OdIfcFile* GetIfcFile(kx* a)
	{
		return (OdIfcFile*)*(long*)a;
	}

	internal static unsafe OdIfcFile* GetIfcFileAlt(kx* a)
	{
		return (OdIfcFile*)*(long*)a;
	}

	internal static unsafe OdIfc.OdIfcInstance* GetIfcInstance(kv* a)
	{
		return (OdIfc.OdIfcInstance*)*(long*)a;
	}

	internal static unsafe OdGsDevice* GetGsDevice(NativeRecord108* a)
	{
		return (OdGsDevice*)*(long*)a;
	}

	internal static unsafe OdGsDevice* GetGsDeviceAlt(NativeRecord108* a)
	{
		return (OdGsDevice*)*(long*)a;
	}

	internal static unsafe NativeRecord108* InitGsDevice(NativeRecord108* a, OdBaseObjectPtr* pObject)
	{
		*(long*)a = IntPtr.Zero.ToInt64();
		gap(a, (OdRxObject*)*(long*)pObject);
		return a;
	}
	[SpecialName]
	internal static unsafe yo* AssignYo(yo* a, yo* source)
	{
		long data;
		data=*(long*)(source);
		// The reference counter sits 16 bytes before the element data that the stored pointer
		// points to. The new buffer's counter is raised and the old buffer's counter is dropped
		// before the new value is stored.
		System.Threading.Interlocked.Increment(ref *(int*)(data - 16L));
		DecrementRefCount((OdRefCounter*)((*(long*)a) - 16L));
		*(long*)a = data;
		return a;
	}

	/// <summary>
	/// Hands the same address to fys under both node views.
	/// </summary>
	internal static unsafe void ReleaseNodeBase(std.NodeBase* a)
	{
		fys((std.NodeLinkA*)a, (std.NodeLinkB*)a);
	}
	[SpecialName]
	internal static unsafe aks* AssignAks(aks* a, aks* source)
	{
		long data;
		data=*(long*)(source);
		// The source's count is raised before the target's is dropped. Assigning a wrapper to
		// itself, or to another wrapper on the same buffer, therefore keeps the count at one or
		// more throughout. AssignAlj, AssignAbk, AssignAln and AssignAly repeat this order.
		System.Threading.Interlocked.Increment(ref *(int*)(data - 16L));
		DecrementRefCount((OdRefCounter*)((*(long*)a) - 16L));
		*(long*)a=data;
		return a;
	}

	internal static unsafe OdDAI.OdHeaderSection* GetHeaderSection(akw* a)
	{
		return (OdDAI.OdHeaderSection*)*(long*)a;
	}

	internal static unsafe void ReleaseAkz(akz* a)
	{
		// gbn receives the header 16 bytes before the stored data pointer, just as fzm does in
		// ReleaseAepBuffer.
		gbn((akz.Buffer*)((*(long*)a) - 16L));
	}

	[SpecialName]
	internal static unsafe alj* AssignAlj(alj* a, alj* source)
	{
		long data;
		data=*(long*)source;
		System.Threading.Interlocked.Increment(ref *(int*)(data - 16L));
		DecrementRefCount((OdRefCounter*)((*(long*)a) - 16L));
		*(long*)a=data;
		return a;
	}

	[SpecialName]
	internal static unsafe abk* AssignAbk(abk* a, abk* source)
	{
		long data;
		data=*(long*)(source);
		System.Threading.Interlocked.Increment(ref *(int*)(data - 16L));
		DecrementRefCount((OdRefCounter*)((*(long*)a) - 16L));
		*(long*)a = data;
		return a;
	}

	[SpecialName]
	internal static unsafe aln* AssignAln(aln* a, aln* source)
	{
		long data;
		data=*(long*)(source);
		System.Threading.Interlocked.Increment(ref *(int*)(data - 16L));
		DecrementRefCount((OdRefCounter*)((*(long*)(a)) - 16L));
		*(long*)(a)=data;
		return a;
	}

	[SpecialName]
	internal static unsafe aly* AssignAly(aly* a, aly* source)
	{
		long data;
		data=*(long*)(source);
		System.Threading.Interlocked.Increment(ref *(int*)(data - 16L));
		DecrementRefCount((OdRefCounter*)((*(long*)a) - 16L));
		*(long*)a=data;
		return a;
	}
	internal static unsafe void ReleaseWc(wc* a)
	{
		gbj((wc.Buffer*)((*(long*)a) - 16L));
	}

	/// <summary>
	/// Calls gcs with the index and gct on the array before computing the address. It then steps 8
	/// bytes per element from the stored data pointer, so index 3 gives data + 24.
	/// </summary>
	internal static unsafe OdAnsiString* GetWcElement(wc* source, uint index)
	{
		gcs(source, index);
		gct(source);
		return (OdAnsiString*)(((long)((ulong)index * 8UL)) + *(long*)source);
	}

	internal static unsafe sbyte* GetByteBaseData(std.SbyteAllocBase* a)
	{
		return foq((std.ByteStringBase*)a);
	}
	internal static unsafe void ReleaseAmc(std.NodeAllocC* a)
	{
		gdr((std.NodeStateU*)a);
	}

	internal static unsafe void ReleaseAmd(std.NodeAllocD* a)
	{
		gdo((std.NodeStateT*)a);
	}

	internal static unsafe void ReleaseAme(std.NodeAllocE* a)
	{
		gdl((std.NodeStateS*)a);
	}

	internal static ulong IdentityLength(ulong _Len)
	{
		return _Len;
	}

	internal static unsafe void ReleaseAns(std.NodeStateS* a)
	{
		gdl(a);
	}
	internal static unsafe void ReleaseAnt(std.NodeStateT* a)
	{
		gdo(a);
	}
	internal static unsafe void ReleaseAnu(std.NodeStateU* a)
	{
		gdr(a);
	}

	internal static unsafe OdGiHatchPattern* GetHatchPattern(NativeRecord045* a)
	{
		return (OdGiHatchPattern*)*(long*)a;
	}

	/// <summary>
	/// The Release*Buffer helpers take a header pointer already moved back 16 bytes, as the
	/// matching Get*Buffer returns it, and drop its reference count by one.
	/// </summary>
	internal static unsafe void ReleaseAljBuffer(alj.Buffer* a)
	{
		DecrementRefCount((OdRefCounter*)a);
	}

	internal static unsafe void ReleaseAlnBuffer(aln.Buffer* a)
	{
		DecrementRefCount((OdRefCounter*)a);
	}

	internal static unsafe OdGiFill* GetFill(NativeRecord040* a)
	{
		return (OdGiFill*)*(long*)a;
	}

	internal static unsafe void ReleaseYoBuffer(yo.Buffer* a)
	{
		DecrementRefCount((OdRefCounter*)a);
	}

	internal static unsafe void ReleaseAepBufferData(aep.Buffer* buff)
	{
		DecrementRefCount((OdRefCounter*)buff);
	}

	/// <summary>
	/// Steps back from the element data to the 16-byte header holding the reference count.
	/// GetYoBuffer and the other Get*Buffer helpers do the same for their own types.
	/// </summary>
	internal static unsafe aep.Buffer* GetAepBuffer(aep* pThis)
	{
		return (aep.Buffer*)(((*(long*)(pThis))) - 16L);
	}

	internal static unsafe void DestroyDashes(OdGiDgLinetypeDash* objects, uint numObjects)
	{
	}

	internal static unsafe void ReleaseAbkBuffer(abk.Buffer* buff)
	{
		DecrementRefCount((OdRefCounter*)buff);
	}

	internal static unsafe OdGiMaterialTexture* GetMaterialTexture(NativeRecord061* a)
	{
		return (OdGiMaterialTexture*)*(long*)a;
	}

	internal static unsafe OdGiVariant* GetVariant(NativeRecord091* a)
	{
		return (OdGiVariant*)*(long*)a;
	}

	internal static unsafe void ReleaseAlyBuffer(aly.Buffer* buff)
	{
		DecrementRefCount((OdRefCounter*)buff);
	}

	internal static unsafe OdIfcFile* GetIfcFileThird(kx* a)
	{
		return (OdIfcFile*)*(long*)a;
	}

	internal static unsafe OdIfc.OdIfcInstance* GetIfcInstanceAlt(kv* a)
	{
		return (OdIfc.OdIfcInstance*)*(long*)a;
	}

	internal static unsafe yo.Buffer* GetYoBuffer(yo* a)
	{
		return (yo.Buffer*)((*(long*)a) - 16L);
	}

	internal static unsafe OdDAI.UnderlyingType* GetUnderlyingType(ahv* a)
	{
		return (OdDAI.UnderlyingType*)*(long*)a;
	}

	internal static unsafe std.NodeLinkB* IdentityAmo(std.NodeLinkB* a, std.NodeLinkB* _Al)
	{
		return (a);
	}

	internal static unsafe std.NodeLinkA* CastToAmm(std.NodeBase* a)
	{
		return (std.NodeLinkA*)(a);
	}

	internal static unsafe std.NodeLinkB* CastToAmo(std.NodeBase* a)
	{
		return (std.NodeLinkB*)(a);
	}

	internal static unsafe std.NodeLinkB* CastToAmoAlt(std.NodeBase* a)
	{
		return (std.NodeLinkB*)a;
	}

	internal static unsafe OdDAI.ExplicitAttribute* GetExplicitAttribute(aid* a)
	{
		return (OdDAI.ExplicitAttribute*)*(long*)a;
	}

	internal static unsafe OdDAI.ExplicitOrDerived* GetExplicitOrDerived(aif* a)
	{
		return (OdDAI.ExplicitOrDerived*)*(long*)a;
	}

	internal static unsafe OdDAI.BaseType* GetBaseType(aih* a)
	{
		return (OdDAI.BaseType*)*(long*)a;
	}

	internal static unsafe OdDAI.Entity* GetEntity(kw* a)
	{
		return (OdDAI.Entity*)*(long*)a;
	}

	internal static unsafe void ReleaseWcBuffer(wc.Buffer* a)
	{
		DecrementRefCount((OdRefCounter*)a);
	}

	internal static unsafe void ReleaseAkzBuffer(akz.Buffer* a)
	{
		DecrementRefCount((OdRefCounter*)a);
	}

	internal static unsafe vy.Buffer* GetVyBuffer(vy* a)
	{
		return (vy.Buffer*)((*(long*)a) - 16L);
	}

	internal static unsafe void ReleaseAksBuffer(aks.Buffer* a)
	{
		DecrementRefCount((OdRefCounter*)a);
	}

	internal static unsafe aks.Buffer* GetAksBuffer(aks* a)
	{
		return (aks.Buffer*)((*(long*)a) - 16L);
	}

	internal static unsafe akz.Buffer* GetAkzBuffer(akz* a)
	{
		return (akz.Buffer*)((*(long*)a) - 16L);
	}

	internal static unsafe alj.Buffer* GetAljBuffer(alj* a)
	{
		return (alj.Buffer*)(((*(long*)a)) - 16L);
	}

	internal static unsafe OdGiAuxiliaryData* GetAuxiliaryData(NativeRecord020* pThis)
	{
		return (OdGiAuxiliaryData*)((*(long*)pThis));
	}

	internal static unsafe abk.Buffer* GetAbkBuffer(abk* a)
	{
		return (abk.Buffer*)((*(long*)a) - 16L);
	}

	internal static unsafe abk.Buffer* GetAbkBufferAlt(abk* m_pBuffer)
	{
		return (abk.Buffer*)((((*(long*)m_pBuffer))) - 16L);
	}

	internal static unsafe aln.Buffer* GetAlnBuffer(aln* a)
	{
		return (aln.Buffer*)((*(long*)a) - 16L);
	}

	internal static unsafe OdStreamBuf* GetStreamBuf(el* _0)
	{
		return (OdStreamBuf*)*(long*)_0;
	}

	internal static unsafe OdRxDictionary* GetRxDictionary(nm* a)
	{
		return (OdRxDictionary*)*(long*)a;
	}

	internal static unsafe aly.Buffer* GetAlyBuffer(aly* a)
	{
		return (aly.Buffer*)((*(long*)a) - 16L);
	}

	internal static unsafe wc.Buffer* GetWcBuffer(wc* a)
	{
		return (wc.Buffer*)((*(long*)a) - 16L);
	}

	internal static unsafe void DestroyInvalidIndexError(OdError_InvalidIndex* a)
	{
		ReleaseError((OdError*)a);
	}

	[SpecialName]
	internal static unsafe OdError_InvalidIndex* AssignInvalidIndexError(OdError_InvalidIndex* a, OdError_InvalidIndex* source)
	{
		AssignError((OdError*)a, (OdError*)source);
		return a;
	}

	[SpecialName]
	internal static unsafe std.NodeLinkB* AssignAmo(std.NodeLinkB* a, std.NodeLinkB* source)
	{
		return a;
	}

	/// <summary>
	/// Hands the node to delete with a fixed size of 40 and does not use the allocator argument.
	/// DeallocateNodeAlt does the same.
	/// </summary>
	internal static unsafe void DeallocateNode(std.NodeLinkB* _Al, std.NodePointer* _Ptr)
	{
		void* ptr;
		ptr=_Ptr;
		delete(ptr, 40);
	}

	internal static unsafe std.NodeLinkB* IdentityAmoArg(std.NodeLinkB* _Arg)
	{
		return (_Arg);
	}

	/// <summary>
	/// Returns the pointer to the smaller value, b on a tie.
	/// </summary>
	internal static unsafe uint* MinUIntPointer(uint* a, uint* b)
	{
		uint* result;
		if ((*(a))>=(*(b)))
		{
			result = ((b));
		}
		else
		{
			result = ((a));
		}
		return result;
	}

	internal static unsafe std.NodeLinkA* IdentityAmm(std.NodeLinkA* _Val)
	{
		return (_Val);
	}

	internal static unsafe std.NodeAllocD* IdentityAmd(std.NodeAllocD* _Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.NodeAllocE* IdentityAme(std.NodeAllocE* _Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.NodeAllocC* IdentityAmc(std.NodeAllocC* _Arg)
	{
		return (_Arg);
	}

	internal static unsafe void DestroyDash(OdGiDgLinetypeDash* pObject)
	{
	}

	internal static unsafe void DestroyPoints2d(OdGePoint2d* points, uint numPoints)
	{
	}

	internal static unsafe std.NodeLinkB* CastToAmoFromAuq(std.NodeHeadBase* a)
	{
		return (std.NodeLinkB*)a;
	}
	internal static unsafe std.NodeLinkB* CastToAmoFromAuqAlt(std.NodeHeadBase* a)
	{
		return (std.NodeLinkB*)a;
	}

	internal static unsafe std.NodeTraits* IdentityAoz(std.NodeBase* _Myvec, std.NodeTraits* _Result)
	{
		return _Result;
	}

	internal static unsafe void ReleaseVyBuffer(vy.Buffer* a)
	{
		DecrementRefCount((OdRefCounter*)a);
	}

	internal static unsafe ait.Buffer* GetAitBuffer(ait* a)
	{
		return (ait.Buffer*)((*(long*)a) - 16L);
	}

	internal static unsafe aiv.Buffer* GetAivBuffer(aiv* a)
	{
		return (aiv.Buffer*)((*(long*)a) - 16L);
	}

	internal static unsafe akz.Buffer* GetAkzBufferAlt(akz* a)
	{
		return (akz.Buffer*)(((*(long*)a) - 16L));
	}

	internal static unsafe void DestroyObjectIds(OdDAIObjectId* objects, uint numObjects)
	{
	}

	[return:MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasMultipleAbk(abk* a)
	{
		// The count lives in the header 16 bytes before the data, and a value above 1 means
		// another wrapper shares the buffer. HasMultipleWc applies the same test to wc.
		var value = GetRefCount((OdRefCounter*)((*(long*)a) - 16L));
		return value > 1;
	}

	internal static unsafe double* GetAbkData(abk* a)
	{
		return fye(a);
	}

	internal static unsafe void DestroyDoubles(double* values, uint numValues)
	{
	}

	internal static unsafe void ReleaseDoubles(double* values, uint numValues)
	{
	}

	/// <summary>
	/// Each double is 8 bytes, so 5 elements move 40 bytes. numElements is widened to ulong before
	/// the multiply, so large counts do not overflow 32 bits, and memmove allows the ranges to
	/// overlap.
	/// </summary>
	internal static unsafe void CopyDoubles(double* pDestination, double* pSource, uint numElements)
	{
		memmove(pDestination, pSource, numElements * 8UL);
	}

	[return:MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasMultipleWc(wc* a)
	{
		return GetRefCount((OdRefCounter*)((*(long*)a) - 16L)) > 1;
	}
	/// <summary>
	/// Stores the new pointer and returns the old one, so the caller takes over whatever the slot
	/// held before.
	/// </summary>
	internal static unsafe std.NodePointer* ExchangeApiPointer(std.NodePointer** _Val, std.NodePointer** _New_val)
	{
		std.NodePointer* value = (std.NodePointer*)*(long*)_Val;
		*(long*)_Val = (long)(*(long*)_New_val);
		return value;
	}

	internal static unsafe void DeallocateNodeAlt(std.NodeLinkB* _Al, std.NodePointer* _Ptr)
	{
		var ptr=_Ptr;
		delete(ptr, 40);
	}

	internal static unsafe void DestroyApiPointer(std.NodePointer** _Obj)
	{
	}

	internal static unsafe std.NodeTraits* IdentityAozAlt(std.NodeTraits* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std._One_then_variadic_args_t* IdentityOneThenVariadic(std._One_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}
}

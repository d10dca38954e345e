// Stand-in for Microsoft's C++ library (MSVCP100, the std:: templates compiled into the module): the types that
// Module1 names, with the sizes that its members read and allocate on a 64-bit machine, and the library members
// that Module1's own helpers call: std::string's assign, append and compare, the node and buffer allocators, and
// the stream and locale members.
using System;
using System.Runtime.InteropServices;

namespace std
{
	// std::string: 16-byte buffer or pointer +0, size +16, capacity +20
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct @string
	{
	}

	internal struct aj
	{
	}

	internal struct ak
	{
	}

	internal struct al
	{
	}

	internal struct ay
	{
	}

	internal struct bd
	{
	}

	// a character buffer: its pointer +0
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct bi
	{
	}

	// the predicate of the records' name sort from Z to A
	internal struct bu
	{
	}

	internal struct cd
	{
	}

	internal struct ce
	{
	}

	internal struct cf
	{
	}

	internal struct cg
	{
	}

	// fpos: the position +0, the file position +8
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct ch
	{
	}

	internal struct ci
	{
	}

	internal struct ck
	{
		internal enum _Initfl
		{
			_Newfl,
			_Openfl,
			_Closefl
		}
	}

	internal struct cm
	{
	}

	internal struct cn
	{
	}

	internal struct cq
	{
	}

	internal struct ct
	{
	}

	// string::const_iterator: the character
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct cu
	{
	}

	internal struct cv
	{
	}

	// list<Sprite*>: the head node +0, the size +8
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct list
	{
		// its iterators: the node
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct iterator
		{
		}

		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct const_iterator
		{
		}

		// next +0, previous +8, value (Sprite*) +16
		[StructLayout(LayoutKind.Sequential, Size = 24)]
		internal struct _Node
		{
		}
	}

	internal struct cx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct cy
	{
	}

	// pair<BinaryBidness*, BinaryBidness*>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct da
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct e
	{
	}

	internal struct fc
	{
	}

	// wstring: 8-character buffer or pointer +0, size +16, capacity +20
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct fm
	{
	}

	// a buffer of values: its pointer +0
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct fy
	{
	}

	internal struct fz
	{
	}

	internal struct gc
	{
	}

	internal struct codecvt_base
	{
	}

	internal struct exception
	{
	}

	internal struct bad_cast
	{
	}

	internal struct runtime_error
	{
	}

	internal struct system_error
	{
	}

	internal struct ios_base
	{
		internal struct failure
		{
		}
	}

	// a locale: its facet pointer
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct locale
	{
		internal struct facet
		{
		}

		internal struct id
		{
		}

		internal struct _Locimp
		{
		}
	}

	internal struct _Bool_struct
	{
	}

	internal struct _Container_base0
	{
	}

	internal struct _Container_base12
	{
	}

	internal struct _Iterator_base0
	{
	}

	internal struct _Iterator_base12
	{
	}

	internal struct _Exception_ptr
	{
	}

	// a facet node: next +0, facet +4, as the file writes it
	internal struct _Fac_node
	{
	}

	internal struct _Fac_tidy_reg_t
	{
	}

	internal struct _Nonscalar_ptr_iterator_tag
	{
	}
}

internal partial class Module1
{
	// the facets to release at exit
	internal static unsafe std._Fac_node* facNodeHead;

	// the initial conversion state
	internal static int initialConversionState;

	// the characters of a string, in its own buffer or on the heap
	internal static unsafe sbyte* StringPointer(std.@string* a)
	{
		std.cu b;
		return StringIteratorPointer(StringBegin(a, &b));
	}

	// makes room for _Newsize characters, keeping the old ones; a heap block once the string outgrows its buffer
	internal static unsafe void StringGrow(std.@string* a, uint _Newsize)
	{
		uint _Oldcap = (uint)(*(int*)((nint)a + 20));
		if (_Newsize <= _Oldcap)
		{
			return;
		}
		uint _Newcap = _Newsize | 15u;
		sbyte* ptr = (sbyte*)@new(_Newcap + 1);
		sbyte* _Old = StringPointer(a);
		TraitsMove(ptr, _Old, (uint)(*(int*)((nint)a + 16)) + 1);
		if (16u <= _Oldcap)
		{
			delete(_Old);
		}
		*(sbyte**)a = ptr;
		*(int*)((nint)a + 20) = (int)_Newcap;
	}

	internal static unsafe std.@string* StringEos(std.@string* a, uint _Newsize)
	{
		*(int*)((nint)a + 16) = (int)_Newsize;
		*(StringPointer(a) + _Newsize) = 0;
		return a;
	}

	// assign _Count characters
	internal static unsafe std.@string* StringAssign(std.@string* a, sbyte* _Ptr, uint _Count)
	{
		if (StringContainsPointer(a, _Ptr))
		{
			return StringAssign(a, a, (uint)(_Ptr - StringPointer(a)), _Count);
		}
		StringGrow(a, _Count);
		TraitsMove(StringPointer(a), _Ptr, _Count);
		return StringEos(a, _Count);
	}

	// assign at most _Count characters of _Right from _Roff
	internal static unsafe std.@string* StringAssign(std.@string* a, std.@string* _Right, uint _Roff, uint _Count)
	{
		// An _Roff past the end of _Right wraps this unsigned count in this stub, where
		// std::string::assign throws out_of_range.
		uint num = StringSize(_Right) - _Roff;
		if (_Count < num)
		{
			num = _Count;
		}
		StringGrow(a, num);
		TraitsMove(StringPointer(a), StringPointer(_Right) + _Roff, num);
		return StringEos(a, num);
	}

	// assign _Count copies of _Ch
	internal static unsafe std.@string* StringAssign(std.@string* a, uint _Count, sbyte _Ch)
	{
		StringGrow(a, _Count);
		return StringAppend(StringEos(a, 0u), _Count, _Ch);
	}

	// append _Count characters
	internal static unsafe std.@string* StringAppend(std.@string* a, sbyte* _Ptr, uint _Count)
	{
		uint _Size = StringSize(a);
		long _Off = StringContainsPointer(a, _Ptr) ? _Ptr - StringPointer(a) : -1;
		StringGrow(a, _Size + _Count);
		TraitsMove(StringPointer(a) + _Size, (_Off < 0) ? _Ptr : StringPointer(a) + _Off, _Count);
		return StringEos(a, _Size + _Count);
	}

	// append _Count copies of _Ch
	internal static unsafe std.@string* StringAppend(std.@string* a, uint _Count, sbyte _Ch)
	{
		uint _Size = StringSize(a);
		StringGrow(a, _Size + _Count);
		sbyte* ptr = StringPointer(a) + _Size;
		for (uint i = 0; i < _Count; i++)
		{
			ptr[i] = _Ch;
		}
		return StringEos(a, _Size + _Count);
	}

	// compare at most _N0 characters of a from _Off with _Count characters
	internal static unsafe int StringCompare(std.@string* a, uint _Off, uint _N0, sbyte* _Ptr, uint _Count)
	{
		// An _Off past the end is not checked in this stub, where std::string::compare throws
		// out_of_range.
		uint num = StringSize(a) - _Off;
		if (_N0 < num)
		{
			num = _N0;
		}
		int result = TraitsCompare(StringPointer(a) + _Off, _Ptr, (num < _Count) ? num : _Count);
		if (result != 0)
		{
			return result;
		}
		return (num < _Count) ? -1 : ((num > _Count) ? 1 : 0);
	}

	// room for _Count characters
	internal static unsafe void CharBufferAllocate(std.bi* a, uint _Count)
	{
		*(void**)a = @new(_Count);
	}

	// room for _Count list nodes
	internal static unsafe std.list._Node* NodeAllocate(uint _Count, int __unnamed001)
	{
		return (std.list._Node*)@new(_Count * (uint)sizeof(std.list._Node));
	}

	// room for _Count wide characters
	internal static unsafe char* WideAllocatorAllocate(uint _Count, int __unnamed001)
	{
		return (char*)@new(_Count * 2);
	}

	// the wide characters of a wstring, in its own buffer or on the heap
	internal static unsafe char* WideStringPointer(std.fm* a)
	{
		return (8u <= (uint)(*(int*)((nint)a + 20))) ? *(char**)a : (char*)a;
	}

	// assign at most _Count wide characters of _Right from _Roff
	internal static unsafe std.fm* WideStringAssign(std.fm* a, std.fm* _Right, uint _Roff, uint _Count)
	{
		// An _Roff past the end of _Right is not checked in this stub, where std::wstring::assign
		// throws out_of_range.
		uint num = WideStringSize(_Right) - _Roff;
		if (_Count < num)
		{
			num = _Count;
		}
		if ((nint)a != (nint)_Right && (uint)(*(int*)((nint)a + 20)) < num)
		{
			WideStringTidy(a);
			*(char**)a = WideAllocatorAllocate(null, (num | 7u) + 1);
			*(int*)((nint)a + 20) = (int)(num | 7u);
		}
		WideTraitsMove(WideStringPointer(a), WideStringPointer(_Right) + _Roff, num);
		WideStringEos(a, num);
		return a;
	}

	// _Count copies of _Val; the size (+4) first, since a 64-bit pointer (+0) covers it
	internal static unsafe void BufferFill(std.fy* a, uint _Count, int _Val, uint __unnamed001)
	{
		int* ptr = (int*)@new(_Count * 4);
		for (uint i = 0; i < _Count; i++)
		{
			ptr[i] = _Val;
		}
		*(int*)((nint)a + 4) = (int)_Count;
		*(int**)a = ptr;
	}

	// getline: the characters up to the delimiter, which is taken and not kept
	internal static unsafe std.cg* GetLine(std.cg* _Istr, std.@string* _Str, sbyte _Delim)
	{
		std.al* ios = (std.al*)((nint)_Istr + *(int*)(*(nint*)_Istr + 4));
		int _State = 2;
		if (IstreamPrefix(_Istr, true))
		{
			StringEos(_Str, 0u);
			std.ak* buf = IosRdbuf(ios);
			for (int c = StreamBufSgetc(buf); ; c = StreamBufSgetc(buf))
			{
				if (c == TraitsEof())
				{
					_State |= 1;
					break;
				}
				StreamBufGbump(buf, 1);
				_State &= ~2;
				if (c == (byte)_Delim)
				{
					break;
				}
				StringAppendChar(_Str, (sbyte)c);
			}
		}
		IosSetState(ios, _State, false);
		return _Istr;
	}

	// the file stream's own part, before its ios: the file buffer, closed if it opened the file
	internal static unsafe void FileStreamDestroyBuffer(std.ce* a)
	{
		std.ck* buf = (std.ck*)((nint)a - 88);
		if (FileBufIsOpen(buf))
		{
			FileBufResetBack(buf);
		}
		if (*(sbyte*)((nint)buf + 80) != 0)
		{
			FileBufClose(buf);
		}
		StreamBufDestroy((std.ak*)buf);
	}

	// the conversion's homing sequence written, once something was written
	internal static unsafe bool FileBufEndWrite(std.ck* a)
	{
		std.cq* cvt = *(std.cq**)((nint)a + 68);
		if (cvt == null || *(sbyte*)((nint)a + 73) == 0)
		{
			return true;
		}
		sbyte* buf = stackalloc sbyte[32];
		sbyte* next = buf;
		int result = CodecvtUnshift(cvt, (int*)((nint)a + 76), buf, buf + 32, &next);
		if (result == 2)
		{
			return false;
		}
		uint count = (uint)(next - buf);
		if (count != 0 && fwrite(buf, 1u, count, *(_iobuf**)((nint)a + 84)) != count)
		{
			return false;
		}
		*(sbyte*)((nint)a + 73) = 0;
		return true;
	}

	// the codecvt facet, made once for the first locale that asks and registered for release at exit
	internal static unsafe std.locale.facet* codecvtFacet;

	internal static unsafe std.cq* UseCodecvt(std.locale* _Loc)
	{
		LockitAcquire(0);
		try
		{
			if (codecvtFacet == null)
			{
				std.locale.facet* facet = null;
				if (FacetGetCategory(&facet, _Loc) == uint.MaxValue)
				{
					// A missing facet throws InvalidCastException in this stub, where use_facet
					// throws std::bad_cast.
					throw new InvalidCastException("bad cast");
				}
				FacetIncref(facet);
				RegisterFacet(facet);
				codecvtFacet = facet;
			}
			return (std.cq*)codecvtFacet;
		}
		finally
		{
			LockitRelease(0);
		}
	}

	// a facet node's end: its facet released, and freed once nothing holds it
	internal static unsafe void FacNodeReleaseFacet(std._Fac_node* a)
	{
		std.locale.facet* facet = FacetDecref(*(std.locale.facet**)((nint)a + 4));
		if (facet != null)
		{
			delete(facet);
		}
	}
}

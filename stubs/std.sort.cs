// Stand-in for std::sort (Microsoft's <algorithm>) as the module instantiated it for BinaryBidness records:
// the sort loop, making and sorting a heap, insertion sort, ordering three records.
// The forms without a predicate order by NameLess (operator<), the others through PredicateGreater.
internal partial class Module1
{
	// the order of the forms with a predicate: through PredicateGreater
	internal static unsafe bool RecordGreater(BinaryBidness* _Left, BinaryBidness* _Right)
	{
		std.bu _Pred;
		return PredicateGreater(&_Pred, _Left, _Right);
	}

	internal static unsafe void RecordSwap(BinaryBidness* _Left, BinaryBidness* _Right)
	{
		BinaryBidness tmp = *_Left;
		*_Left = *_Right;
		*_Right = tmp;
	}

	internal static unsafe void RecordsSort(BinaryBidness* _First, BinaryBidness* _Last, int _Ideal)
	{
		RecordsSort(_First, _Last, _Ideal, null);
	}

	internal static unsafe void RecordsSort(BinaryBidness* _First, BinaryBidness* _Last, int _Ideal, std.bu _Pred)
	{
		RecordsSort(_First, _Last, _Ideal, &_Pred);
	}

	// while the range is long and the ideal count lasts, split it around a median and sort the smaller side first
	internal static unsafe void RecordsSort(BinaryBidness* _First, BinaryBidness* _Last, int _Ideal, std.bu* _Pred)
	{
		while (32 < _Last - _First && 0 < _Ideal)
		{
			std.cz _Mid = RecordsPartition(_First, _Last, _Pred);
			BinaryBidness* _Low = *(BinaryBidness**)&_Mid;
			BinaryBidness* _High = *(BinaryBidness**)((nint)(&_Mid) + 8);
			_Ideal = _Ideal / 2 + _Ideal / 4;
			if (_Low - _First < _Last - _High)
			{
				RecordsSort(_First, _Low, _Ideal, _Pred);
				_First = _High;
			}
			else
			{
				RecordsSort(_High, _Last, _Ideal, _Pred);
				_Last = _Low;
			}
		}
		if (32 < _Last - _First)
		{
			if (_Pred == null)
			{
				SortRecordsBlock(_First, _Last);
				SortRecordsPartial(_First, _Last);
			}
			else
			{
				SortRecordsBlock(_First, _Last, *_Pred);
				SortRecordsPartial(_First, _Last, *_Pred);
			}
		}
		else if (_Pred == null)
		{
			SortRecordsRange(_First, _Last);
		}
		else
		{
			SortRecordsRange(_First, _Last, *_Pred);
		}
	}

	// the records before the median's, those equal to it, those after: the pair holds the ends of the middle part
	internal static unsafe std.cz RecordsPartition(BinaryBidness* _First, BinaryBidness* _Last, std.bu* _Pred)
	{
		BinaryBidness* _Mid = _First + (_Last - _First) / 2;
		if (_Pred == null)
		{
			RecordsMedian(_First, _Mid, _Last - 1);
		}
		else
		{
			RecordsMedian(_First, _Mid, _Last - 1, *_Pred);
		}
		delegate*<BinaryBidness*, BinaryBidness*, bool> _Before = (_Pred == null) ? &NameLess : &RecordGreater;
		BinaryBidness _Pivot = *_Mid;
		BinaryBidness* _Low = _First;
		BinaryBidness* _High = _Last;
		BinaryBidness* ptr = _First;
		while (ptr < _High)
		{
			if (_Before(ptr, &_Pivot))
			{
				RecordSwap(_Low++, ptr++);
			}
			else if (_Before(&_Pivot, ptr))
			{
				RecordSwap(ptr, --_High);
			}
			else
			{
				ptr++;
			}
		}
		std.cz result;
		RecordPairConstruct(&result, &_Low, &_High);
		return result;
	}

	internal static unsafe void RecordsMakeHeap(BinaryBidness* _First, BinaryBidness* _Last, int __unnamed002, int __unnamed003)
	{
		RecordsMakeHeap(_First, _Last, &NameLess);
	}

	/// <summary>
	/// This form and the others taking a std.bu ignore the predicate passed in, and RecordGreater
	/// makes a fresh one for each comparison. std::make_heap, std::sort_heap and std::sort compare
	/// with the predicate they are given, so the two agree only while that predicate holds no
	/// state.
	/// </summary>
	internal static unsafe void RecordsMakeHeap(BinaryBidness* _First, BinaryBidness* _Last, std.bu _Pred, int __unnamed003, int __unnamed004)
	{
		RecordsMakeHeap(_First, _Last, &RecordGreater);
	}

	internal static unsafe void RecordsSortHeap(BinaryBidness* _First, BinaryBidness* _Last)
	{
		RecordsSortHeap(_First, _Last, &NameLess);
	}

	internal static unsafe void RecordsSortHeap(BinaryBidness* _First, BinaryBidness* _Last, std.bu _Pred)
	{
		RecordsSortHeap(_First, _Last, &RecordGreater);
	}

	internal static unsafe void RecordsInsertionSort(BinaryBidness* _First, BinaryBidness* _Last, int __unnamed002)
	{
		RecordsInsertionSort(_First, _Last, &NameLess);
	}

	internal static unsafe void RecordsInsertionSort(BinaryBidness* _First, BinaryBidness* _Last, std.bu _Pred, int __unnamed003)
	{
		RecordsInsertionSort(_First, _Last, &RecordGreater);
	}

	internal static unsafe void RecordsOrderThree(BinaryBidness* _First, BinaryBidness* _Mid, BinaryBidness* _Last)
	{
		RecordsOrderThree(_First, _Mid, _Last, &NameLess);
	}

	internal static unsafe void RecordsOrderThree(BinaryBidness* _First, BinaryBidness* _Mid, BinaryBidness* _Last, std.bu _Pred)
	{
		RecordsOrderThree(_First, _Mid, _Last, &RecordGreater);
	}

	internal static unsafe void RecordsOrderThree(BinaryBidness* _First, BinaryBidness* _Mid, BinaryBidness* _Last, delegate*<BinaryBidness*, BinaryBidness*, bool> _Before)
	{
		if (_Before(_Mid, _First))
		{
			RecordSwap(_Mid, _First);
		}
		if (_Before(_Last, _Mid))
		{
			RecordSwap(_Last, _Mid);
			if (_Before(_Mid, _First))
			{
				RecordSwap(_Mid, _First);
			}
		}
	}

	internal static unsafe void RecordsInsertionSort(BinaryBidness* _First, BinaryBidness* _Last, delegate*<BinaryBidness*, BinaryBidness*, bool> _Before)
	{
		for (BinaryBidness* ptr = _First + 1; ptr < _Last; ptr++)
		{
			BinaryBidness _Val = *ptr;
			BinaryBidness* _Hole = ptr;
			for (; _Hole > _First && _Before(&_Val, _Hole - 1); _Hole--)
			{
				*_Hole = *(_Hole - 1);
			}
			*_Hole = _Val;
		}
	}

	// moves the record at _Hole down the heap of _Count records until no child goes after it
	internal static unsafe void RecordsSiftDown(BinaryBidness* _First, long _Hole, long _Count, delegate*<BinaryBidness*, BinaryBidness*, bool> _Before)
	{
		for (long _Child; (_Child = 2 * _Hole + 1) < _Count; _Hole = _Child)
		{
			if (_Child + 1 < _Count && _Before(_First + _Child, _First + _Child + 1))
			{
				_Child++;
			}
			if (!_Before(_First + _Hole, _First + _Child))
			{
				return;
			}
			RecordSwap(_First + _Hole, _First + _Child);
		}
	}

	internal static unsafe void RecordsMakeHeap(BinaryBidness* _First, BinaryBidness* _Last, delegate*<BinaryBidness*, BinaryBidness*, bool> _Before)
	{
		for (long _Hole = (_Last - _First) / 2 - 1; _Hole >= 0; _Hole--)
		{
			RecordsSiftDown(_First, _Hole, _Last - _First, _Before);
		}
	}

	internal static unsafe void RecordsSortHeap(BinaryBidness* _First, BinaryBidness* _Last, delegate*<BinaryBidness*, BinaryBidness*, bool> _Before)
	{
		for (long _Count = _Last - _First - 1; _Count > 0; _Count--)
		{
			RecordSwap(_First, _First + _Count);
			RecordsSiftDown(_First, 0, _Count, _Before);
		}
	}
}

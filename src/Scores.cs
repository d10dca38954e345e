using System;
using System.IO;
using System.Runtime.InteropServices;

// a high-score record: name (NUL-ended) +0, score +16, time +24
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct BinaryBidness
{
}

internal partial class Module1
{
	internal const uint _TRUNCATE = uint.MaxValue;

	internal const string ScoresFile = "scores.dat";

	// the game's record, appended to the high-score file
	internal static unsafe void ScoresKeep(Sprite* player)
	{
		BinaryBidness record = default(BinaryBidness);
		// _TRUNCATE copies at most 15 characters and always ends the name with NUL inside its 16
		// bytes.
		strncpy_s((sbyte*)&record, 16u, StringPointer((std.@string*)((nint)player + 44)), _TRUNCATE);
		*(double*)((nint)(&record) + 16) = GetScore(player);
		*(uint*)((nint)(&record) + 24) = (uint)GetTime(null);
		using (FileStream file = new FileStream(ScoresFile, FileMode.Append))
		{
			// All 32 bytes go out raw, padding included; the file is a plain run of 32-byte
			// records in this layout.
			new UnmanagedMemoryStream((byte*)&record, sizeof(BinaryBidness)).CopyTo(file);
		}
	}

	// every record of the high-score file; none while there is no file
	internal static unsafe BinaryBidness* ScoresRead(int* count)
	{
		byte[] bytes = File.Exists(ScoresFile) ? File.ReadAllBytes(ScoresFile) : new byte[0];
		*count = bytes.Length / sizeof(BinaryBidness);
		// No file or a short one gives count 0 and an empty block, which HighScores still deletes.
		BinaryBidness* records = (BinaryBidness*)@new((uint)(*count * sizeof(BinaryBidness)));
		Marshal.Copy(bytes, 0, (IntPtr)records, *count * sizeof(BinaryBidness));
		return records;
	}

	internal static unsafe void ScoresList(BinaryBidness* records, int count, string order)
	{
		Console.Clear();
		Console.WriteLine("High scores " + order + "   (T by time, N by name, R by name Z-A, Esc leaves)");
		for (int i = 0; i < count; i++)
		{
			BinaryBidness* record = records + i;
			Console.WriteLine("{0,3}. {1,-15} {2,8} {3}", i + 1, new string((sbyte*)record), *(double*)((nint)record + 16), DateTimeOffset.FromUnixTimeSeconds(*(uint*)((nint)record + 24)).LocalDateTime);
		}
	}

	// the game's result kept, then the table: best score first, and again in the order each key asks for
	internal static unsafe void HighScores(Sprite* player)
	{
		ScoresKeep(player);
		int count;
		BinaryBidness* records = ScoresRead(&count);
		BinaryBidness* last = records + count;
		RecordsInsertionSort(records, last, &SortByScore);
		ScoresList(records, count, "by score");
		// the Escape that ended the game, let go before the table listens
		while (KeyPressed(VK_ESCAPE))
		{
			Sleep(50u);
		}
		while (!KeyPressed(VK_ESCAPE))
		{
			if (KeyPressed('T'))
			{
				RecordsInsertionSort(records, last, &SortByTime);
				ScoresList(records, count, "by time");
			}
			if (KeyPressed('N'))
			{
				SortRecords(records, last);
				ScoresList(records, count, "by name");
			}
			if (KeyPressed('R'))
			{
				SortRecords(records, last, default(std.bu));
				ScoresList(records, count, "by name, Z to A");
			}
			Sleep(50u);
		}
		delete(records);
	}
}

/*
 * Checks the high-score table: the records written to the scores file after a game, their listing
 * in each order, and the sorts behind it. Records are built in unmanaged memory with the game's
 * layout, and listings are captured from the console and reduced to their names so orders can be
 * compared.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;
using static Module1;

public unsafe class ScoresTests
{
	public ScoresTests()
	{
		Terminal.Open();
	}

	static BinaryBidness* Records(string[] names, Func<int, double> score, Func<int, uint> time)
	{
		BinaryBidness* records = (BinaryBidness*)Marshal.AllocHGlobal(names.Length * sizeof(BinaryBidness));
		for (int i = 0; i < names.Length; i++)
		{
			// Each record holds a NUL-terminated name from offset 0, its score as a double at 16
			// and its time as a uint at 24.
			byte* record = (byte*)(records + i);
			byte[] name = System.Text.Encoding.ASCII.GetBytes(names[i] + "\0");
			Marshal.Copy(name, 0, (IntPtr)record, name.Length);
			*(double*)(record + 16) = score(i);
			*(uint*)(record + 24) = time(i);
		}
		return records;
	}

	static string[] Names(BinaryBidness* records, int count)
	{
		return Enumerable.Range(0, count).Select(i => new string((sbyte*)(records + i))).ToArray();
	}

	// 40 names, some sharing a prefix, some differing only in length, in no order
	static readonly string[] names = Enumerable.Range(0, 40)
		.Select(i => new[] { "Ann", "Anna", "Annabel", "Bo", "Bob", "Zed", "Z", "Carl", "Carla", "Ca" }[i % 10] + (i < 10 ? "" : ((char)('a' + i / 10)).ToString()))
		.OrderBy(name => (name.GetHashCode() & 0xFF) ^ name.Length).ToArray();

	static string[] Listings(Action play)
	{
		TextWriter screen = Console.Out;
		StringWriter listed = new StringWriter();
		Console.SetOut(listed);
		try
		{
			play();
		}
		finally
		{
			Console.SetOut(screen);
		}
		// One table per "High scores " heading; its first line is skipped, rows longer than 20
		// characters are kept, and characters 5 to 19 give the name, so a name longer than 15 is
		// cut.
		return listed.ToString().Split(new[] { "High scores " }, StringSplitOptions.RemoveEmptyEntries)
			.Select(table => string.Join(",", table.Split('\n').Skip(1).Where(row => row.Length > 20).Select(row => row.Substring(5, 15).Trim())))
			.ToArray();
	}

	[Fact]
	public void AGamesRecordIsKeptReadBackAndListedInEachOrder()
	{
		string saved = Directory.GetCurrentDirectory();
		string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		Directory.CreateDirectory(folder);
		// ScoresFile is read relative to the current directory, so the test works in a fresh
		// temporary folder.
		Directory.SetCurrentDirectory(folder);
		try
		{
			Sprite* ada = SpriteNew(OurIDs.Sprite, "/A\\", 3, ConsoleColor.Green, 0, 0, 50.0);
			SetName(ada, Terminal.Ansi("Ada"));
			// the Escape that ended the game leaves the table up until the next one
			Terminal.Type("\x1b");
			new System.Threading.Thread(() =>
			{
				System.Threading.Thread.Sleep(500);
				Terminal.Type("T");
				Terminal.Type("\x1b");
			}).Start();
			Assert.Equal(new[] { "Ada", "Ada" }, Listings(() => HighScores(ada)));
			// One game adds one record of 32 bytes.
			Assert.Equal(32, new FileInfo(ScoresFile).Length);

			Sprite* bart = SpriteNew(OurIDs.Sprite, "/A\\", 3, ConsoleColor.Green, 0, 0, 30.0);
			SetName(bart, Terminal.Ansi("Bartholomew-Longname"));
			Terminal.Type("TNR");
			new System.Threading.Thread(() =>
			{
				System.Threading.Thread.Sleep(500);
				Terminal.Type("\x1b");
			}).Start();
			// Keys typed before the call are read after the first table: the first three listings
			// put Ada first, and the fourth reverses the order.
			Assert.Equal(new[] { "Ada,Bartholomew-Lon", "Ada,Bartholomew-Lon", "Ada,Bartholomew-Lon", "Bartholomew-Lon,Ada" }, Listings(() => HighScores(bart)));
			Assert.Equal(64, new FileInfo(ScoresFile).Length);
			SpriteDelete(ada);
			SpriteDelete(bart);
		}
		finally
		{
			Directory.SetCurrentDirectory(saved);
			Directory.Delete(folder, true);
		}
	}

	[Fact]
	public void ScoresListBestFirstAndTimesOldestFirst()
	{
		// By score, best first: a 50, b 7, c 5, d 0.5; by time, oldest first: a 10, b 20, c 30, d
		// 40, so both sorts give a to d.
		BinaryBidness* records = Records(new[] { "c", "a", "d", "b" }, i => new[] { 5.0, 50.0, 0.5, 7.0 }[i], i => new[] { 30u, 10u, 40u, 20u }[i]);
		RecordsInsertionSort(records, records + 4, &SortByScore);
		Assert.Equal(new[] { "a", "b", "c", "d" }, Names(records, 4));
		RecordsInsertionSort(records, records + 4, &SortByTime);
		Assert.Equal(new[] { "a", "b", "c", "d" }, Names(records, 4));
		Marshal.FreeHGlobal((IntPtr)records);
	}

	[Fact]
	public void SortRecordsOrdersMoreThan32NamesAToZAndZToA()
	{
		string[] ordered = names.OrderBy(name => name, StringComparer.Ordinal).ToArray();
		BinaryBidness* records = Records(names, i => i, i => 0u);
		SortRecords(records, records + 40);
		Assert.Equal(ordered, Names(records, 40));
		// Passing default(std.bu) selects the descending overload, giving Z to A.
		SortRecords(records, records + 40, default(std.bu));
		Assert.Equal(ordered.Reverse(), Names(records, 40));
		Marshal.FreeHGlobal((IntPtr)records);
	}

	[Fact]
	public void TheHeapSortPastTheIdealCountOrdersAToZAndZToA()
	{
		string[] ordered = names.OrderBy(name => name, StringComparer.Ordinal).ToArray();
		BinaryBidness* records = Records(names, i => i, i => 0u);
		// The block pass then the partial pass sort all 40 records, checked in both orders.
		SortRecordsBlock(records, records + 40);
		SortRecordsPartial(records, records + 40);
		Assert.Equal(ordered, Names(records, 40));
		SortRecordsBlock(records, records + 40, default(std.bu));
		SortRecordsPartial(records, records + 40, default(std.bu));
		Assert.Equal(ordered.Reverse(), Names(records, 40));
		Marshal.FreeHGlobal((IntPtr)records);
	}
}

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
	internal static unsafe void HighScores(Sprite* player)
	{
	}
}

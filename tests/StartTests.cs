/*
 * Checks that GetTime returns the current Unix time, within five seconds.
 */
using System;
using Xunit;

public unsafe class StartTests
{
	[Fact]
	public void GetTimeReturnsTheUnixTimeThroughTheDllMap()
	{
		long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		Assert.InRange(Module1.GetTime(null), now - 5, now + 5);
	}
}

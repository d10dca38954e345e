/*
 * Drives the game loop and its helpers through the tests' terminal: typed keys reach GameFrame,
 * which moves the player, fires and advances missiles, drops sprites that collide or leave the
 * window, and returns whether play goes on. Each test builds and frees its own sprite list.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static Module1;

public unsafe class GameTests
{
	public GameTests()
	{
		Terminal.Open();
	}

	static long Count(std.list* list)
	{
		// The count is the 8-byte value after the list's first 8 bytes; tests read it there to see
		// how many sprites remain.
		return *(long*)((nint)list + 8);
	}

	static Sprite* Target(int left, int top, double score)
	{
		return SpriteNew(OurIDs.Sprite, "<O>", 3, ConsoleColor.Red, left, top, score);
	}

	[Fact]
	public void ArrowsMoveThePlayerACellAFrameAndTheWindowsEdgeHoldsIt()
	{
		std.list list;
		ListInit(&list);
		Sprite* player = GameStart(&list, Terminal.Ansi("Ada"));
		Assert.Equal((38, 22), (GetLeft(player), GetTop(player)));

		// Three left arrows in two escape forms; four frames take the player from 38 to 35, one
		// cell each, and the fourth, with no key left, leaves it there.
		Terminal.Type("\x1b[D\x1b[D\x1bOD");
		for (int i = 0; i < 4; i++)
		{
			Assert.True(GameFrame(&list, player));
		}
		Assert.Equal((35, 22), (GetLeft(player), GetTop(player)));

		SetLeft(player, 0);
		// Column 0 holds against the left arrow, and row 22, the lowest in bounds, holds against
		// the down arrow.
		Terminal.Type("\x1b[D\x1b[B");
		GameFrame(&list, player);
		Assert.Equal((0, 22), (GetLeft(player), GetTop(player)));

		Terminal.Type("\x1b[A\x1b[C");
		GameFrame(&list, player);
		Assert.Equal((1, 21), (GetLeft(player), GetTop(player)));
		ListDestroy(&list);
	}

	[Fact]
	public void SpaceFiresAMissileThatTakesTheTargetItMeetsAndItsPoints()
	{
		std.list list;
		ListInit(&list);
		Sprite* player = GameStart(&list, Terminal.Ansi("Ada"));
		ListPushBack(&list, Target(GetLeft(player), GetTop(player) - 3, 40.0));

		Terminal.Type(" ");
		Assert.True(GameFrame(&list, player));
		// Firing adds a missile, giving 8 sprites; next frame it meets the target three rows up
		// and both leave, 8 to 6, with the target's 40 points going to the player.
		Assert.Equal(8, Count(&list));
		Assert.True(GameFrame(&list, player));
		Assert.Equal(6, Count(&list));
		Assert.Equal(40.0, GetScore(player));
		ListDestroy(&list);
	}

	[Fact]
	public void AMissileLeavesAtTheWindowsTopAndTheGameEndsWithNoTargetOrOnEscape()
	{
		std.list list;
		ListInit(&list);
		Sprite* player = Target(10, 0, 0.0);
		ListPushBack(&list, player);
		Terminal.Type(" ");
		// A missile fired from row 0 leaves at once at the top, and with no target left the frame
		// ends the game.
		Assert.False(GameFrame(&list, player));
		Assert.Equal(1, Count(&list));

		ListPushBack(&list, Target(40, 5, 10.0));
		Assert.True(GameFrame(&list, player));
		Terminal.Type("\x1b");
		Assert.False(GameFrame(&list, player));
		ListDestroy(&list);
	}

	[Fact]
	public void TheListKeepsItsSpritesInOrderAndLetsGoOfThoseRemoved()
	{
		std.list list;
		ListInit(&list);
		Sprite* first = Target(1, 1, 1.0);
		Sprite* second = Target(2, 2, 2.0);
		Sprite* third = Target(3, 3, 3.0);
		ListPushBack(&list, first);
		ListPushBack(&list, second);
		ListPushBack(&list, third);
		ListRemove(&list, second);

		List<double> scores = new List<double>();
		std.list.const_iterator it, end;
		ListEnd(&list, &end);
		for (ListBegin(&list, &it); ConstIteratorNotEqual(&it, &end); ListNext(&it))
		{
			scores.Add(GetScore(*ConstIteratorDereference(&it)));
		}
		Assert.Equal(new[] { 1.0, 3.0 }, scores);
		Assert.Equal(2, Count(&list));
		ListDestroy(&list);
	}

	[Fact]
	public void IsOutOfBoundsAtEachEdgeOfTheWindow()
	{
		Sprite* sprite = Target(0, 0, 0.0);
		Assert.False(IsOutOfBounds(sprite, 0, 0));
		Assert.True(IsOutOfBounds(sprite, -1, 0));
		Assert.True(IsOutOfBounds(sprite, 0, -1));
		// In the 80x24 terminal a 3-wide sprite stays in bounds up to left 76 and top 22.
		Assert.False(IsOutOfBounds(sprite, 76, 22));
		Assert.True(IsOutOfBounds(sprite, 77, 22));
		Assert.True(IsOutOfBounds(sprite, 76, 23));
		SpriteDelete(sprite);
	}

	[Fact]
	public void CollidesWhenJustTouchingAndNotWhenJustApart()
	{
		Sprite* target = Target(10, 5, 0.0);
		// The 3-wide target at 10,5 spans columns 10 to 12 on row 5, so a box at 12 touches it and
		// one at 13 does not.
		Assert.True(Collides(target, 10, 5, 1, 1));
		Assert.True(Collides(target, 12, 5, 1, 1));
		Assert.False(Collides(target, 9, 5, 1, 1));
		Assert.False(Collides(target, 13, 5, 1, 1));
		Assert.False(Collides(target, 11, 4, 1, 1));
		Assert.False(Collides(target, 11, 6, 1, 1));
		SpriteDelete(target);
	}

	[Fact]
	public void ANameOf15StaysInTheStringsBufferAndALongerOneGoesToTheHeap()
	{
		Sprite* sprite = Target(0, 0, 0.0);
		std.@string* name = (std.@string*)((nint)sprite + 44);
		SetName(sprite, Terminal.Ansi("Fifteen-letters"));
		Assert.Equal("Fifteen-letters", new string(StringPointer(name)));
		// Fifteen characters plus the terminator fit in the string's own buffer, so its data
		// pointer is the string itself; sixteen move it to the heap.
		Assert.True(StringPointer(name) == (sbyte*)name);

		SetName(sprite, Terminal.Ansi("Sixteen-letters!"));
		Assert.Equal("Sixteen-letters!", new string(StringPointer(name)));
		Assert.False(StringPointer(name) == (sbyte*)name);

		SetName(sprite, Terminal.Ansi("Bartholomew-Longname-the-Second"));
		Assert.Equal("Bartholomew-Longname-the-Second", new string(StringPointer(name)));
		Assert.Equal(31u, StringSize(name));
		SpriteDelete(sprite);
	}
}

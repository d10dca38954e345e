/*
 * Runs a console shooting game. GameStart fills a std.list of Sprite pointers with the player and
 * five scored targets, then PlayGame alternates GameDraw and GameFrame until Escape or until no
 * target is left. Sprites are heap blocks read and written at fixed byte offsets. Every sprite,
 * missiles included, lives in the one list, which owns them: ListErase and ListDestroy free each
 * sprite they unlink. Main keeps the list alive through HighScores, which reads the player, and
 * only then destroys it.
 */
using System;
using System.Runtime.InteropServices;

// a picture of characters: GetID's slot +0, width +4, height +6, foreground +8, background +12, pixels (cl*) +16
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct Image
{
}

// an Image with a name (std::string) +44, left +72, top +76 and score +80
[StructLayout(LayoutKind.Sequential, Size = 88)]
internal struct Sprite
{
}

[StructLayout(LayoutKind.Sequential, Size = 88)]
internal struct Missile
{
}

// a pixel: oX +0, oY +1, foreground +4, background +8, symbol +12
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct cl
{
}

/// <summary>
/// Written as an int into an image's slot +0 and read back by GetID.
/// </summary>
internal enum OurIDs
{
	Image,
	Sprite,
	Missile
}

internal partial class Module1
{
	internal const int VK_SPACE = 0x20;
	internal const int VK_ESCAPE = 0x1B;
	internal const int VK_LEFT = 0x25;
	internal const int VK_UP = 0x26;
	internal const int VK_RIGHT = 0x27;
	internal const int VK_DOWN = 0x28;

	// each class's GetID, through the slot at +0 that held the vtable pointer: the class's place in OurIDs (only 4 bytes are free there)
	internal static unsafe OurIDs GetID(Image* a)
	{
		switch ((OurIDs)(*(int*)a))
		{
		case OurIDs.Sprite:
			return GetSpriteId((Sprite*)a);
		case OurIDs.Missile:
			return GetMissileId((Missile*)a);
		default:
			return GetImageId(a);
		}
	}

	// the picture's rows, one character a pixel
	internal static unsafe Image* ImageConstruct(Image* a, string picture, ushort width, ConsoleColor fg, ConsoleColor bg)
	{
		// Integer division: a 6-character picture of width 3 gives height 2, and a width of 0
		// throws DivideByZeroException.
		ushort height = (ushort)(picture.Length / width);
		*(int*)a = (int)OurIDs.Image;
		*(ushort*)((nint)a + 4) = width;
		*(ushort*)((nint)a + 6) = height;
		SetForeground(a, fg);
		SetBackground(a, bg);
		// One 16-byte cl per character; SpriteDelete frees this buffer.
		cl* pixels = (cl*)@new((uint)(picture.Length * sizeof(cl)));
		for (int i = 0; i < picture.Length; i++)
		{
			// The pixel's column and row inside the picture: with width 3, i = 4 gives x 1, y 1.
			PixelConstruct(pixels + i, (sbyte)(i % width), (sbyte)(i / width), fg, bg, picture[i]);
		}
		*(cl**)((nint)a + 16) = pixels;
		return a;
	}

	internal static unsafe void ImageDraw(Image* a, int left, int top)
	{
		cl* pixels = *(cl**)((nint)a + 16);
		for (int i = 0; i < GetWidth(a) * GetHeight(a); i++)
		{
			DrawPixel(pixels + i, left, top);
		}
	}

	internal static unsafe Sprite* SpriteNew(OurIDs id, string picture, ushort width, ConsoleColor fg, int left, int top, double score)
	{
		Sprite* a = (Sprite*)@new((uint)sizeof(Sprite));
		// ImageConstruct stores OurIDs.Image at +0, so the caller's id is written after this call
		// and not before; the background is always black.
		ImageConstruct((Image*)a, picture, width, fg, ConsoleColor.Black);
		*(int*)a = (int)id;
		StringConstruct((std.@string*)((nint)a + 44));
		SetLeft(a, left);
		SetTop(a, top);
		SetScore(a, score);
		return a;
	}

	internal static unsafe void SpriteDelete(Sprite* a)
	{
		// The name and the pixel buffer go before the block that holds their pointers.
		StringTidy((std.@string*)((nint)a + 44));
		delete(*(void**)((nint)a + 16));
		delete(a);
	}

	// the list of live sprites: a head node linked to itself, then the sprites
	internal static unsafe void ListInit(std.list* list)
	{
		// An empty list is a head whose next and previous are itself, so begin equals end; the
		// head is never erased, so an end iterator stays valid across erasures.
		std.list._Node* head = NodeAllocate(null, 1u);
		*NodeNext(head) = head;
		*NodePrev(head) = head;
		*(std.list._Node**)list = head;
		*(long*)((nint)list + 8) = 0;
	}

	internal static unsafe void ListPushBack(std.list* list, Sprite* sprite)
	{
		// Inserted just before the head, which is the tail. The new node's links are set from the
		// old last node before the old last and the head are relinked to it.
		std.list._Node* head = *(std.list._Node**)list;
		std.list._Node* node = NodeAllocate(null, 1u);
		*NodeNext(node) = head;
		*NodePrev(node) = *NodePrev(head);
		ConstructSpriteSlot(null, NodeValue(node), &sprite);
		*NodeNext(*NodePrev(head)) = node;
		*NodePrev(head) = node;
		(*(long*)((nint)list + 8))++;
	}

	// removes the sprite at where, gives its memory back, and points where at the next one
	internal static unsafe void ListErase(std.list* list, std.list.iterator* where)
	{
		std.list._Node* node = *(std.list._Node**)where;
		// The sprite is freed here, so nothing may use its pointer after the erasure.
		SpriteDelete(*IteratorDereference(where));
		*NodeNext(*NodePrev(node)) = *NodeNext(node);
		*NodePrev(*NodeNext(node)) = *NodePrev(node);
		// Where moves to the next node before the node is freed, because the move reads that
		// node's links; erasing the last sprite leaves where at the head, which is end.
		IteratorConstruct(where, *NodeNext(node), (std.cv*)list);
		NodeDeallocate(null, node, 1u);
		(*(long*)((nint)list + 8))--;
	}

	internal static unsafe void ListRemove(std.list* list, Sprite* sprite)
	{
		std.list.const_iterator it, end;
		ListEnd(list, &end);
		for (ListBegin(list, &it); ConstIteratorNotEqual(&it, &end); ListNext(&it))
		{
			// Only the first node holding this pointer is erased; if none holds it, the list is
			// unchanged.
			if (*ConstIteratorDereference(&it) == sprite)
			{
				std.list.iterator where;
				ListErase(list, IteratorFromConst((std.ci*)&it, &where));
				return;
			}
		}
	}

	internal static unsafe void ListBegin(std.list* list, std.list.const_iterator* it)
	{
		ConstIteratorConstruct(it, *NodeNext(*(std.list._Node**)list), (std.cv*)list);
	}

	internal static unsafe void ListEnd(std.list* list, std.list.const_iterator* it)
	{
		ConstIteratorConstruct(it, *(std.list._Node**)list, (std.cv*)list);
	}

	internal static unsafe void ListNext(std.list.const_iterator* it)
	{
		*(std.list._Node**)it = *NodeNext(*(std.list._Node**)it);
	}

	internal static unsafe void ListDestroy(std.list* list)
	{
		std.list.iterator it;
		IteratorConstruct(&it, *NodeNext(*(std.list._Node**)list), (std.cv*)list);
		// Each ListErase moves it on, so erasing from begin until the size is 0 frees every
		// sprite; the head is freed last.
		while (*(long*)((nint)list + 8) != 0)
		{
			ListErase(list, &it);
		}
		ListFreeHead((std.cv*)list);
	}

	internal static bool KeyPressed(int vk)
	{
		// GetAsyncKeyState is nonzero when the key is down or, through its low bit, was pressed
		// since the previous query.
		return GetAsyncKeyState(vk) != 0;
	}

	// the player's move: one cell, unless the new place is outside the window
	internal static unsafe void Steer(Sprite* player)
	{
		int left = GetLeft(player);
		int top = GetTop(player);
		if (KeyPressed(VK_LEFT) && !IsOutOfBounds(player, left - 1, top))
		{
			left--;
		}
		// Each test starts from the position already moved on that axis: holding left and right
		// together moves one cell left, then one back.
		if (KeyPressed(VK_RIGHT) && !IsOutOfBounds(player, left + 1, top))
		{
			left++;
		}
		if (KeyPressed(VK_UP) && !IsOutOfBounds(player, left, top - 1))
		{
			top--;
		}
		if (KeyPressed(VK_DOWN) && !IsOutOfBounds(player, left, top + 1))
		{
			top++;
		}
		SetLeft(player, left);
		SetTop(player, top);
	}

	// each missile rises a row; it leaves the window, or takes the first target it meets and its points
	internal static unsafe void MoveMissiles(std.list* list, Sprite* player)
	{
		std.list.const_iterator it, end;
		ListEnd(list, &end);
		ListBegin(list, &it);
		while (ConstIteratorNotEqual(&it, &end))
		{
			Sprite* missile = *ConstIteratorDereference(&it);
			if (GetID((Image*)missile) != OurIDs.Missile)
			{
				ListNext(&it);
				continue;
			}
			int left = GetLeft(missile);
			int top = GetTop(missile) - 1;
			// A missile whose next row is out of bounds skips to the erasure below and scores
			// nothing.
			if (!IsOutOfBounds(missile, left, top))
			{
				SetTop(missile, top);
				// The search uses the missile's new row, set just above.
				Sprite* target = FindTarget(list, player, missile);
				if (target == null)
				{
					ListNext(&it);
					continue;
				}
				// A 30-point target adds 30. The target is freed here; it is a different node from
				// the missile's, so it stays valid.
				SetScore(player, GetScore(player) + GetScore(target));
				ListRemove(list, target);
			}
			std.list.iterator where;
			// The missile is erased either way, and it is rebuilt from where, which now points at
			// the following node.
			ListErase(list, IteratorFromConst((std.ci*)&it, &where));
			ConstIteratorConstruct(&it, *(std.list._Node**)&where, (std.cv*)list);
		}
	}

	// a target: any sprite of the list but the player and the missiles
	internal static unsafe bool IsTarget(Sprite* sprite, Sprite* player)
	{
		return sprite != player && GetID((Image*)sprite) == OurIDs.Sprite;
	}

	internal static unsafe Sprite* FindTarget(std.list* list, Sprite* player, Sprite* missile)
	{
		std.list.const_iterator it, end;
		ListEnd(list, &end);
		for (ListBegin(list, &it); ConstIteratorNotEqual(&it, &end); ListNext(&it))
		{
			Sprite* target = *ConstIteratorDereference(&it);
			// The first target in list order that Collides reports is taken, so a missile hits at
			// most one target.
			if (IsTarget(target, player) && Collides(target, GetLeft(missile), GetTop(missile), GetWidth((Image*)missile), GetHeight((Image*)missile)))
			{
				return target;
			}
		}
		return null;
	}

	// one frame of the game; false once it ends (Escape, or no target left)
	internal static unsafe bool GameFrame(std.list* list, Sprite* player)
	{
		if (KeyPressed(VK_ESCAPE))
		{
			return false;
		}
		Steer(player);
		if (KeyPressed(VK_SPACE))
		{
			// The missile starts one row above the player's middle column (left 38, width 3 gives
			// column 39), and MoveMissiles lifts it once more in this same frame.
			ListPushBack(list, SpriteNew(OurIDs.Missile, "|", 1, ConsoleColor.Yellow, GetLeft(player) + GetWidth((Image*)player) / 2, GetTop(player) - 1, 0.0));
		}
		MoveMissiles(list, player);
		std.list.const_iterator it, end;
		ListEnd(list, &end);
		// The player also has the id Sprite but is excluded by IsTarget's pointer test.
		for (ListBegin(list, &it); ConstIteratorNotEqual(&it, &end); ListNext(&it))
		{
			Sprite* target = *ConstIteratorDereference(&it);
			if (IsTarget(target, player))
			{
				return true;
			}
		}
		return false;
	}

	internal static unsafe void GameDraw(std.list* list, Sprite* player)
	{
		// LockWindowUpdate holds back painting of the console window while it is cleared and
		// redrawn; the call with null lets it paint again.
		LockWindowUpdate(GetConsoleWindow());
		Console.Clear();
		std.list.const_iterator it, end;
		ListEnd(list, &end);
		for (ListBegin(list, &it); ConstIteratorNotEqual(&it, &end); ListNext(&it))
		{
			Sprite* sprite = *ConstIteratorDereference(&it);
			ImageDraw((Image*)sprite, GetLeft(sprite), GetTop(sprite));
		}
		Console.SetCursorPosition(0, Math.Max(Console.WindowHeight - 1, 0));
		Console.Write(new string(StringPointer((std.@string*)((nint)player + 44))) + "  score " + GetScore(player));
		LockWindowUpdate(null);
	}

	// the game's start: the player at the bottom middle, targets at random places in the upper part
	internal static unsafe Sprite* GameStart(std.list* list, sbyte* name)
	{
		srand((uint)_time64(null));
		int width = Console.WindowWidth;
		int height = Console.WindowHeight;
		// Centred on the second-to-last row: a width of 80 gives left (80 - 3) / 2 = 38.
		Sprite* player = SpriteNew(OurIDs.Sprite, "/A\\", 3, ConsoleColor.Green, (width - 3) / 2, height - 2, 0.0);
		SetName(player, name);
		ListPushBack(list, player);
		for (int i = 0; i < 5; i++)
		{
			// ConsoleColor values 9 to 13. Left runs from 0 to width - 4, and top lies in the
			// upper third. Math.Max keeps each modulus at 1 or more in a tiny window. Points are
			// 10 to 50 in steps of 10: rand() % 5 = 2 gives 30.
			ListPushBack(list, SpriteNew(OurIDs.Sprite, "<O>", 3, (ConsoleColor)(9 + i), rand() % Math.Max(width - 3, 1), rand() % Math.Max(height / 3, 1), 10 * (1 + rand() % 5)));
		}
		return player;
	}

	internal static unsafe Sprite* PlayGame(std.list* list, sbyte* name)
	{
		Sprite* player = GameStart(list, name);
		do
		{
			// Drawing comes before each frame, so the state left by the last frame is never drawn.
			GameDraw(list, player);
			Sleep(50u);
		}
		while (GameFrame(list, player));
		return player;
	}

	internal static unsafe int Main()
	{
		d.LanguageSupport languageSupport;
		LanguageSupportConstruct(&languageSupport);
		InitializeModule(&languageSupport);
		LanguageSupportDestroy(&languageSupport);
		Console.Write("Your name: ");
		// An ANSI copy of the typed name; a null read becomes an empty name.
		IntPtr name = Marshal.StringToHGlobalAnsi(Console.ReadLine() ?? "");
		std.list list;
		ListInit(&list);
		Sprite* player = PlayGame(&list, (sbyte*)name);
		// HighScores reads the player, which the list owns, so it must run before ListDestroy
		// frees every sprite.
		HighScores(player);
		ListDestroy(&list);
		Marshal.FreeHGlobal(name);
		return 0;
	}
}

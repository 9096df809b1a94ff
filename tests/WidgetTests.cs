/*
 * Tests the circular keyboard and list widgets, both in the running app through press, enter and
 * release gestures and as bare components. Texts reads a widget's five visible slots, Key0 to Key4
 * or Entry0 to Entry4, and slot 2 holds the current choice. ARGuiCircularKeyboard cycles through
 * 27 symbols, A to Z plus a blank at index 26. CircularKeys cycles through the 26 letters only.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WidgetTests
{
	private static string[] Texts(string prefix) => Enumerable.Range(0, 5).Select(i => App.Text(prefix + i)).ToArray();

	[Fact]
	public void TheCircularKeyboardScrollsStopsAndTypesTheCentreLetter()
	{
		App.Start(gps: false);
		// At start the centre key is A, with the blank sitting between Z and A.
		Assert.Equal(new[] { "Z", " ", "A", "B", "C" }, Texts("Key"));
		App.Do("press KeyboardHandle");
		// Holding the handle over KeyboardNext2 scrolls forward; half a second later the window
		// has moved on by one key.
		App.Do("enter KeyboardHandle KeyboardNext2");
		App.Run(0.5f);
		Assert.Equal(new[] { " ", "A", "B", "C", "D" }, Texts("Key"));
		App.Run(0.35f);
		// 0.35 seconds later the centre is C, two steps on from A.
		Assert.Equal("C", App.Text("Key2"));
		App.Do("enter KeyboardHandle KeyboardReset");
		App.Run(1f);
		// Entering KeyboardReset stops the scroll: a second later the centre is still C.
		Assert.Equal("C", App.Text("Key2"));
		App.Do("enter KeyboardHandle KeyboardPush");
		App.Do("enter KeyboardHandle KeyboardPush");
		// Each KeyboardPush types the centre letter once.
		Assert.Equal("CC", App.Text("KeyboardTextField"));
		App.Do("enter KeyboardHandle KeyboardRemove");
		Assert.Equal("C", App.Text("KeyboardTextField"));
		App.Do("enter KeyboardHandle KeyboardRemove");
		// The two removes have already emptied the field, and one more direct removeCharacter on
		// the empty field leaves it empty.
		App.Get<ARGuiTextField>("KeyboardTextField").removeCharacter();
		Assert.Equal("", App.Text("KeyboardTextField"));
		App.Do("release");
	}

	[Fact]
	public void TheCircularListScrollsUntilReleasedAndItsDebugButtonFillsTheWindow()
	{
		App.Start(gps: false);
		App.Do("press ListHandle");
		App.Do("enter ListHandle ListNext1");
		App.Run(0.7f);
		Assert.Equal(new[] { "", "Boston", "Milano", "Praha", "Springfield" }, Texts("Entry"));
		App.Run(0.65f);
		// The list scrolls by one more entry and its centre moves from Milano to Praha; after
		// release it stays there.
		Assert.Equal("Praha", App.Text("Entry2"));
		App.Do("release");
		App.Run(1.5f);
		Assert.Equal("Praha", App.Text("Entry2"));
		App.Do("gui Update List");
		App.Run(0.1f);
		Assert.Equal(new[] { "Paris", "Madrid", "Boston", "Milano", "Praha" }, App.Get<CircularList>("CircularListDebug").displayedEntries);
	}

	[Fact]
	public void TheLetterAndEntryWindowsWrapAroundTheirLists()
	{
		Player.Reset();
		CircularKeys keys = new GameObject("Keys").AddComponent<CircularKeys>();
		keys.updateKeys();
		// The window shows two entries before and two after the index. At index 0, A sits in the
		// middle with Y and Z wrapped in front.
		Assert.Equal(new[] { "Y", "Z", "A", "B", "C" }, keys.charKeys);
		keys.alphabetIndex = 25;
		keys.updateKeys();
		// At index 25 the centre is Z, and the last two slots wrap round to A and B.
		Assert.Equal(new[] { "X", "Y", "Z", "A", "B" }, keys.charKeys);
		CircularList list = new GameObject("List").AddComponent<CircularList>();
		list.entries = new[] { "a", "b", "c", "d" };
		list.updateEntries();
		// With four entries at index 0 the window wraps both ways: c and d come before a, and c
		// again after b.
		Assert.Equal(new[] { "c", "d", "a", "b", "c" }, list.displayedEntries);
	}

	[Fact]
	public void TheKeyboardWrapsAtBothEndsAndTheListStopsAtBothEnds()
	{
		Player.Reset();
		ARGuiCircularKeyboard keyboard = new GameObject("Keyboard").AddComponent<ARGuiCircularKeyboard>();
		for (int i = 0; i < 5; i++) keyboard.Keys[i] = new GameObject("Key" + i).AddComponent<TextMesh>();
		keyboard.Previous();
		// Stepping back from A wraps to index 26, the blank, and Next wraps forward to 0.
		Assert.Equal(26, keyboard.alphabetIndex);
		Assert.Equal(new[] { "Y", "Z", " ", "A", "B" }, keyboard.charKeys);
		keyboard.Next();
		Assert.Equal(0, keyboard.alphabetIndex);
		Assert.Equal("A", keyboard.charKeys[2]);
		ARGuiCircularList list = new GameObject("List").AddComponent<ARGuiCircularList>();
		for (int i = 0; i < 5; i++) list.entriesObjects[i] = new GameObject("Entry" + i).AddComponent<TextMesh>();
		list.entries = new[] { "a", "b", "c" };
		list.Previous();
		// The list does not wrap. Previous at 0 stays at 0, and three Next calls on three entries
		// stop at 2, with blanks past the end.
		Assert.Equal(0, list.entriesIndex);
		list.Next();
		list.Next();
		list.Next();
		Assert.Equal(2, list.entriesIndex);
		Assert.Equal(new[] { "a", "b", "c", "", "" }, list.displayedEntries);
		list.setEntries(new[] { "x", "y" });
		// After index 2, the two new entries leave the last one, "y", as the selection.
		Assert.Equal("y", list.getSelection());
	}

	[Fact]
	public void LongTextsAreCutTo16CharactersAndAnEllipsis()
	{
		Player.Reset();
		TextMesh mesh = new GameObject("Text").AddComponent<TextMesh>();
		mesh.text = "ABCDEFGHIJKLMNOPQ";
		TextMeshFixer.fixLenghtAndSize(mesh);
		// Seventeen characters are kept whole; eighteen are cut to the first sixteen plus "...".
		Assert.Equal("ABCDEFGHIJKLMNOPQ", mesh.text);
		mesh.text = "ABCDEFGHIJKLMNOPQR";
		TextMeshFixer.fixLenghtAndSize(mesh);
		Assert.Equal("ABCDEFGHIJKLMNOP...", mesh.text);
	}
}

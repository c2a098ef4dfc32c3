using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// the player and the engine stand-in keep one game at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as a user does in the player: typed clicks in, printed screens out.
public class GameTests : IDisposable {
	readonly StringWriter output = new StringWriter();
	/// <summary>
	/// Full path of the one resource file that Without moved aside, or null; Dispose renames it
	/// back so that later tests see the whole build.
	/// </summary>
	string hidden;

	// as a built player, started from a folder that holds no project
	public GameTests() {
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		Console.SetOut(output);
	}

	public void Dispose() {
		if (hidden != null)
			File.Move(hidden + ".hidden", hidden);
	}

	// what the player printed since the last call: played sounds and logs, then the screen
	string Shown() {
		Player.Print();
		string shown = output.ToString();
		// Clearing the buffer makes the next call return only what was printed after this one.
		output.GetStringBuilder().Clear();
		return shown;
	}

	string Launch(params string[] args) {
		Player.Launch(args);
		return Shown();
	}

	string Type(string line) {
		// Step returns false only after the game quits, which these helpers treat as a failure.
		Assert.True(Player.Step(line));
		return Shown();
	}

	string Menu() {
		Launch();
		// The empty line moves the clock to the splash's next coroutine wake-up, after which the
		// first test expects the menu.
		return Type("");
	}

	// every picture, label and button stands inside the 1024x768 screen, and none on another
	static void LaidOut(string screen) {
		// Each box is x, y, width, height: "at 10,20 size 100x50" gives [10,20,100,50], and
		// Skip(1) drops the whole-match group.
		int[][] boxes = Regex.Matches(screen, @"at (-?\d+),(-?\d+) size (\d+)x(\d+)").Select(m => m.Groups.Values.Skip(1).Select(g => int.Parse(g.Value)).ToArray()).ToArray();
		foreach (int[] a in boxes) {
			Assert.True(a[0] >= 0 && a[1] >= 0 && a[0] + a[2] <= 1024 && a[1] + a[3] <= 768, screen);
			// Two boxes pass when one lies wholly left of, right of, above or below the other; a
			// == b compares arrays by reference, so only a box paired with itself is skipped.
			foreach (int[] b in boxes)
				Assert.True(a == b || a[0] + a[2] <= b[0] || b[0] + b[2] <= a[0] || a[1] + a[3] <= b[1] || b[1] + b[3] <= a[1], screen);
		}
	}

	// the number of the quiz's question: the animal whose sound was played last
	static string Asked(string shown) {
		// Last() throws when no sound was played, which fails the test.
		return Regex.Matches(shown, @"played: sound(\d)").Last().Groups[1].Value;
	}

	// the build's resources lack the given file until the test ends
	void Without(string missing) {
		hidden = Path.Combine(AppContext.BaseDirectory, "Resources", missing);
		File.Move(hidden, hidden + ".hidden");
	}

	[Fact]
	public void SplashOpensTheMenuAfterASecondOrLearnOnPlay() {
		string splash = Launch();
		Assert.Contains("picture splash", splash);
		Assert.Contains("[1] Play!", splash);
		Assert.StartsWith("== lunch ==", Type(""));
		Launch();
		Assert.StartsWith("== test ==", Type("Play!"));
	}

	[Fact]
	public void MenuButtonsClickAndOpenTheirScenes() {
		string[,] buttons = { { "Learn!", "test" }, { "Play!", "Quiz" }, { "All the Animals", "attributions" }, { "About", "aboutScript" } };
		for (int i = 0; i < buttons.GetLength(0); i++) {
			Menu();
			string shown = Type(buttons[i, 0]);
			Assert.StartsWith("played: clicl\n", shown);
			Assert.Contains("== " + buttons[i, 1] + " ==", shown);
		}
		Menu();
		Assert.False(Player.Step("Quit"));
	}

	[Fact]
	public void AboutShowsTheCreditsAndGoesBackToTheMenu() {
		Menu();
		Assert.Contains("label Designed & Developed by / John Sample /", Type("About"));
		Assert.StartsWith("== lunch ==", Type("Menu"));
	}

	[Fact]
	public void PlayAgainScreenOpensTheQuizOrTheMenu() {
		Launch("playQuizAgainScript");
		Assert.Contains("== Quiz ==", Type("Play Again!"));
		Launch("playQuizAgainScript");
		Assert.StartsWith("== lunch ==", Type("Menu"));
	}

	[Fact]
	public void LearnAgainScreenOpensLearnOrTheMenu() {
		Launch("learnAgainScript");
		Assert.StartsWith("== test ==", Type("Learn Again"));
		Launch("learnAgainScript");
		Assert.StartsWith("== lunch ==", Type("Menu"));
	}

	[Fact]
	public void ExampleClassLogsEachButton() {
		Assert.Contains("[2] Click", Launch("ExampleClass"));
		// Split("==")[0] keeps only what was printed before the screen header.
		Assert.Equal("log: Clicked the button with an image\n", Type("1").Split("==")[0]);
		Assert.Equal("log: Clicked the button with text\n", Type("Click").Split("==")[0]);
	}

	[Fact]
	public void LearnShowsFourAnimalsWithTheirCreditsAndPlaysTheirSounds() {
		Menu();
		string learn = Type("Learn!");
		for (int i = 1; i <= 4; i++)
			Assert.Contains("[" + i + "] image" + i, learn);
		Assert.Contains("label Picture: blank placeholder (ant) / Sound: silent placeholder (ant)", learn);
		LaidOut(learn);
		Assert.StartsWith("played: sound3\n", Type("image3"));
		Assert.StartsWith("== lunch ==", Type("Menu"));
	}

	[Fact]
	public void LearnArrowShowsTheNextFourThenTheFirstFourAgain() {
		Menu();
		Type("Learn!");
		string next = Type("arrow");
		Assert.Contains("[1] image5", next);
		Assert.Contains("[4] image8", next);
		Assert.Contains("[1] image1", Type("arrow"));
	}

	[Fact]
	public void LearnLeavesOutAnAnimalWithoutSoundAndKeepsTheCreditsWithTheirPictures() {
		Without("sounds/sound2.ogg");
		Menu();
		string learn = Type("Learn!");
		Assert.DoesNotContain("image2", learn);
		// With image2 gone, image3 becomes button 2, and its credit label follows on the next
		// line.
		Assert.Matches(@"\[2\] image3 .*\nlabel Picture: blank placeholder \(bear\)", learn);
	}

	[Fact]
	public void QuizRightPickShowsTheHappyFaceThenAsksAnotherAnimal() {
		Menu();
		string quiz = Type("Play!");
		LaidOut(quiz);
		string asked = Asked(quiz);
		Assert.Equal("played: sound" + asked + "\n", Type("speaker").Split("==")[0]);
		string happy = Type("image" + asked);
		Assert.StartsWith("played: correct\n", happy);
		Assert.Contains("picture happyFace", happy);
		Assert.Contains("animator speed: 0.5", happy);
		LaidOut(happy);
		// An empty line lets time pass to the quiz's next coroutine wake-up, and the next
		// question's sound prints before the header.
		string next = Type("");
		Assert.Matches(@"^played: sound\d\n== Quiz ==", next);
		Assert.DoesNotContain("image" + asked, next);
		Assert.StartsWith("== lunch ==", Type("Menu"));
	}

	[Fact]
	public void QuizWrongPickShowsTheSadFaceAndTheSameQuestionStands() {
		Menu();
		string asked = Asked(Type("Play!"));
		string sad = Type(asked == "1" ? "image2" : "image1");
		Assert.StartsWith("played: error\n", sad);
		Assert.Contains("picture sadFace", sad);
		LaidOut(sad);
		Assert.DoesNotContain("sadFace", Type(""));
		Assert.StartsWith("played: correct\n", Type("image" + asked));
	}

	[Fact]
	public void QuizOpensPlayAgainOnceFewerThanFourAnimalsAreLeft() {
		Menu();
		string shown = Type("Play!");
		// The player gives the quiz eight pictures, and each right pick leaves one fewer, so after
		// the fifth pick only three remain and the play-again scene opens.
		for (int round = 1; round <= 5; round++) {
			Assert.Contains("== Quiz ==", shown);
			Type("image" + Asked(shown));
			shown = Type("");
		}
		Assert.Contains("== playQuizAgainScript ==", shown);
	}

	[Fact]
	public void AllTheAnimalsShowsEveryPictureInRowsAndPlaysTheirSounds() {
		Menu();
		string all = Type("All the Animals");
		// Only picture buttons are kept, so the layout check covers the pictures alone and the
		// Menu button is counted separately.
		string pictures = string.Join("\n", all.Split('\n').Where(line => line.Contains("] image")));
		for (int i = 1; i <= 8; i++)
			Assert.Contains("] image" + i + " ", pictures);
		LaidOut(pictures);
		Assert.Single(Regex.Matches(all, @"\] Menu "));
		Assert.StartsWith("played: sound7\n", Type("image7"));
		Assert.StartsWith("== lunch ==", Type("Menu"));
	}

	[Fact]
	public void AllTheAnimalsLeavesOutAnAnimalWithoutPicture() {
		Without("pictures/image2.png");
		Menu();
		string all = Type("All the Animals");
		Assert.DoesNotContain("image2", all);
		Assert.Contains("[2] image3", all);
	}
}

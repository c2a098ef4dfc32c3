using System;
using System.IO;
using Xunit;

// the player and the engine stand-in keep one game at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as a user does in the player: typed clicks in, printed screens out.
public class GameTests {
	readonly StringWriter output = new StringWriter();

	public GameTests() {
		Directory.SetCurrentDirectory(Path.Combine(AppContext.BaseDirectory, "../../../../src"));
		Console.SetOut(output);
	}

	// what the player printed since the last call: played sounds and logs, then the screen
	string Shown() {
		Player.Print();
		string shown = output.ToString();
		output.GetStringBuilder().Clear();
		return shown;
	}

	string Launch(params string[] args) {
		Player.Launch(args);
		return Shown();
	}

	string Type(string line) {
		Assert.True(Player.Step(line));
		return Shown();
	}

	string Menu() {
		Launch();
		return Type("");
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
		string[,] buttons = { { "Learn!", "test" }, { "All the Animals", "attributions" }, { "About", "aboutScript" } };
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
	public void PlayAgainScreenGoesToTheMenu() {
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
		Assert.Equal("log: Clicked the button with an image\n", Type("1").Split("==")[0]);
		Assert.Equal("log: Clicked the button with text\n", Type("Click").Split("==")[0]);
	}
}

/*
 * Plays the game through a Host as a person would, pressing buttons by name and clicking cells,
 * then asserts on the text screen that comes back: which screens are listed, button labels, board
 * rows, turn labels, camera pose and result lines. Each test covers one job, from the language and
 * design choices kept in PlayerPrefs to board sizes, turns, wins, draws, the bot, repeats, ads and
 * exit.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job, played through the player as a person plays it.</summary>
public class JobTests : PlayerTest
{
    [Fact]
    public void StartShowsTheMenuAndLanguagePanelInTheSavedLanguageAndDesign()
    {
        // With language 2 and design 1 saved, the start shows the Chinese start label, and
        // Settings shows the mark at the same lower anchors that pressing X_0 gives in the next
        // test.
        PlayerPrefs.SetInt("LanguageMenu", 2);
        PlayerPrefs.SetInt("DisainNumber", 1);
        string screen = Start();
        Assert.Equal(new[] { "Menu", "Language" }, Screens(screen));
        Assert.Contains("[StartGame] << 开始 >>", screen);
        Assert.Contains("[LangButton]", screen);
        Assert.Contains("Galka (0.15, 0.35)-(0.25, 0.45)", Play("Settings"));
    }

    [Fact]
    public void AFlagSetsSavesAndShowsTheLanguage()
    {
        Assert.Contains("[StartGame] << Start >>", Start());
        // Before LangButton opens the panel a flag is not shown, so pressing it is refused and it
        // stays off the screen.
        Assert.DoesNotContain("[RuLangButton]", Play("RuLangButton"));
        string opened = Play("LangButton");
        Assert.Contains("[EngLangButton]", opened);
        Assert.Contains("[ChinaLangButton]", opened);
        // Choosing Russian relabels the menu and hides the flags again; the Russian exit label
        // after the next Start shows that the choice was kept.
        string screen = Play("RuLangButton");
        Assert.Equal(new[] { "Language", "Menu" }, Screens(screen));
        Assert.Contains("[StartGame] << Начать >>", screen);
        Assert.DoesNotContain("[RuLangButton]", screen);
        Assert.Contains("[Exit] << Выход >>", Start());
    }

    [Fact]
    public void TheDesignChoiceIsSavedMarkedAndUsedByThePieces()
    {
        Start();
        // Standart is marked at 0.5 to 0.6 and X_0 at 0.35 to 0.45; the next game then draws
        // lower-case pieces, "xo." for the first two clicks.
        Assert.Contains("Galka (0.15, 0.5)-(0.25, 0.6)", Play("Settings"));
        Assert.Contains("Galka (0.15, 0.35)-(0.25, 0.45)", Play("X_0"));
        Assert.Equal(new[] { "Language", "Menu" }, Screens(Play("ReturnMenu")));
        Start();
        string screen = Play("StartGame", "EnterFriends", "Play3x3", "click 0 0", "click 0 1");
        Assert.Equal("xo.", Board(screen)[0]);
    }

    [Theory]
    [InlineData("Game mode", "StartGame")]
    [InlineData("Board size", "StartGame", "EnterFriends")]
    [InlineData("Bot level", "StartGame", "EnterBot")]
    [InlineData("Board size", "StartGame", "EnterBot", "Easy")]
    [InlineData("Settings", "Settings")]
    public void MenuGoesBackFromEachScreen(string shown, params string[] presses)
    {
        Start();
        // Each row presses through to one screen, which must be the only one listed, and
        // ReturnMenu leads back to Language and Menu.
        Assert.Equal(new[] { shown }, Screens(Play(presses)));
        Assert.Equal(new[] { "Language", "Menu" }, Screens(Play("ReturnMenu")));
    }

    [Theory]
    [InlineData("Play3x3", 3, "Camera at (1, 3, -0.3), tilted 60")]
    [InlineData("Play5x5", 5, "Camera at (2, 3.5, 1.8), tilted 80")]
    [InlineData("Play10x10", 10, "Camera at (4.5, 7.5, 3.5), tilted 80")]
    public void EachSizeBuildsItsTilesAndPlacesTheCamera(string size, int side, string camera)
    {
        Start();
        string screen = Play("StartGame", "EnterFriends", size);
        // The board is side by side empty tiles, for example five rows of "....." for Play5x5,
        // with no screen listed over it.
        Assert.Equal(Enumerable.Repeat(new string('.', side), side), Board(screen));
        Assert.Contains(camera, screen);
        Assert.Empty(Screens(screen));
    }

    [Fact]
    public void FriendsTakeTurnsUntilALineWins()
    {
        Start();
        Assert.Contains("Turn: \"Player 1\" \" \"", Play("StartGame", "EnterFriends", "Play3x3"));
        Assert.Contains("Turn: \" \" \"Player 2\"", Play("click 0 0"));
        Assert.Contains("Turn: \"Player 1\" \" \"", Play("click 1 0"));
        // X takes 0 0, 0 1 and 0 2 while O takes 1 0 and 1 1, so the top row wins for player 1 on
        // the fifth move.
        string screen = Play("click 0 1", "click 1 1", "click 0 2");
        Assert.Equal(new[] { "XXX", "OO.", "..." }, Board(screen));
        Assert.Contains("1 player wins!", screen);
        Assert.Contains("[Povtor] Repeat", screen);
    }

    [Theory]
    [InlineData("Easy")]
    [InlineData("Normal")]
    [InlineData("Hard")]
    public void TheBotAnswersOnAnEmptyCell(string level)
    {
        Start();
        string screen = Play("StartGame", "EnterBot", level, "Play3x3", "click 1 1");
        string cells = string.Concat(Board(screen));
        // Index 4 of the nine concatenated letters is row 1, column 1, the centre X; the bot must
        // have added exactly one O.
        Assert.Equal('X', cells[4]);
        Assert.Equal(1, cells.Count(c => c == 'O'));
        Assert.Equal(7, cells.Count(c => c == '.'));
    }

    [Fact]
    public void AFullBoardWithNoLineIsADraw()
    {
        Start();
        // Nine alternate moves starting with X fill the board with no three alike in any row,
        // column or diagonal, ending in XOX, XOO, OXX.
        string screen = Play("StartGame", "EnterFriends", "Play3x3", "click 0 0", "click 0 1", "click 0 2", "click 1 1",
            "click 1 0", "click 1 2", "click 2 1", "click 2 0", "click 2 2");
        Assert.Equal(new[] { "XOX", "XOO", "OXX" }, Board(screen));
        Assert.Contains("Draw!", screen);
    }

    [Fact]
    public void RepeatBuildsANewBoardOfTheSameSize()
    {
        Start();
        // On 5x5, X's four in row 0 after click 0 3 already wins; Povtor then rebuilds an empty
        // 5x5 board with the same camera and player 1 to move.
        Play("StartGame", "EnterFriends", "Play5x5", "click 0 0", "click 1 0", "click 0 1", "click 1 1", "click 0 2", "click 1 2");
        Assert.Contains("1 player wins!", Play("click 0 3"));
        string screen = Play("Povtor");
        Assert.Equal(Enumerable.Repeat(".....", 5), Board(screen));
        Assert.Contains("Camera at (2, 3.5, 1.8), tilted 80", screen);
        Assert.Contains("Turn: \"Player 1\" \" \"", screen);
        Assert.Empty(Screens(screen));
    }

    [Fact]
    public void MenuFromTheResultClearsTheBoardAndTurnsTheBotOff()
    {
        Start();
        string screen = Play("StartGame", "EnterBot", "Easy", "Play3x3");
        // Clicks cells 0 to 8 in reading order until the result shows; cell 5, for example,
        // becomes "click 1 2".
        for (int cell = 0; cell < 9 && !screen.Contains("== Result =="); cell++)
            screen = Play("click " + cell / 3 + " " + cell % 3);
        Assert.Contains("== Result ==", screen);
        screen = Play("ReturnMenu");
        Assert.Empty(Board(screen));
        Assert.Equal(new[] { "Language", "Menu" }, Screens(screen));
        Assert.False(SetingsGame.Bot);
    }

    [Fact]
    public void EveryThirdStartOrRepeatShowsAnAd()
    {
        Start();
        // The first two game starts print nothing; the repeat after them is the third and prints
        // the ad line.
        Assert.Equal("", Written(false, "StartGame", "ReturnMenu"));
        Assert.Equal("", Written(false, "StartGame", "EnterFriends", "Play3x3", "click 0 0", "click 1 0", "click 0 1", "click 1 1", "click 0 2"));
        Assert.Contains("advertisement", Written(false, "Povtor"));
    }

    [Fact]
    public void ExitEndsThePlayer()
    {
        Start();
        // Exit quits, so Handle returns no screen and the player stops running.
        Assert.Equal("", Play("Exit"));
        Assert.False(host.running);
    }
}

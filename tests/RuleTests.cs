/*
 * Checks the game's rules by playing through the menus as the player does. Each test starts fresh
 * state and picks mode and board size by screen names. It often sets SetingsGame fields directly
 * to lay out a position before the move under test. It then reads the printed board and messages.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>The rules that the jobs rest on: lines, taken cells, the end of a game and the bot.</summary>
public class RuleTests : PlayerTest
{
    /// <summary>
    /// Gives 3 sizes × 4 directions × 4 movers × whole-or-short, so 96 cases; each size tuple holds
    /// the menu entry, the side and the winning length.
    /// </summary>
    public static IEnumerable<object[]> Lines() =>
        from size in new[] { ("Play3x3", 3, 3), ("Play5x5", 5, 4), ("Play10x10", 10, 5) }
        from direction in new[] { (0, 1), (1, 0), (1, 1), (1, -1) }
        from who in new[] { "X", "O", "X against the bot", "the bot" }
        from whole in new[] { true, false }
        select new object[] { size.Item1, size.Item2, size.Item3, direction.Item1, direction.Item2, who, whole };

    /// <summary>
    /// A row, a column or a diagonal as long as the board asks (3, 4 or 5) wins, one short does
    /// not: for a player's click, in either mode, and for the bot's own check. The line ends at
    /// the board's far side, and its last cell but one is laid out before the move.
    /// </summary>
    [Theory]
    [MemberData(nameof(Lines))]
    public void ALineOfTheBoardsLengthWins(string size, int side, int length, int di, int dj, string who, bool whole)
    {
        Start();
        bool bot = who.Contains("bot");
        Play("StartGame", bot ? "EnterBot" : "EnterFriends");
        if (bot)
            Play("Normal");
        Play(size);
        int piece = who == "O" || who == "the bot" ? 2 : 1;
        // Picks the first cell so the line ends at the board's far side. For example Play5x5 with
        // length 4 and direction (1, -1) gives i = 5 - 4 = 1 and j = 4 - 1 = 3, so the cells are
        // (1,3), (2,2), (3,1), (4,0). With (0, 1) the line is the last length cells of the bottom
        // row.
        int i = di == 0 ? side - 1 : side - length, j = dj == 1 ? side - length : dj == 0 ? 0 : length - 1;
        // Laying length - 1 pieces lets the move complete the line; laying length - 2 leaves it
        // one short.
        int laid = whole ? length - 1 : length - 2;
        for (int k = 0; k < laid; k++)
            SetingsGame.Array[i + k * di, j + k * dj] = piece;
        // The move goes to the cell just after the laid ones along the same direction.
        int row = i + laid * di, column = j + laid * dj;
        string screen;
        if (who == "the bot")
        {
            // Every other cell is taken, so the bot's move is the one left.
            for (int r = 0; r < side; r++)
                for (int c = 0; c < side; c++)
                    if (SetingsGame.Array[r, c] == 0 && (r, c) != (row, column))
                        SetingsGame.Array[r, c] = 1;
            // False hands the turn to the bot; the empty line then only runs frames, in which the
            // bot plays.
            SetingsGame.Player = false;
            screen = Play("");
        }
        else
        {
            // True is set only when the mover's piece is 1 (X), so the clicked cell gets the piece
            // the test expects.
            SetingsGame.Player = piece == 1;
            screen = Play("click " + row + " " + column);
        }
        Assert.Equal(piece == 1 ? 'X' : 'O', Board(screen)[row][column]);
        Assert.Equal(whole, screen.Contains(piece == 1 ? "1 player wins!" : "2 player wins!"));
        Assert.Equal(whole, screen.Contains("== Result =="));
    }

    [Theory]
    [InlineData("EnterFriends")]
    [InlineData("EnterBot", "Easy")]
    public void AClickOnATakenCellChangesNothing(params string[] mode)
    {
        Start();
        Play("StartGame");
        Play(mode);
        string screen = Play("Play3x3", "click 1 1");
        Assert.Equal(screen, Play("click 1 1"));
    }

    [Fact]
    public void AClickAfterTheEndPrintsGameOver()
    {
        Start();
        // X takes (0,0), (0,1) and (0,2), a full top row, so the game has ended before the next
        // click.
        string end = Play("StartGame", "EnterFriends", "Play3x3", "click 0 0", "click 1 0", "click 0 1", "click 1 1", "click 0 2");
        Assert.Contains("Game Over!", Written(true, "click 2 2"));
        // The board printed after the ignored click is the same as at the end.
        Assert.Equal(Board(end), Board(Play("")));
    }

    [Fact]
    public void TheBotFillingTheBoardIsADraw()
    {
        Start();
        Play("StartGame", "EnterBot", "Normal", "Play10x10");
        // Two cells of each kind at most in a row, column or diagonal; only (9, 9) is left.
        for (int r = 0; r < 10; r++)
            for (int c = 0; c < 10; c++)
                SetingsGame.Array[r, c] = (r + 2 * c) % 4 < 2 ? 1 : 2;
        SetingsGame.Array[9, 9] = 0;
        SetingsGame.Fishk = 98;
        SetingsGame.Player = false;
        string screen = Play("");
        Assert.Equal('O', Board(screen)[9][9]);
        Assert.Contains("Draw!", screen);
    }

    [Fact]
    public void TheHardBotMovesInTheSameFrameWhenThereIsNothingToBlockOnFiveByFive()
    {
        Start();
        Play("StartGame", "EnterBot", "Hard", "Play5x5", "click 0 0");
        SetingsGame.Player = false;
        // Only one frame runs here, not a second of them, so Player being true again means the bot
        // moved inside that single frame.
        UnityEngine.Engine.Frame();
        Assert.True(SetingsGame.Player);
    }

    [Fact]
    public void TheNormalBotBlocksAPairOfThePlayer()
    {
        Start();
        string before = Play("StartGame", "EnterBot", "Normal", "Play3x3", "click 0 0");
        Assert.Equal("X..", Board(before)[0]);
        Assert.Equal("XXO", Board(Play("click 0 1"))[0]);
    }

    [Fact]
    public void TheHardBotCutsARunOfThreeOnFiveByFive()
    {
        Start();
        // X holds (2,1) and (2,3) with the bot's replies elsewhere; the next click at (2,2) makes
        // three in the middle row.
        string before = Play("StartGame", "EnterBot", "Hard", "Play5x5", "click 2 1", "click 2 3");
        Assert.Equal('.', Board(before)[2][2]);
        string after = Board(Play("click 2 2"))[2];
        // If (2,0) was empty the bot must have taken it; otherwise it must have taken (2,4)
        // instead.
        Assert.Equal(Board(before)[2][0] == '.' ? 'O' : Board(before)[2][0], after[0]);
        Assert.Equal(Board(before)[2][0] == '.' ? Board(before)[2][4] : 'O', after[4]);
    }

    [Fact]
    public void AThreeByThreeGameAfterALargerOneStillPlays()
    {
        Start();
        // X fills columns 0 to 3 of row 0 while O fills row 1, so the click at (0,4) makes five.
        Play("StartGame", "EnterFriends", "Play10x10", "click 0 0", "click 1 0", "click 0 1", "click 1 1", "click 0 2", "click 1 2", "click 0 3", "click 1 3");
        Assert.Contains("1 player wins!", Play("click 0 4"));
        // After returning to the menu, X takes row 2 of a 3×3 board; the next asserts check the
        // arrays were rebuilt at that size.
        string screen = Play("ReturnMenu", "StartGame", "EnterFriends", "Play3x3", "click 2 0", "click 0 0", "click 2 1", "click 0 1", "click 2 2");
        Assert.Equal(new[] { "OO.", "...", "XXX" }, Board(screen));
        Assert.Equal(new[] { 3, 3, 9 }, new[] { SetingsGame.Array.GetLength(0), SetingsGame.Array.GetLength(1), SetingsGame.ArrayFishk.Length });
        Assert.Contains("Camera at (1, 3, -0.3), tilted 60", screen);
        Assert.Contains("1 player wins!", screen);
    }
}

/*
 * Runs the built program as a child process, writes host commands to its standard input and checks
 * the printed log with regular expressions. Each test starts a fresh process, so static game state
 * never carries from one test to the next.
 */
using System.Diagnostics;
using System.Text.RegularExpressions;
using Xunit;

public class GameTests
{
    static string Play(params string[] lines)
    {
        Process game = Process.Start(new ProcessStartInfo("dotnet", "FlyingChess.dll") { RedirectStandardInput = true, RedirectStandardOutput = true });
        game.StandardInput.Write(string.Join("\n", lines) + "\n");
        // Closing input ends the host's read loop, so its final frames run and the process can
        // exit.
        game.StandardInput.Close();
        // ReadToEnd returns only once the process closes its output.
        return game.StandardOutput.ReadToEnd().Trim();
    }

    [Fact]
    public void StartGameShowsToAIOnlyOnlineAndOnce()
    {
        string log = Play("startGame 2;1;0;2", "startGame 1;0;0;0", "click ToAI");
        Assert.Single(Regex.Matches(log, "online:"));
        Assert.Contains("toAI", log);
        Assert.DoesNotContain("toAI", Play("startGame 1;0;0;0", "click ToAI"));
    }

    [Fact]
    public void AllAIGameEndsWithOneWinner()
    {
        string log = Play("startGame 0;0;0;0");
        // Exactly one win, printed last, since a finished game logs no further steps.
        Assert.Single(Regex.Matches(log, "wins"));
        Assert.EndsWith("wins", log);
    }

    [Fact]
    public void PlayerRollsAndMovesByTaps()
    {
        // Sixty pairs of Dice and Plane0 clicks. A hangar plane moves only on a 6, so plane0 is
        // expected to reach 0 within those rolls.
        Assert.Contains("user0 plane0 to 0", Play("startGame 1;0;0;0", new string('.', 60).Replace(".", "click Dice\nclick Plane0\n")));
    }

    [Fact]
    public void OnlineMovesFollowTheRules()
    {
        // Each three-digit group becomes two commands, e.g. "160" gives SetNextDice 1;6 and
        // SetNextPlane 1;0.
        string moves = Regex.Replace("160 160 160 160 160 160 160 160 160 160 160 161 161 111 260 221 220", "(.)(.)(.) ?", "SetNextDice $1;$2\nSetNextPlane $1;$3\n");
        string log = Play("startGame 2;2;2;1", "SetNextDice 0;3", "SetNextDice 0;5", "SetNextPlane 1;1", "SetNextPlane 1;0", "SetNextDice 1;6", moves);
        // The move lines are joined with commas so the whole order is checked, ending with user1's
        // plane1 at 13 being sent home by user2's plane0 at 0, both on square 26.
        Assert.Matches("^user1 plane1 to 0,user1 plane0 to 0,.*to 54,user1 plane0 to 52,.*to 13,user2 plane0 to 0,user1 plane1 back to hangar,user2 plane0 to 2$", string.Join(",", Regex.Matches(log, "user. plane.*")));
    }

    [Fact]
    public void DropOutSkipsAndToAIPlaysARemoteSeat()
    {
        string log = Play("startGame 2;2;2;1", "dropOut 3", "dropOut 0", "toAI 1", "SetNextDice 2;1");
        Assert.Contains("user1 dice", log);
        Assert.EndsWith("user2 dice 1", log);
    }

    [Fact]
    public void SeatGoesToAIAndBackAndTapsOutOfTurnAreIgnored()
    {
        string log = Play("startGame 2;1;2;2", "click ToAI", "SetNextDice 0;1", "click ToManual", "SetNextDice 2;1", "SetNextDice 3;1", "click Dice", "click Plane0", "SetNextDice 0;1");
        // The roll logged for seat 1 must be the one reported to the activity, matched through the
        // back-reference.
        Assert.Matches("user1 dice (.)\\nactivity.SetNextDice\\(1;\\1\\)", log);
        Assert.EndsWith("user0 dice 1", log);
    }

    [Fact]
    public void QuitDialogCancelsOrFinishesTheGame()
    {
        Assert.Single(Regex.Matches(Play("click Quit", "tap 400 200", "tap 400 280", "click Quit", "tap 400 280"), "finishGame"));
    }

    [Fact]
    public void QuitEndsTheApplication()
    {
        // A quit before any game is expected to print nothing at all.
        Assert.Equal("", Play("quit", "startGame 0;0;0;0"));
    }
}

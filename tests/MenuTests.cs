/*
 * Checks the main menu that a new Game starts on: its music, the delay before Play loads level 1,
 * the two address buttons and the exit dialog that Escape opens. No test here calls At, so each
 * one stays on the menu.
 */
using Xunit;
using static Game;

public class MenuTests
{
    static readonly string[] MenuButtons = { "PlayButton", "MoreGames", "PrivacyPolicy" };

    [Fact]
    public void OneTrackPlaysAndPlayLoadsLevelOneAfterHalfASecond()
    {
        var game = new Game();
        // Of the two background tracks, only BGSound2 is expected to play.
        Assert.True(Playing("BGSound2"));
        Assert.False(Playing("BGSound1"));
        game.Play("tap PlayButton");
        Assert.True(Playing("Button_Click"));
        // Play loads level 1 half a second after the tap: nothing at 0.46 seconds, then the load
        // within the next 0.04.
        Assert.Equal("", game.Play("wait 0.46"));
        Assert.Equal("Loaded level 1 (Scene1)", game.Play("wait 0.04").Trim());
    }

    [Fact]
    public void MoreGamesAndThePrivacyPolicyOpenTheirAddresses()
    {
        var game = new Game();
        Assert.Equal("Opened URL https://play.google.com/store/apps/developer?id=example+games", game.Play("tap MoreGames").Trim());
        Assert.Equal("Opened URL http://examplegames.example/PRIVACY%20POLICY-example-games.html", game.Play("tap PrivacyPolicy").Trim());
    }

    [Fact]
    public void EscapeSlidesTheExitDialogInAndLocksTheMenuXSlidesItOut()
    {
        var game = new Game();
        // One second after Escape, the dialog sits at x 0 and the three menu buttons are disabled.
        // Its X button slides it back to x -10 and enables them again.
        game.Play("key Escape", "wait 1");
        Assert.Equal(0f, Position("ExitDialog").x);
        Assert.All(MenuButtons, name => Assert.False(Button(name).enabled));
        game.Play("tap XBtn", "wait 1");
        Assert.Equal(-10f, Position("ExitDialog").x);
        Assert.All(MenuButtons, name => Assert.True(Button(name).enabled));
    }

    [Fact]
    public void YesOpensTheStorePageAndClosesTheDialogNoQuits()
    {
        var game = new Game();
        game.Play("key Escape", "wait 1");
        // Yes prints the store address and, a second later, has closed the dialog as X does. No
        // prints Quit and sets Game.Quit.
        Assert.Equal("Opened URL https://play.google.com/store/apps/details?id=com.examplegames.cookie.maker.game", game.Play("tap YesBtn").Trim());
        game.Play("wait 1");
        Assert.Equal(-10f, Position("ExitDialog").x);
        Assert.All(MenuButtons, name => Assert.True(Button(name).enabled));
        game.Play("key Escape", "wait 1");
        Assert.Equal("Quit", game.Play("tap NoBtn").Trim());
        Assert.True(game.Quit);
    }
}

/*
 * Drives the game through its levels with the Game helpers and checks what each step leaves in the
 * scene. LevelTests covers levels 1 to 4: the cookie pick, pouring and mixing, rolling and
 * cutting, and baking. DecoratingTests covers level 5's panels and toppings, level 6 and the pause
 * menu. Every test starts from At, which replays the earlier levels' steps into a fresh Game, so
 * it begins at the level it checks. Times are given as wait commands, so a check placed between
 * two waits pins when a delayed action fires.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class LevelTests
{
    [Fact]
    public void ACookiePickStoresTheChoiceLocksThePicksShowsAnAdAndOpensNext()
    {
        // At(1) plays only Through(0), the menu's Play tap and a one-second wait, so no cookie has
        // been picked yet.
        var game = At(1);
        Assert.Contains("Ad shown: interstitial", game.Play("tap Butter_Cookie"));
        // The butter cookie is expected to store 2.
        Assert.Equal(2, GameManager.Instance.cookie_selection);
        Assert.False(Button("Butter_Cookie").enabled);
        Assert.False(Button("Chocolate_Cookie").enabled);
        Assert.True(Button("Next_Button").enabled);
        // Once a pick is made, Next is expected at full scale as well as enabled.
        Assert.Equal(1f, Find("Next_Button").transform.localScale.x);
        Assert.Contains("Loaded level 2 (Scene2)", game.Play("tap Next_Button"));
    }

    [Fact]
    public void TheChocolatePathRunsFromFlourToNext()
    {
        var game = At(2);
        game.Play(Steps(2));
        // Each item used on the chocolate path is expected to end at x -10.
        Assert.All(new[] { "Flour", "Water_Bottle", "Sugar", "Chocolate_plate", "Egg", "Mixer" }, name => Assert.Equal(-10f, Position(name).x));
        Assert.Equal("water-bottle-3", Sprite("Water_Bottle"));
        Assert.Equal("egg-1", Sprite("Egg"));
        Assert.Equal("mixer-1", Sprite("Mixer"));
        Assert.NotNull(Find("Bowl_Egg"));
        Assert.NotNull(Find("Chocolate_Mixing"));
        // The poured flour is expected to be gone by the end, while the egg bowl and the chocolate
        // mixing remain.
        Assert.Null(Find("Flour_in_Bowl"));
        Assert.Contains("Loaded level 3 (Scene3)", game.Play("tap Next_Button"));
    }

    [Fact]
    public void TheButterPathPoursButterAndSaltThenRunsToNext()
    {
        var game = At(2, butter: true);
        game.Play(Steps(2, butter: true));
        Assert.All(new[] { "Butter_plate", "Salt", "Egg", "Mixer" }, name => Assert.Equal(-10f, Position(name).x));
        // The butter pieces are expected as children of SceneNO2, in this order.
        Assert.Equal(new[] { "Butter_1", "Butter_2", "Butter_3" }, Children("SceneNO2").Select(t => t.name));
        // The third argument of Assert.Equal rounds both values to 2 decimals before comparing, so
        // any x that rounds to -1.64 passes.
        Assert.Equal(-1.64f, Position("Butter_1").x, 2);
        Assert.NotNull(Find("Butter_Mixing"));
        Assert.Null(Find("Chocolate_Mixing"));
        Assert.Contains("Loaded level 3 (Scene3)", game.Play("tap Next_Button"));
    }

    [Fact]
    public void TwoRollerPassesStretchTheDoughAndOpenTheCutters()
    {
        var game = At(3);
        game.Play("drag Roller 0 0", "wait 10");
        // After the first pass the dough is stretched to y scale 2 and turned -90 degrees about z,
        // while the cutter popup still has x scale 0.
        Assert.Equal(2f, Find("Chocolate_Mix").transform.localScale.y, 2);
        Assert.Equal(-90f, Find("Chocolate_Mix").transform.eulerAngles.z, 2);
        Assert.Equal(0f, Find("PopUp").transform.localScale.x);
        game.Play("drag Roller 0 0", "wait 10");
        // The second pass swaps Chocolate_Mix for Chocolate_Dough, moves the roller to x -10 and
        // opens the popup at scale 1.
        Assert.Null(Find("Chocolate_Mix"));
        Assert.NotNull(Find("Chocolate_Dough"));
        Assert.Equal(-10f, Position("Roller").x);
        Assert.Equal(1f, Find("PopUp").transform.localScale.x);
    }

    [Fact]
    public void ACutterAndFourStampsFillTheFourSlotsAndShowNext()
    {
        var game = At(3);
        game.Play(Steps(3));
        // Tapping the star cutter is expected to store 1.
        Assert.Equal(1, GameManager.Instance.shape_selection);
        Vector3[] cookies = Children("Chocolate_Shapes").Select(t => t.position).ToArray();
        // Positions are rounded because float arrays compare exactly. The four stamps fill the
        // slots in order: upper right, upper left, lower left, lower right.
        Assert.Equal(new[] { 0.97f, -1.15f, -1.15f, 0.98f }, cookies.Select(p => (float)System.Math.Round(p.x, 2)));
        Assert.Equal(new[] { 0.51f, 0.40f, -1.69f, -1.69f }, cookies.Select(p => (float)System.Math.Round(p.y, 2)));
        Assert.Equal(-10f, Position("Star").x);
        // A non-zero collider width and an enabled PlayButtonTween are checked as the signs that
        // Next is shown once four slots are filled.
        Assert.NotEqual(0f, Find("Next_Button").GetComponent<BoxCollider>().size.x);
        Assert.True(Find("Next_Button").GetComponent<PlayButtonTween>().enabled);
    }

    /// <summary>
    /// PlayerPrefs "Value" picks the ad on leaving level 3; each replay from level 6 comes back.
    /// </summary>
    [Fact]
    public void NextLoadsLevelFourWithAnAdThatAlternatesThroughValue()
    {
        var game = At(1);
        foreach (var (ad, value) in new[] { ("Chartboost", 1), ("Unity", 2), ("Chartboost", 1) })
        {
            // Each round replays levels 1 and 2, and level 3 up to Next, because the previous
            // round ended with Replay in level 1.
            game.Play([.. Through(1), .. Through(2), .. Steps(3)]);
            // The exact match means leaving level 3 prints only the ad line and the load line. The
            // ad goes Chartboost, Unity, Chartboost while Value goes 1, 2, 1.
            Assert.Equal($"Ad shown: {ad}\nLoaded level 4 (Scene4)\n", game.Play("tap Next_Button"));
            Assert.Equal(value, PlayerPrefs.GetInt("Value"));
            // Through(5) ends with "tap Next" rather than "tap Next_Button" and lands in level 6,
            // where Replay goes back to level 1.
            Assert.Contains("Loaded level 1", game.Play([.. Through(4), .. Through(5), "tap Replay"]));
        }
    }

    [Fact]
    public void TheTrayBakesInTheOvenAndComesOutAsTheHandHintShowsAndHides()
    {
        var game = At(4);
        game.Play("tap Oven_Door", "wait 1");
        Assert.Equal("oven-door-open", Sprite("Oven_Door"));
        Assert.NotNull(Find("HandIndication1"));
        game.Play("drag Tray 0 -0.7", "wait 1");
        Assert.Null(Find("HandIndication1"));
        // The tray dropped at y -0.7 is expected to settle near -0.72, and the oven Button is
        // disabled while the door is still open.
        Assert.Equal(-0.72f, Position("Tray").y, 2);
        Assert.False(Button("Button").enabled);
        game.Play("tap Oven_Door", "wait 1");
        Assert.Equal("oven-door-close", Sprite("Oven_Door"));
        Assert.NotNull(Find("Hand"));
        // Four seconds after the button tap, baking is under way: the hand hint is gone, the
        // button reads on, the oven sound plays and the four tray cookies show the baked star.
        game.Play("tap Button", "wait 4");
        Assert.Null(Find("Hand"));
        Assert.Equal("button-on", Sprite("Button"));
        Assert.True(Playing("Oven_Sound"));
        Assert.Equal(4, Children("Tray").Length);
        Assert.All(Children("Tray"), t => Assert.Equal("star-baked", t.GetComponent<tk2dSprite>().SpriteName));
        // Seven more seconds make eleven since the tap, the same wait Steps(4) uses. By then the
        // button reads off and the sound has stopped.
        game.Play("wait 7");
        Assert.Equal("button-off", Sprite("Button"));
        Assert.False(Playing("Oven_Sound"));
        game.Play("tap Oven_Door", "wait 2");
        // Opening the door again brings the tray out to y 2.55.
        Assert.Equal(2.55f, Position("Tray").y, 2);
        Assert.Contains("Loaded level 5 (Scene5)", game.Play("tap Next_Button"));
    }
}

public class DecoratingTests
{
    /// <summary>
    /// The seven panels the decorating screen can show. After a tab tap, exactly one of them is
    /// expected to be found.
    /// </summary>
    static readonly string[] Panels = { "Star_Panel", "Round_Panel", "Cat_Panel", "Beer_Panel", "Cartoon_Panel", "Topping_Panel", "Plate_Panel" };

    static string[] Names(string holder) => Children(holder).Select(t => t.name).ToArray();

    [Fact]
    public void TheChosenCookieShowsEachPanelButtonShowsItsPanelAloneAndAPlateButtonSetsThePlate()
    {
        var game = At(5);
        // At(5) went through the chocolate cookie and the star cutter, so the plate holds
        // Star_Chocolate.
        Assert.Equal(new[] { "Star_Chocolate" }, Names("Plate"));
        Assert.NotNull(Find("Star_Chocolate"));
        foreach (var (button, panel) in new[] { ("Icing", "Star_Panel"), ("Cartoon", "Cartoon_Panel"), ("Fruit", "Topping_Panel"), ("PlateBtn", "Plate_Panel") })
        {
            game.Play("tap " + button);
            // Only the tab's own panel is expected to be found.
            Assert.Equal(new[] { panel }, Panels.Where(name => Find(name) != null));
        }
        game.Play("tap Plate5");
        Assert.Equal("plate-5", Sprite("dplate"));
    }

    [Fact]
    public void IcingAndCartoonReplaceThePreviousToppingsPileUpAndDragFreelyInsideTheirClamp()
    {
        var game = At(5);
        // Tapping two icings or two cartoons keeps only the later one of each, while two toppings
        // both stay.
        game.Play("tap Icing", "tap StarIcing1", "tap StarIcing2", "tap Cartoon", "tap Cartoon1", "tap Cartoon2", "tap Fruit", "tap Topping1", "tap Topping2", "wait 1");
        Assert.Equal(new[] { "Star_Icing_2" }, Names("Icing"));
        Assert.Equal(new[] { "Bunny" }, Names("Cartoon_Holder"));
        Assert.Equal(new[] { "Cherry", "Candy" }, Names("Topping"));
        Assert.Equal(-1.13f, Position("Star_Icing_2").y, 2);
        game.Play("drag Cherry 1 -1");
        Assert.Equal(new Vector3(1f, -1f, 0f), Position("Cherry"));
        // A drag inside the topping's area, to (1, -1), lands exactly; a drag to (3, 3) stops at
        // (2.26, 0.78).
        game.Play("drag Cherry 3 3");
        Assert.Equal(new Vector3(2.26f, 0.78f, 0f), Position("Cherry"));
    }

    [Fact]
    public void PauseAndResumeSwapTheButtonsAndHideAndShowTheMainPanelWithAnAlternatingAd()
    {
        var game = At(5);
        // The first pause shows a Unity ad and the second a Chartboost one. Pausing hides
        // mainpanel and swaps which of Paused_Menu and P_Resume_X is enabled.
        Assert.Contains("Ad shown: Unity", game.Play("tap Paused_Menu", "wait 1"));
        Assert.False(Button("Paused_Menu").enabled);
        Assert.True(Button("P_Resume_X").enabled);
        Assert.Null(Find("mainpanel"));
        game.Play("tap P_Resume_X", "wait 1");
        Assert.True(Button("Paused_Menu").enabled);
        Assert.False(Button("P_Resume_X").enabled);
        Assert.NotNull(Find("mainpanel"));
        // After resuming, the pause background is expected at x scale 0.
        Assert.Equal(0f, Find("P_Bg").transform.localScale.x);
        Assert.Contains("Ad shown: Chartboost", game.Play("tap Paused_Menu", "wait 1"));
    }

    [Fact]
    public void NextCarriesTheCookieToLevelSixWhereItsToppingsNoLongerDragAndReplayLoadsLevelOne()
    {
        var game = At(5);
        game.Play("tap Fruit", "tap Topping1", "wait 1");
        // Next from level 5 prints only the interstitial line and the load line.
        Assert.Equal("Ad shown: interstitial\nLoaded level 6 (Scene6)\n", game.Play("tap Next"));
        // In level 6 the finished cookie is expected under SceneNo6, with its chocolate star.
        Assert.Equal("SceneNo6", Find("Cookie_Ready").transform.parent.name);
        Assert.NotNull(Find("Star_Chocolate"));
        Vector3 topping = Position("Cherry");
        // A drag in level 6 must leave the topping where it was.
        game.Play("drag Cherry 0 0");
        Assert.Equal(topping, Position("Cherry"));
        Assert.Contains("Loaded level 1 (Scene1)", game.Play("tap Replay"));
        // Replay is expected to remove the carried cookie and to leave GameManager.Instance.a at
        // 0.
        Assert.Null(Find("Cookie_Ready"));
        Assert.Equal(0, GameManager.Instance.a);
    }

    [Fact]
    public void HomeLoadsTheMenuWithAnAdAndRateOpensTheStorePage()
    {
        var game = At(6);
        // The anchors \A and \z require the tap to print exactly one line, and \S+ accepts any app
        // id in the store link.
        Assert.Matches(@"\AOpened URL https://play\.google\.com/store/apps/details\?id=\S+\n\z", game.Play("tap Rate"));
        Assert.Equal("Ad shown: Chartboost\nLoaded level 0 (MainMenu)\n", game.Play("tap Home"));
        Assert.Equal(0, GameManager.Instance.a);
    }

    [Fact]
    public void PauseMenuHomeBackAndRestartLoadTheirLevelAfterASecond()
    {
        var game = At(5);
        game.Play("tap Paused_Menu", "wait 1");
        // Restart prints its message at once but loads only after a full second: nothing by 0.9
        // seconds, then the load within the next 0.1.
        Assert.Equal("Reload the Current Scene \n", game.Play("tap Restart", "wait 0.9"));
        Assert.Equal("Loaded level 5 (Scene5)\n", game.Play("wait 0.1"));
        // Back from the pause menu goes to level 4. Through(4) then returns to level 5 so Home can
        // be checked the same way.
        Assert.Contains("Loaded level 4 (Scene4)", game.Play("tap Paused_Menu", "wait 1", "tap Back", "wait 1"));
        game.Play([.. Through(4), "tap Paused_Menu", "wait 1"]);
        Assert.Equal("Go to the Home Screen (MainMenu)\n", game.Play("tap Home", "wait 0.9"));
        Assert.Equal("Loaded level 0 (MainMenu)\n", game.Play("wait 0.1"));
    }

    [Fact]
    public void SocialButtonsOpenTheirPagesAfterHalfASecondAndOtherValuesNothing()
    {
        var game = At(5);
        game.Play("tap Paused_Menu", "wait 1");
        foreach (var (button, page) in new[] { ("Facebook", "https://www.facebook.com/Example-Games-0000000000000000/"), ("GPlus", "https://plus.google.com/u/0/000000000000000000000"), ("MoreGames", "https://play.google.com/store/search?q=examplegames&hl=en") })
        {
            // Each social button opens its page half a second after the tap: nothing by 0.4
            // seconds, then the page within the next 0.1.
            Assert.DoesNotContain("Opened URL", game.Play("tap " + button, "wait 0.4"));
            Assert.Equal($"Opened URL {page}\n", game.Play("wait 0.1"));
        }
        // A value of 4, sent straight to Paused_Menu1, matches none of the three buttons, so
        // nothing is printed within a second.
        Find("Paused_Menu1").SendMessage("Social_Buttons", 4);
        Assert.Equal("", game.Play("wait 1"));
    }
}

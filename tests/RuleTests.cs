using UnityEngine;
using Xunit;
using static Game;

public class RuleTests
{
    /// <summary>
    /// Drag in level 2, Drag1 in level 3 and Drag2 in level 4, each dropped outside its zone.
    /// </summary>
    [Fact]
    public void ADropOutsideItsZoneSnapsTheItemBackAndRestartsItsPulse()
    {
        foreach (var (level, ready, item, x, y) in new[] { (2, "wait 2", "Flour", 3f, 3f), (3, "wait 1", "Roller", 0f, 5f), (4, "tap Oven_Door", "Tray", 0.05f, 4f) })
        {
            var game = At(level);
            game.Play(ready, "wait 1");
            Vector3 start = Position(item);
            game.Play($"drag {item} {x} {y}");
            Assert.Equal(start.x, Position(item).x, 2);
            Assert.Equal(start.y, Position(item).y, 2);
            Assert.NotNull(Find(item).GetComponent<ScaleBtnEffect>());
        }
    }

    /// <summary>
    /// The menu behind the exit dialog, and Next in level 1 before a cookie is picked.
    /// </summary>
    [Fact]
    public void ADisabledButtonIgnoresTaps()
    {
        var game = new Game();
        game.Play("key Escape", "wait 1");
        Assert.Equal("", game.Play("tap PlayButton", "tap MoreGames", "tap PrivacyPolicy", "wait 1"));
        game.Play("tap XBtn", "wait 1", "tap PlayButton", "wait 1");
        Assert.False(Button("Next_Button").enabled);
        Assert.Equal("", game.Play("tap Next_Button", "wait 1"));
    }

    [Fact]
    public void ACutterCannotBeTappedBeforeRollingEnds()
    {
        var game = At(3);
        game.Play("tap Star_Cut", "drag Roller 0 0", "wait 10", "tap Star_Cut", "wait 2");
        Assert.Equal(0, GameManager.Instance.shape_selection);
        Assert.Equal(10f, Position("Star").x);
    }
}

using Xunit;

public class MenuTests
{
    [Fact]
    public void PlayLoadsLevelOneAfterHalfASecond()
    {
        var game = new Game();
        Assert.True(Game.Find("BGSound2").GetComponent<UnityEngine.AudioSource>().isPlaying);
        game.Play("tap PlayButton");
        Assert.True(Game.Find("Button_Click").GetComponent<UnityEngine.AudioSource>().isPlaying);
        Assert.DoesNotContain("Loaded level 1", game.Play("wait 0.4"));
        Assert.Contains("Loaded level 1 (Scene1)", game.Play("wait 0.2"));
    }
}

using Xunit;

public class SignInTests : SceneTest
{
    [Fact]
    public void LeaderboardSignsInFirstAchievementsOpenAtOnce()
    {
        Load();
        // Start-up output, such as the analytics line, is cleared so the exact-match assertion
        // sees only the leaderboard click.
        output.GetStringBuilder().Clear();
        menu.OnLeaderboardClick();
        Assert.True(GooglePlayGamesHandler.Instance.playConnection);
        Assert.Equal("Play Games: signed in\nPlay Games: leaderboard\n", output.ToString());
        output.GetStringBuilder().Clear();
        // Once connected, achievements are expected to open with no second sign-in line.
        menu.OnAchievementsClick();
        Assert.Equal("Play Games: achievements\n", output.ToString());
    }

    [Theory]
    [InlineData(true, "Sign Out")]
    [InlineData(false, "Sign In")]
    public void SignInLabelFollowsConnection(bool connected, string label)
    {
        // The callback runs before the scene starts, so the label is set from the connection state
        // already in place.
        Load(data => GooglePlayGamesHandler.Instance.playConnection = connected);
        Assert.Equal(label, menu.txt_signin.text);
    }

    [Fact]
    public void ShareUnlocksTheBikeOnScreen()
    {
        Load();
        Press("Nextbike");
        menu.Share();
        Assert.Contains("Facebook: shared https://www.studio.example/bikeracing.html", output.ToString());
        Assert.Equal(1, Data.bikes[1]);
        Assert.True(menu.btn_raceStart.gameObject.activeSelf && !menu.btnshare.activeSelf);
    }

    [Fact]
    public void MoreGamesOpensTheServerLink()
    {
        Load();
        Press("moregames");
        menu.OpenMoreGames();
        // Splitting on the link and subtracting one counts its occurrences: the press and the
        // direct call together must open it exactly twice.
        Assert.Equal(2, output.ToString().Split("Open URL: https://www.studio.example/moregames.html").Length - 1);
    }

    [Fact]
    public void StartReportsTheMenuPage()
    {
        Load();
        Assert.Contains("Analytics: Reached Menu_Page", output.ToString());
    }
}

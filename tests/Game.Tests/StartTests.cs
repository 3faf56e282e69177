using Xunit;

public class StartTests
{
    // Job 1: logo, animated start screen, into the menu with the saved hero, coins, diamonds, stamina.
    [Fact]
    public void StartReachesTheMenuWithTheSavedValues()
    {
        var play = new Play().ToMenu();
        string screen = play.Show("UI Root/PanelGongNeng");
        Assert.Contains("jueseName  \"峥嵘\"", screen);
        Assert.Contains("coinNumLabel  \"2000\"", screen);
        Assert.Contains("zuanshiNumLabel  \"50\"", screen);
        Assert.Contains("tiliNumLabel  \"20/20\"", screen);
    }
}

/*
 * Presses the menu scene's buttons through Play, then checks which objects are active, the saved
 * cat choice and the timed trip through Loading into a level.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void TitleToCatSelectToLevelSelectSavesTheCat()
    {
        Run("press \"Menu Manager\" toCatSelect");
        // GameObject.Find returns null for a missing or inactive object, so Assert.False here
        // means title is no longer shown.
        Assert.False(Find("title"));
        Run("press \"Cat Selector\" toggleLeft");
        Assert.True(Find("Black Cat Image") && Find("Black Cat"));
        Assert.False(Find("Mina"));
        Run("press \"Cat Selector\" toggleRight");
        Assert.True(Find("Mina"));
        // Left, right, right from the starting cat, then confirm, stores 1 under CharacterSelected
        // and swaps catSelect for levelSelect.
        Run("press \"Cat Selector\" toggleRight", "press \"Cat Selector\" confirmButtom");
        Assert.Equal(1, PlayerPrefs.GetInt("CharacterSelected"));
        Assert.False(Find("catSelect"));
        Assert.True(Find("levelSelect"));
        Assert.Contains("quit", Run("press \"Menu Manager\" quitGame"));
    }

    [Fact]
    public void CatButtonsGoToLevelSelect()
    {
        Run("press \"Menu Manager\" toCatSelect", "press \"Cat Buttons\" cat2");
        Assert.True(Find("levelSelect"));
    }

    [Fact]
    public void ToggleLabelFollowsTheToggle()
    {
        Assert.Contains("Sound Toggle: \"Sound Off\"", Run("press \"Sound Toggle\" ToggleText false"));
        Assert.Contains("Sound Toggle: \"Sound On\"", Run("press \"Sound Toggle\" ToggleText true"));
    }

    [Fact]
    public void LevelButtonLoadsTheLevelThroughLoadingWithTheChosenCat()
    {
        Run("press \"Menu Manager\" toCatSelect", "press \"Cat Selector\" toggleRight", "press \"Cat Selector\" confirmButtom", "press \"Menu Manager\" gotoLevel4");
        // Loading arrives between 0.4 and 0.5 seconds after gotoLevel4. Its three waits show 0.25,
        // 0.75 and 1.25 seconds into Loading, and the level loads after 4.15 seconds but by 4.35.
        Assert.DoesNotContain("scene", Run("wait 0.4"));
        Assert.Contains("scene: Loading", Run("wait 0.1"));
        Assert.Contains("shown firstWait", Run("wait 0.25"));
        Assert.Contains("shown secondWait", Run("wait 0.5"));
        Assert.Contains("shown thirdWait", Run("wait 0.5"));
        string rest = Run("wait 2.9");
        Assert.DoesNotContain("scene", rest);
        Assert.Contains("scene: TA Dungeon", Run("wait 0.2"));
        // One toggleRight before confirm brings Black Cat, not Mina, into the level.
        Assert.True(Find("Black Cat"));
        Assert.False(Find("Mina"));
    }
}

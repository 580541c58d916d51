/*
 * Checks the title menu built by Scenes.Title. Play and Settings load their scene and play the
 * click. Exit shows a panel and makes the three buttons non-interactable, so presses load nothing
 * until Cancel restores them. Ok asks the application to quit.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TitleTests : SceneTest
{
    [Theory]
    [InlineData("Play", "SelLevel0")]
    [InlineData("Settings", "Settings")]
    public void PlayAndSettingsLoadTheirSceneWithTheClick(string button, string scene)
    {
        var menu = Scenes.Title();
        if (button == "Play") menu.botonPlayDown(); else menu.botonOptionsDown();
        Assert.Equal(scene, Application.loadedLevelName);
        Assert.True(Scenes.Source("Click").isPlaying);
    }

    [Fact]
    public void ExitLocksTheButtonsBehindThePanelAndCancelUndoesIt()
    {
        var menu = Scenes.Title();
        menu.botonExitDown();
        Assert.True(menu.panelExit.activeSelf);
        Assert.All(new[] { menu.PlayButton, menu.SettingsButton, menu.ExitButton }, b => Assert.False(b.GetComponent<Button>().interactable));
        menu.botonPlayDown();
        menu.botonOptionsDown();
        // Presses while the panel is open load nothing, so the scene is still Test, the one
        // SceneTest loaded.
        Assert.Equal("Test", Application.loadedLevelName);

        menu.botonCancelDown();
        Assert.False(menu.panelExit.activeSelf);
        Assert.All(new[] { menu.PlayButton, menu.SettingsButton, menu.ExitButton }, b => Assert.True(b.GetComponent<Button>().interactable));
        menu.botonPlayDown();
        Assert.Equal("SelLevel0", Application.loadedLevelName);
    }

    [Fact]
    public void OkAsksToQuit()
    {
        Scenes.Title().botonCheckOkDown();
        // Quit only sets Application.quitRequested, so the run goes on.
        Assert.True(Application.quitRequested);
    }
}

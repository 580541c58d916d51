/*
 * Checks the level select of each part 1 to 9 as Scenes.LevelSelect builds it. Slots are drawn
 * from the part's saved global progress, levelMaxP plus the part, and a slot opens only up to the
 * next level. The scene, global level and panel each choice saves are checked, as are the open and
 * restart buttons, the hidden test panel and what Start resets and shows.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : SceneTest
{
    public static readonly TheoryData<int> Parts = new TheoryData<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9 };

    private static (SelectLevel1 grid, UIManagerSelScript select) Open(int part)
    {
        // A title scene supplies the audio manager whose Click the tests check; it is built again
        // when a play scene has removed it.
        if (AudioManager0.instance == null) Scenes.Title();
        UIManagerSelScript0.parte = part;
        return Scenes.LevelSelect();
    }

    [Theory]
    [MemberData(nameof(Parts))]
    public void EachPartShowsItsOwnProgressWithItsOwnDefault(int part)
    {
        var (grid, _) = Open(part);
        // With no progress saved, only slot 1 is open.
        Assert.Equal("o" + new string('-', 49), Scenes.Slots(grid));
        // The arrow shows for parts 1 to 5 only.
        Assert.Equal(part < 6, grid.flecha.activeSelf);

        // Progress is a global level: part 3 with 7 done saves 107, and the grid shows 7 done with
        // the 8th open.
        PlayerPrefs.SetInt("levelMaxP" + part, 50 * (part - 1) + 7);
        Assert.Equal("ddddddd" + "o" + new string('-', 42), Scenes.Slots(Open(part).grid));
    }

    [Fact]
    public void TheSavedPanelComesBack()
    {
        Open(3);
        Assert.Equal(1, UIManagerSelScript.ventana);
        PlayerPrefs.SetInt("panelP3", 4);
        Open(3);
        Assert.Equal(4, UIManagerSelScript.ventana);
    }

    [Theory]
    [MemberData(nameof(Parts))]
    public void ASlotIsAllowedUpToTheNextLevelOfThePartsProgress(int part)
    {
        var (_, select) = Open(part);
        var click = Scenes.Source("Click");
        // Slot 2 is locked while only slot 1 is open, so no scene loads.
        select.Level(2);
        PlayerPrefs.SetInt("levelMaxP" + part, 50 * (part - 1) + 5);
        // With 5 done, slot 7 is still locked; slot 6, the next level, is the highest allowed.
        select.Level(7);
        Assert.Equal("Test", Application.loadedLevelName);
        Assert.False(click.isPlaying);
        Assert.Equal(0, ControladorJuego.nivelActual);

        select.Level(6);
        Assert.True(click.isPlaying);
        // An allowed slot sets the global level: part 4, slot 6 gives 156.
        Assert.Equal(50 * (part - 1) + 6, ControladorJuego.nivelActual);
        Assert.NotEqual("Test", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(1, 0, 10, "Levely5", 1)]
    [InlineData(2, 1, 20, "Levelz5", 2)]
    [InlineData(3, 0, 30, "Levely5", 3)]
    [InlineData(4, 2, 40, "Levely5z", 4)]
    [InlineData(5, 0, 41, "Levely5", 5)]
    [InlineData(6, 0, 50, "Levely5_6x6", 5)]
    [InlineData(7, 2, 1, "Levely5z_6x6", 1)]
    [InlineData(8, 0, 11, "Levely5_7x7", 2)]
    [InlineData(8, 2, 21, "Levely5z_7x7", 3)]
    [InlineData(9, 0, 31, "Levely5_basic", 4)]
    [InlineData(9, 2, 50, "Levely5z", 5)]
    public void TheDesignUnlockOpensAnySlotAndTheSceneFollowsPartAndMode(int part, int mode, int slot, string scene, int panel)
    {
        // With the design unlock, any slot opens even when no progress is saved.
        UIManagerSelScript0.var_design = 1;
        var (_, select) = Open(part);
        if (mode == 1) select.botonDesignDown();
        if (mode == 2) select.botonDesignDown2();
        select.Level(slot);
        Assert.Equal(50 * (part - 1) + slot, ControladorJuego.nivelActual);
        Assert.Equal(scene, Application.loadedLevelName);
        // The panel saved is the slot's group of ten: slots 1 to 10 give 1, and slot 41 gives (41
        // - 1) / 10 + 1 = 5.
        Assert.Equal(panel, PlayerPrefs.GetInt("panelP" + part));
    }

    [Fact]
    public void MenuSavesTheWindowOfThePartAndGoesBackToTheParts()
    {
        var (_, select) = Open(4);
        UIManagerSelScript.ventana = 3;
        select.botonMenuDown();
        Assert.Equal(3, PlayerPrefs.GetInt("panelP4"));
        Assert.Equal("SelLevel0", Application.loadedLevelName);
    }

    [Theory]
    [MemberData(nameof(Parts))]
    public void OpenSetsThePartToItsLastLevelAndRestartToItsFirst(int part)
    {
        var (_, select) = Open(part);
        // Open marks all 50 levels of the part done, redrawn by the second Open below.
        select.botonOpenDown();
        Assert.Equal(new string('d', 50), Scenes.Slots(Open(part).grid));
        // Restart sets progress back to 50 × (part - 1), no level done: part 2 gives 50.
        select.botonRestartDown();
        Assert.Equal(50 * (part - 1), PlayerPrefs.GetInt("levelMaxP" + part, -1));
    }

    [Fact]
    public void TheHiddenTestPanelOpensAfterItsPressesAndClosesAfterMore()
    {
        PlayerPrefs.SetInt("test", 1);
        var (_, select) = Open(1);
        // Opening the select clears the saved test flag.
        Assert.Equal(0, PlayerPrefs.GetInt("test"));
        for (int i = 0; i < 3; i++) select.botonTest1Down();
        for (int i = 0; i < 6; i++) select.botonTestDown();
        Assert.False(select.test1.activeSelf);
        select.botonTestDown();
        // After three presses of botonTest1Down, the seventh press of botonTestDown shows the
        // panel and saves test as 1.
        Assert.True(select.test1.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("test"));
        // Four more presses of botonTest1Down clear the flag again.
        for (int i = 0; i < 4; i++) select.botonTest1Down();
        Assert.Equal(0, PlayerPrefs.GetInt("test"));
    }

    [Theory]
    [InlineData(0, 0)]
    [InlineData(1, 1)]
    public void StartResetsTheModesAndShowsTheDesignButtonsAndTheBanner(int unlock, int removeAds)
    {
        // These modes are left set from a previous visit; Start puts both back to 0.
        UIManagerSelScript.var_design = 2;
        UIManagerSelScript.var_solucion = 1;
        UIManagerSelScript0.var_design = unlock;
        // RemoveAds set to 1 hides the banner.
        PlayerPrefs.SetInt("RemoveAds", removeAds);
        var (_, select) = Open(1);
        Assert.Equal(0, UIManagerSelScript.var_design);
        Assert.Equal(0, UIManagerSelScript.var_solucion);
        Assert.Equal(unlock == 1, select.botonDesign2.activeSelf && select.botonSolucion.activeSelf);
        Assert.Equal(removeAds == 0, select.BannerManager.activeSelf);
        select.botonDesignSolucion();
        Assert.Equal(1, UIManagerSelScript.var_solucion);
    }
}

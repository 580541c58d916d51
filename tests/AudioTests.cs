/*
 * Checks the audio manager through the title scene. On a first run it saves 0.3 as both volumes.
 * Looping sounds take the music volume and others the sound volume. Sounds play and stop by name,
 * the changedVolume flag is applied and cleared by the next Update, and one manager is kept across
 * scene loads until a play scene removes it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AudioTests : SceneTest
{
    [Fact]
    public void FirstRunSavesBothVolumesAndPlaysTheMusic()
    {
        Scenes.Title();
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("Conf_music"));
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("Conf_sound"));
        // Chill and Musica, the looping sounds of Scenes.Title, start at once; Click does not.
        Assert.All(new[] { "Chill", "Musica" }, name => Assert.True(Scenes.Source(name).isPlaying));
        Assert.False(Scenes.Source("Click").isPlaying);
    }

    [Fact]
    public void SoundsPlayAtTheirSavedVolumeByNameAndStopByName()
    {
        // The first run is marked done, so the volumes set below are used rather than the
        // first-run 0.3.
        PlayerPrefs.SetInt("primeraVez", 1);
        PlayerPrefs.SetFloat("Conf_music", 0.5f);
        PlayerPrefs.SetFloat("Conf_sound", 0.8f);
        Scenes.Title();
        Assert.Equal(0.5f, Scenes.Source("Chill").volume);
        Assert.Equal(0.5f, Scenes.Source("Musica").volume);

        AudioManager0.instance.PlaySound("Click");
        // Click takes the sound volume, 0.8, while the two looping sounds took the music volume,
        // 0.5.
        Assert.Equal(0.8f, Scenes.Source("Click").volume);
        AudioManager0.instance.StopSound("Click");
        AudioManager0.instance.StopSound("Chill");
        // An unknown name changes nothing, and Musica still plays.
        AudioManager0.instance.PlaySound("Unknown");
        Assert.False(Scenes.Source("Click").isPlaying);
        Assert.False(Scenes.Source("Chill").isPlaying);
        Assert.True(Scenes.Source("Musica").isPlaying);
    }

    [Fact]
    public void ChangedVolumeIsAppliedOnTheNextUpdate()
    {
        Scenes.Title();
        PlayerPrefs.SetFloat("Conf_music", 0.1f);
        PlayerPrefs.SetFloat("Conf_sound", 0.9f);
        AudioManager0.changedVolume = true;
        Scenes.Frame(0, 0);
        Assert.Equal(0.9f, Scenes.Source("Click").volume);
        Assert.Equal(0.1f, Scenes.Source("Chill").volume);
        Assert.Equal(0.1f, Scenes.Source("Musica").volume);
        Assert.False(AudioManager0.changedVolume);
    }

    [Theory]
    [InlineData("Levely5", true)]
    [InlineData("Levely5_basic", true)]
    [InlineData("Levely5_6x6", true)]
    [InlineData("Levely5_7x7", true)]
    [InlineData("Settings", false)]
    public void OneManagerLivesAcrossScenesUntilAPlayScene(string scene, bool removed)
    {
        Scenes.Title();
        var first = AudioManager0.instance;
        var chill = Scenes.Source("Chill");
        // A second title scene without a load leaves the first manager in place, with one manager
        // and one Chill source.
        Scenes.Title();
        Assert.Same(first, AudioManager0.instance);
        Assert.Single(Object.FindObjectsOfType<AudioManager0>());
        Assert.Single(Object.FindObjectsOfType<AudioSource>(), source => source.clip.name == "Chill");

        SceneManager.LoadScene(scene);
        Assert.Equal(!removed, chill.isPlaying);
        Assert.Equal(removed, AudioManager0.instance == null);
        // The three sources are the kept manager's Click, Chill and Musica.
        Assert.Equal(removed ? 0 : 3, Object.FindObjectsOfType<AudioSource>().Length);

        // After a removal, a new title scene makes a manager that plays again.
        Scenes.Title();
        Assert.True(Scenes.Source("Chill").isPlaying);
    }
}

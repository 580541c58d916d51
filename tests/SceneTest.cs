using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from cleared PlayerPrefs and a fresh scene.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        foreach (var go in Object.FindObjectsOfType<GameObject>()) Object.Destroy(go);
        SceneManager.LoadScene("Test");
        PlayerPrefs.DeleteAll();
        AudioManager0.changedVolume = false;
        UIManagerSelScript0.parte = 1;
        UIManagerSelScript0.var_design = 0;
        UIManagerSelScript.ventana = 0;
        MoveBloqueDesign.objetoCambiado = false;
        ControladorJuego.nivelActual = 0;
    }
}

/*
 * Handles the title-screen buttons. Play and Settings play the click sound and load their scenes,
 * and Exit opens a confirmation panel. While that panel is open, botonesActivos is false and the
 * three main buttons cannot be pressed; Cancel restores both, and confirm quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

using UnityEngine.Advertisements;

public class UIManagerPortScript : MonoBehaviour
{
    public GameObject panelExit;
    public GameObject PlayButton;
    public GameObject SettingsButton;
  
    public GameObject ExitButton;
 
    private int contadorUpdate;
    private AudioManager0 audioManager;

    private bool botonesActivos = true;
    private string click = "Click";

    public static bool sonidoPortada = true;
    // Start is called before the first frame update
    void Start()
    {
        
        // Start runs after every Awake in the scene, so a manager created in this scene is already
        // registered.
        audioManager = AudioManager0.instance;

        panelExit.SetActive(false);
        
       
        contadorUpdate = 0;

     
        botonesActivos = true;
   
    }

    public void botonPlayDown()
    {
        // Ignored while the exit panel is open, as well as the button not being interactable.
        if (botonesActivos)
        {
            audioManager.PlaySound(click);

            SceneManager.LoadScene("SelLevel0");
        }
    }
    public void botonOptionsDown()
    {
        if (botonesActivos)
        {
            audioManager.PlaySound(click);

            SceneManager.LoadScene("Settings");
        }
        
    }

    public void botonCheckOkDown()
    {
        
            audioManager.PlaySound(click);
             // In the editor Application.Quit does nothing; it quits only a built player.
             Application.Quit();
      
    }

    public void botonCancelDown()

    {
        audioManager.PlaySound(click);

        botonesActivos = true;
        PlayButton.GetComponent<Button>().interactable = true;
        SettingsButton.GetComponent<Button>().interactable = true;
        ExitButton.GetComponent<Button>().interactable = true;

        panelExit.SetActive(false);

    }

    public void botonExitDown()
    {
        if (botonesActivos)
        {
            audioManager.PlaySound(click);

            // The flag and the interactable states change together, and only botonCancelDown
            // undoes them.
            botonesActivos = false;
            PlayButton.GetComponent<Button>().interactable = false;
             SettingsButton.GetComponent<Button>().interactable = false;
            ExitButton.GetComponent<Button>().interactable = false;
            panelExit.SetActive(true);
        }
    }
}

/*
 * Handles the level-select buttons and decides whether the chosen level may be played. Level turns
 * a button number into an absolute level for UIManagerSelScript0.parte. doControlAcceso checks
 * that level against the saved progress and saves the panel to return to. doCallGame then picks
 * the scene from var_design and the part. The static var_design, var_solucion and ventana carry
 * state to other scripts. The restart and open buttons overwrite the current part's progress pref.
 */
using UnityEngine;
using UnityEngine.UI;

using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

using UnityEngine.SceneManagement;

public class UIManagerSelScript : MonoBehaviour
{
    /// <summary>
    /// In doCallGame, 0 loads the play scene, 1 loads Levelz5 and any other value loads a Levely5z
    /// scene.
    /// </summary>
    public static int var_design = 0;
    public static int var_solucion;

    private AudioManager0 audioManager;

    public GameObject test1;
   
    public GameObject botonDesign2;

    public GameObject botonSolucion;


    /// <summary>
    /// Written by SelectLevel1; botonMenuDown saves it under panelP plus the part number.
    /// </summary>
    public static int ventana;

    public static int sonidoDesde;
    public int valorSonidoDesde;

    public int numlevel1;
    
    public int contadorTest;
    public int contadorTest1;
    
    public int optionTest;

    public int level; //no se sobreescribe
    private bool accesoPermitido = false;

    private int levelMax;

    public GameObject BannerManager;
    private int indicadorAds;

    string click = "Click";

    // Start is called before the first frame update
    void Start()
    {
        // Reset each time this screen starts, so a choice lasts only until the screen loads again.
        var_design = 0;
        var_solucion = 0;

        indicadorAds = PlayerPrefs.GetInt("RemoveAds",0);
        if (indicadorAds == 0)
        {
            BannerManager.SetActive(true);
        }
        else
        {
            BannerManager.SetActive(false);
        }

        audioManager = AudioManager0.instance;

        contadorTest = 0;
        contadorTest1 = 0;

        // Clears the test unlock each time the screen opens, so the press sequence has to be
        // repeated.
        PlayerPrefs.SetInt("test", 0);

        // This reads UIManagerSelScript0.var_design, not this class's var_design.
        if (UIManagerSelScript0.var_design == 1)
        {
            botonDesign2.SetActive(true);
            botonSolucion.SetActive(true);

        }
    }

    private void Update()
    {
        valorSonidoDesde = sonidoDesde;
    }


    public void botonMenuDown()
    {
        audioManager.PlaySound(click);

        string clave;

        clave = "panelP" + UIManagerSelScript0.parte;

        // Saved so that SelectLevel1 reopens the same panel for this part.
        PlayerPrefs.SetInt(clave, ventana);


        SceneManager.LoadScene("SelLevel0");
    }

    public void botonTestDown()
    {
        //comprueba si el test esta concluido
        optionTest = PlayerPrefs.GetInt("test", 0);

        if (optionTest == 1)
        {
            this.test1.SetActive(true);
        
        }
       else
        {
            contadorTest++;

            // contadorTest counts every press, including those made before botonTest1Down: 7 test
            // presses followed by 3 test1 presses means the next test press shows test1.
            if (contadorTest > 6 && contadorTest1 > 2)
            {
                this.test1.SetActive(true);
                PlayerPrefs.SetInt("test", 1);
            }
        }
    }

    public void botonTest1Down()
    {
        contadorTest1++;
        // From the seventh press on, this clears the saved unlock; test1 stays active if it is
        // already shown, and the counter is never reset.
        if (contadorTest1 > 6)
        {
            PlayerPrefs.SetInt("test", 0);
        }
    }

    public void botonDesignDown()
    {
        var_design = 1;

    }
    public void botonDesignDown2()
    {
        var_design = 2;

    }
    public void botonDesignSolucion()
    {
        var_solucion = 1;
    }

    public void Level(int numlevel)
    {
        // Reset on every call so that a level allowed earlier does not unlock the next one.
        accesoPermitido = false;


        numlevel1 = numlevel;

        // Example: in part 3, button 12 gives level 112; a parte outside 1 to 9 leaves level at
        // its previous value.
        if (UIManagerSelScript0.parte == 1)
        { 
            level = numlevel;
        }
        if (UIManagerSelScript0.parte == 2)
        {
            level = numlevel + 50;
        }
        if (UIManagerSelScript0.parte == 3)
        {
            level = numlevel + 100;
        }
        if (UIManagerSelScript0.parte == 4)
        {
            level = numlevel + 150;
        }
        if (UIManagerSelScript0.parte == 5)
        {
            level = numlevel + 200;
        }
        if (UIManagerSelScript0.parte == 6)
        {
            level = numlevel + 250;
        }
        if (UIManagerSelScript0.parte == 7)
        {
            level = numlevel + 300;
        }
        if (UIManagerSelScript0.parte == 8)
        {
            level = numlevel + 350;
        }
        if (UIManagerSelScript0.parte == 9)
        {
            level = numlevel + 400;
        }

         // doControlAcceso plays the click and saves the panel; the scene loads only here.
         doControlAcceso();
        if (accesoPermitido == true)
        {
            doCallGame();
        }
        

    }

    public void doControlAcceso()
    {
        optionTest = PlayerPrefs.GetInt("test",0);

        // Access is granted when UIManagerSelScript0.var_design is 1 or when the level is at most
        // one past the saved maximum, so levelMaxP2 = 53 allows levels up to 54.
        if (UIManagerSelScript0.var_design == 1)
        {
            accesoPermitido = true;
        }

        if (UIManagerSelScript0.parte == 1)
        { 
        levelMax = PlayerPrefs.GetInt("levelMaxP1", 0);
        }

        if (UIManagerSelScript0.parte == 2)
        { 
            levelMax = PlayerPrefs.GetInt("levelMaxP2" ,50);
        }
        if (UIManagerSelScript0.parte == 3)
        {
            levelMax = PlayerPrefs.GetInt("levelMaxP3",100);
        }
        if (UIManagerSelScript0.parte == 4)
        {
            levelMax = PlayerPrefs.GetInt("levelMaxP4", 150);
        }

        if (UIManagerSelScript0.parte == 5)
        {
            levelMax = PlayerPrefs.GetInt("levelMaxP5", 200);
        }
        if (UIManagerSelScript0.parte == 6)
        {
            levelMax = PlayerPrefs.GetInt("levelMaxP6", 250);
           
        }
        if (UIManagerSelScript0.parte == 7)
        {
            levelMax = PlayerPrefs.GetInt("levelMaxP7", 300);
           
        }
        if (UIManagerSelScript0.parte == 8)
        {
            levelMax = PlayerPrefs.GetInt("levelMaxP8", 350);
           
        }
        if (UIManagerSelScript0.parte == 9)
        {
            levelMax = PlayerPrefs.GetInt("levelMaxP9", 400);
            
        }


        if (level <=(levelMax+1))
        {
           accesoPermitido = true;
        }

        if (accesoPermitido)
        {
            audioManager.PlaySound(click);

            ControladorJuego.nivelActual = level;

            string clave;

            clave = "panelP" + UIManagerSelScript0.parte;

            // Example: button 25 saves panel 3; buttons 1 to 10 save panel 1, and anything from 41
            // up saves panel 5.
            if (numlevel1 < 11)
            {
                PlayerPrefs.SetInt(clave, 1);
            }
            else if (numlevel1 < 21)
            {
                 PlayerPrefs.SetInt(clave, 2);
            }
            else if (numlevel1 < 31)
            {
                PlayerPrefs.SetInt(clave, 3);
            }
            else if (numlevel1 < 41)
            {
                PlayerPrefs.SetInt(clave, 4);
            }
            else 
            {
                PlayerPrefs.SetInt(clave, 5);
            }


        }
    }

    public void doCallGame()
        {
       

        ControladorJuego.nivelActual = level;



        // Parts 6 and 7 share the 6x6 scene. In the branch for values other than 0 and 1, part 9
        // falls through to Levely5z.
        if (var_design == 0) //game
        {
            switch (UIManagerSelScript0.parte)
            {
                case 6:
                case 7:
                    SceneManager.LoadScene("Levely5_6x6");
                    break;
                case 8:
                    SceneManager.LoadScene("Levely5_7x7");
                    break;
                case 9:
                    SceneManager.LoadScene("Levely5_basic");
                    break;
                default:
                    SceneManager.LoadScene("Levely5");
                    break;
            }
           
            
            
        
        }else if (var_design == 1) //design
        {
            SceneManager.LoadScene("Levelz5");
        }
        else 
        {
            switch (UIManagerSelScript0.parte)
            {
                case 6:
                case 7:
                    SceneManager.LoadScene("Levely5z_6x6");
                    break;
                case 8:
                    SceneManager.LoadScene("Levely5z_7x7");
                    break;
                default:
                    SceneManager.LoadScene("Levely5z");
                    break;
            }
        }
    }

    /// <summary>
    /// Resets the part's progress to its first level, the same value ConfigureScene uses as a
    /// default.
    /// </summary>
    public void botonRestartDown()
        {

        if (UIManagerSelScript0.parte == 1)
        { PlayerPrefs.SetInt("levelMaxP1", 0); }
      
        if (UIManagerSelScript0.parte == 2)
        { PlayerPrefs.SetInt("levelMaxP2", 50); }
     
        if (UIManagerSelScript0.parte == 3)
        { PlayerPrefs.SetInt("levelMaxP3", 100); }

        if (UIManagerSelScript0.parte == 4)
        { PlayerPrefs.SetInt("levelMaxP4", 150); }

        if (UIManagerSelScript0.parte == 5)
        { PlayerPrefs.SetInt("levelMaxP5", 200); }

        if (UIManagerSelScript0.parte == 6)
        { PlayerPrefs.SetInt("levelMaxP6", 250); }

        if (UIManagerSelScript0.parte == 7)
        { PlayerPrefs.SetInt("levelMaxP7", 300); }

        if (UIManagerSelScript0.parte == 8)
        { PlayerPrefs.SetInt("levelMaxP8", 350); }
        if (UIManagerSelScript0.parte == 9)
        { PlayerPrefs.SetInt("levelMaxP9", 400); }




    }
    /// <summary>
    /// Sets progress to the first level of the next part, so all 50 slots show a check and
    /// doControlAcceso allows one more level.
    /// </summary>
    public void botonOpenDown()
    {
        
        if (UIManagerSelScript0.parte == 1)
        {PlayerPrefs.SetInt("levelMaxP1", 50); }

        if (UIManagerSelScript0.parte == 2)
        { PlayerPrefs.SetInt("levelMaxP2", 100); }

        if (UIManagerSelScript0.parte == 3)
        { PlayerPrefs.SetInt("levelMaxP3", 150); }

        if (UIManagerSelScript0.parte == 4)
        { PlayerPrefs.SetInt("levelMaxP4", 200); }

        if (UIManagerSelScript0.parte == 5)
        { PlayerPrefs.SetInt("levelMaxP5", 250); }

        if (UIManagerSelScript0.parte == 6)
        { PlayerPrefs.SetInt("levelMaxP6", 300); }

        if (UIManagerSelScript0.parte == 7)
        { PlayerPrefs.SetInt("levelMaxP7", 350); }

        if (UIManagerSelScript0.parte == 8)
        { PlayerPrefs.SetInt("levelMaxP8", 400); }

        if (UIManagerSelScript0.parte == 9)
        { PlayerPrefs.SetInt("levelMaxP9", 450); }




    }
}

/*
 * Sets up a level-select screen for one part of 50 levels, chosen by the static
 * UIManagerSelScript0.parte. ConfigureScene reads the furthest reached level for that part from
 * player prefs. For each of the 50 slots it hides the lock on reached levels, shows a check on
 * passed ones and hides the active square on locked ones. doPosicionPaneles then loads the panel
 * saved for the part into UIManagerSelScript.ventana; Start runs both in that order.
 */
using UnityEngine;
using UnityEngine.UI;

using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

using UnityEngine.SceneManagement;




public class SelectLevel1 : MonoBehaviour
{
    
    public GameObject[] cuadroActivo;
    public GameObject[] cuadroNoActivo;
    public Text[] objNum;

    public Text[] objNum2;

    public GameObject[] candados;
    public GameObject[] checkOk;
    public GameObject[] stars;

 

    public int indice;

    public bool test1;

    public Animator animatorPaneles;
   

    public GameObject flecha;
    public Color ObjectColor;

    private Material materialColored;

    private Color currentColor;

    /// <summary>
    /// Absolute level index; part n covers absolute levels 50·(n−1) through 50·n−1.
    /// </summary>
    private int levelMax;

    private GameObject obj;
    private GameObject obj1;

    private int panel;
    


    // Start is called before the first frame update
    void Start()
    {
        ConfigureScene();
        doPosicionPaneles();

    }

    void ConfigureScene()
    {
      
        if (UIManagerSelScript0.parte == 1)
        {
            // Part 1 defaults to 0 and later parts to their first level, so a fresh install
            // unlocks exactly the first level of each part.
            levelMax = PlayerPrefs.GetInt("levelMaxP1");
        }
        if (UIManagerSelScript0.parte == 2)
        {
            levelMax = PlayerPrefs.GetInt("levelMaxP2",50);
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
            flecha.SetActive(false);
        }
        if (UIManagerSelScript0.parte == 7)
        {
            levelMax = PlayerPrefs.GetInt("levelMaxP7", 300);
            flecha.SetActive(false);
        }
        if (UIManagerSelScript0.parte == 8)
        {
            levelMax = PlayerPrefs.GetInt("levelMaxP8", 350);
            flecha.SetActive(false);
        }
        if (UIManagerSelScript0.parte== 9)
        {
            levelMax = PlayerPrefs.GetInt("levelMaxP9", 400);
            flecha.SetActive(false);
        }

        int i;

        

        // Defaults to part 1's range [0, 50); any parte outside 2 to 9 also falls back to it.
        int start = 0;
        int end = 50;

        int j = 0;

        if (UIManagerSelScript0.parte == 2)
        { 
            start = 50;
             end = 100;
        }
        if (UIManagerSelScript0.parte == 3)
        { 
            start = 100;
            end = 150;

        }
        if (UIManagerSelScript0.parte == 4)
        {
            start = 150;
            end = 200;

        }
        if (UIManagerSelScript0.parte == 5)
        {
            start = 200;
            end = 250;

        }
        if (UIManagerSelScript0.parte == 6)
        {
            start = 250;
            end = 300;

        }
        if (UIManagerSelScript0.parte == 7)
        {
            start = 300;
            end = 350;

        }
        if (UIManagerSelScript0.parte == 8)
        {
            start = 350;
            end = 400;

        }
        if (UIManagerSelScript0.parte == 9)
        {
            start = 400;
            end = 450;
           

        }
        // j is the slot in the per-slot arrays, which therefore need at least 50 entries. Example
        // for part 2 with levelMax 53: slots 0 to 3 lose their locks, slots 0 to 2 get a check,
        // slot 3 has none, and slots 4 to 49 hide their active square.
        for (i = start; i < end; i++)
        {
            j = i - start;
            if (i <= levelMax)
            {
                candados[j].SetActive(false);
                if (i < levelMax)
                {
                    checkOk[j].SetActive(true);
                }
                else
                {
                    checkOk[j].SetActive(false);
                }
            }
            else
            {
                cuadroActivo[j].SetActive(false);
                checkOk[j].SetActive(false);
            }
        }
       
    }

    /// <summary>
    /// The key is panelP plus the part number. A missing key reads as 0 and becomes panel 1, and
    /// values outside 1 to 5 leave ventana unchanged.
    /// </summary>
    void doPosicionPaneles()
    {
        string clave;

        clave = "panelP" + UIManagerSelScript0.parte;

        panel = PlayerPrefs.GetInt(clave);

        if (panel == 0)
        {
                panel = 1;
        }

        if (panel == 1)
        {
            UIManagerSelScript.ventana = 1;
        }

        if (panel == 2)
        {
            UIManagerSelScript.ventana = 2;
        }
        if (panel == 3)
        {
            UIManagerSelScript.ventana = 3;
        }
        if (panel == 4)
        {
            UIManagerSelScript.ventana = 4;
        }
        if (panel == 5)
        {
            UIManagerSelScript.ventana = 5;
        }


    }

}

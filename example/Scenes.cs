// The host's part that Unity plays: builds each scene's objects as its scene file would, sets the
// serialized fields, sends Awake, Start and Update, and sets the pointer for each frame.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    private static readonly List<GameObject> built = new List<GameObject>();

    public static GameObject Make(string name, bool active = true)
    {
        var go = new GameObject(name);
        go.SetActive(active);
        built.Add(go);
        return go;
    }

    public static T Make<T>(string name, bool active = true) where T : Component, new() => Make(name, active).AddComponent<T>();

    /// <summary>Sends Awake, then Start, to the objects built since the last scene began.</summary>
    public static void Begin()
    {
        var objects = built.ToArray();
        built.Clear();
        foreach (var go in objects) go.SendMessage("Awake");
        foreach (var go in objects) go.SendMessage("Start");
    }

    /// <summary>One frame: the pointer as the user leaves it, then Update to every live object.</summary>
    public static void Frame(float x, float y, bool down = false, bool up = false)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        Input.buttonDown = down;
        Input.buttonUp = up;
        foreach (var go in Object.FindObjectsOfType<GameObject>()) go.SendMessage("Update");
    }

    public static AudioSource Source(string clip) => Object.FindObjectsOfType<AudioSource>().FirstOrDefault(s => s.clip.name == clip);

    /// <summary>The title scene: the audio manager with its sounds in the order ChangeVolume expects, and the menu.</summary>
    public static UIManagerPortScript Title()
    {
        Make<AudioManager0>("AudioManager").sounds = new[] { "Click", "Chill", "Musica" }
            .Select(name => new Sound { name = name, clip = new AudioClip { name = name }, loop = name != "Click" }).ToArray();
        var menu = Make<UIManagerPortScript>("UIManager");
        menu.panelExit = Make("PanelExit");
        menu.PlayButton = Make<Button>("PlayButton").gameObject;
        menu.SettingsButton = Make<Button>("SettingsButton").gameObject;
        menu.ExitButton = Make<Button>("ExitButton").gameObject;
        Begin();
        return menu;
    }

    /// <summary>The level select of the part UIManagerSelScript0.parte: its 50 slots, the arrow and the buttons.</summary>
    public static (SelectLevel1 grid, UIManagerSelScript select) LevelSelect()
    {
        GameObject[] Slots(string name) => Enumerable.Range(1, 50).Select(i => Make(name + i, name != "CheckOk")).ToArray();
        var grid = Make<SelectLevel1>("SelectLevel");
        grid.cuadroActivo = Slots("CuadroActivo");
        grid.cuadroNoActivo = Slots("CuadroNoActivo");
        grid.candados = Slots("Candado");
        grid.checkOk = Slots("CheckOk");
        grid.stars = Slots("Star");
        grid.objNum = Slots("Num").Select(go => go.AddComponent<Text>()).ToArray();
        grid.objNum2 = Slots("Num2_").Select(go => go.AddComponent<Text>()).ToArray();
        grid.animatorPaneles = Make<Animator>("Paneles");
        grid.flecha = Make("Flecha");
        var select = Make<UIManagerSelScript>("UIManager");
        select.test1 = Make("Test1", false);
        select.botonDesign2 = Make<Button>("BotonDesign2", false).gameObject;
        select.botonSolucion = Make<Button>("BotonSolucion", false).gameObject;
        select.BannerManager = Make("BannerManager");
        Begin();
        return (grid, select);
    }

    /// <summary>The 50 slots as the screen shows them: d done, o open, - locked.</summary>
    public static string Slots(SelectLevel1 grid) =>
        string.Concat(Enumerable.Range(0, 50).Select(i => grid.checkOk[i].activeSelf ? 'd' : grid.candados[i].activeSelf ? '-' : 'o'));

    /// <summary>
    /// The design scene: a 4 by 4 map of tiles 10 wide, x and z 0 to 30, tagged "Map", its top at
    /// 0.2; blocks 8 high on layer "bloque", each under a parent, with their bottoms at the points
    /// given; the guides, and the camera looking down, so a pixel is a world x and z.
    /// </summary>
    public static (MoveBloqueDesign mover, GameObject[] blocks) Design(params Vector3[] blockBottoms)
    {
        for (int x = 0; x < 40; x += 10)
            for (int z = 0; z < 40; z += 10)
                Tile(x, z);
        var blocks = blockBottoms.Select(Block).ToArray();
        var camera = Make<Camera>("Main Camera").gameObject;
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 100, 0);
        var mover = Make<MoveBloqueDesign>("Design");
        mover.esferaGuia = Make("EsferaGuia");
        mover.planoGuia = Make("PlanoGuia");
        mover.esferita = Make("Esferita");
        mover.mascara = 1 << LayerMask.NameToLayer("bloque");
        mover.distancia = 8;
        mover.subeRayo = 4.2f;
        mover.arribay = 8;
        Begin();
        return (mover, blocks);
    }

    public static void Tile(float x, float z)
    {
        var tile = Make<Collider>("Tile");
        tile.size = new Vector3(10, 0.4f, 10);
        tile.gameObject.tag = "Map";
        tile.transform.position = new Vector3(x, 0, z);
    }

    /// <summary>6 wide, so a ray can reach the tile beside it.</summary>
    public static GameObject Block(Vector3 bottom)
    {
        var block = Make<Collider>("Bloque");
        block.size = new Vector3(6, 8, 6);
        block.gameObject.layer = LayerMask.NameToLayer("bloque");
        block.transform.parent = Make("BloqueParent").transform;
        block.transform.parent.position = bottom + new Vector3(0, 4, 0);
        return block.gameObject;
    }
}

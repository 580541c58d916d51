using UnityEngine;

/// <summary>
/// Parts screen of scene "SelLevel0": the part 1..9 whose levels the level select shows, and the
/// design unlock. The first part is shown until another is chosen.
/// </summary>
public class UIManagerSelScript0 : MonoBehaviour
{
    public static int parte = 1;
    public static int var_design;
}

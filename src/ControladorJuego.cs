using UnityEngine;

/// <summary>
/// Controller of the play scenes: the global level to play, set by the level select before it
/// loads the scene.
/// </summary>
public class ControladorJuego : MonoBehaviour
{
    public static int nivelActual;
}

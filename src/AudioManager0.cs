/*
 * Keeps one audio manager alive across scene loads and plays named clips through it. Each Sound
 * wraps a clip and its settings. Start gives every Sound its own AudioSource on a new persistent
 * GameObject, so SetSource must run before Play, Stop or Volume. PlaySound and StopSound find a
 * sound by name. Volumes come from the Conf_sound and Conf_music player prefs, which PlaySound
 * seeds to 0.3 while the primeraVez pref is still 0. Other scripts set the static changedVolume
 * flag, and the next Update re-reads the prefs into the first three sources.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class Sound
{
    public string name;
    public AudioClip clip;

    public bool loop;

    public float volume = 0.7f;
    public float pitch = 1f;

    private AudioSource source;

    /// <summary>
    /// Binds the AudioSource and copies clip and loop into it once; Play, Stop and Volume all act
    /// on this source.
    /// </summary>
    public void SetSource(AudioSource _source)
    {
        source = _source;
        source.clip = clip;
        source.loop = loop;
    }

    /// <summary>
    /// The parameter hides the volume field, so the source gets the caller's value, while pitch
    /// still comes from the field.
    /// </summary>
    public void Play(float volume)
    {
        source.volume = volume;
        source.pitch = pitch;
        source.Play();
    }

    public void Stop()
    {
        source.Stop();
    }

    public void Volume(float volume)
    {
        source.volume = volume;
    }
}

public class AudioManager0 : MonoBehaviour
{
    [SerializeField]

    public Sound[] sounds;

    private int music;

    private int sound;

    private GameObject gameObject1;
    private GameObject gameObject2;
    private GameObject gameObject3;

    private int contador;

    /// <summary>
    /// Raised by other scripts to request a volume refresh; Update clears it after ChangeVolume, so
    /// each request is applied once.
    /// </summary>
    public static bool changedVolume = false;

    private float volumenMusic;
    private float volumenSound;
    private int primeraVez = 0;

    /// <summary>
    /// Singleton reference that other scripts use to reach the surviving manager.
    /// </summary>
    public static AudioManager0 instance = null;


    void Awake()
    {
      

        // A second manager, for example one in a reloaded scene, destroys its own GameObject and
        // returns before touching the sounds, so the first instance keeps playing.
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }

        DontDestroyOnLoad(this.gameObject);

        for (int i= 0; i < sounds.Length;i++)
        {

            // Every sound takes the effects volume first, then Chill and Musica switch to the
            // music volume; a pref that was never saved reads as 0 here.
            sounds[i].volume = PlayerPrefs.GetFloat("Conf_sound");
            
                        
            if (sounds[i].name == "Chill")
            {
                sounds[i].volume = PlayerPrefs.GetFloat("Conf_music");
            }

            if (sounds[i].name == "Musica")
            {
                sounds[i].volume = PlayerPrefs.GetFloat("Conf_music");
            }


        }
    }


        void Start () {


            // This runs only on the instance that survived Awake; each sound gets a GameObject
            // named like Sound_1_Chill that persists across loads, and the first three are kept
            // for OnLevelWasLoaded.
            for (int i = 0; i < sounds.Length; i++)
            {
                GameObject _go = new GameObject("Sound_" + i + "_" + sounds[i].name);
                sounds[i].SetSource(_go.AddComponent<AudioSource>());
                if (i == 0)
                {
                    gameObject1 = _go;
                }
                if (i == 1)
                {
                    gameObject2 = _go;
                }
                if (i == 2)
                {
                    gameObject3 = _go;
                }

                DontDestroyOnLoad(_go);

            }


        // Both background tracks start together, each at the music volume.
        PlaySound("Chill");
            PlaySound("Musica");
           
         

        }

    void Update()
    {
        if (changedVolume)
        {
            ChangeVolume();
            changedVolume = false;
        }
    }


 


    /// <summary>
    /// Prefs are read fresh on every call. Only Click plays at the effects volume, any other name
    /// plays at the music volume, and an unknown name plays nothing.
    /// </summary>
    public void PlaySound(string _name)
    {
        primeraVez = PlayerPrefs.GetInt("primeraVez", 0);

        if (primeraVez ==0)
        {
            PlayerPrefs.SetInt("primeraVez", 1);
            PlayerPrefs.SetFloat("Conf_sound", 0.3f);
            PlayerPrefs.SetFloat("Conf_music", 0.3f);
        }

        volumenMusic = PlayerPrefs.GetFloat("Conf_music");
        volumenSound = PlayerPrefs.GetFloat("Conf_sound");


        for (int i = 0; i < sounds.Length; i++)
        {
            if (sounds[i].name == _name)
            {
                if (_name =="Click")
                {  
                    sounds[i].Play(volumenSound);
                }
                else
                {
                    sounds[i].Play(volumenMusic);
                }

                return;
            }
        }

    }
    /// <summary>
    /// Stops the first sound whose name matches; unknown names are ignored.
    /// </summary>
    public void StopSound(string _name)
    {
        for (int i = 0; i < sounds.Length; i++)
        {
            if (sounds[i].name == _name)
            {
                sounds[i].Stop();
                return;
            }
        }

        
      

    }

    /// <summary>
    /// Works by index: slot 0 gets the effects volume and slots 1 and 2 the music volume, so the
    /// order of the sounds array must match and it needs at least three entries.
    /// </summary>
    public void ChangeVolume()
    {
        volumenMusic = PlayerPrefs.GetFloat("Conf_music");
            volumenSound = PlayerPrefs.GetFloat("Conf_sound");

        sounds[0].Volume(volumenSound);
        sounds[1].Volume(volumenMusic);
        sounds[2].Volume(volumenMusic);

    }

    /// <summary>
    /// Entering any of the four Levely5 gameplay scenes stops Chill and destroys this manager and
    /// the first three sound objects; Unity treats a destroyed object as null, so a later manager
    /// can become the instance.
    /// </summary>
    void OnLevelWasLoaded(int lvlNum)
    {
        if(Application.loadedLevelName =="Levely5" || Application.loadedLevelName == "Levely5_basic" || Application.loadedLevelName == "Levely5_6x6" || Application.loadedLevelName == "Levely5_7x7")
        {
            StopSound("Chill");

            Destroy(this.gameObject);
            Destroy(gameObject1);
            Destroy(gameObject2);
            Destroy(gameObject3);

        }
    }

}

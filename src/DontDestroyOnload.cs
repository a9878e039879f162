/*
 * Keeps this object alive across scene loads and, every frame, turns its music on or off from the
 * saved "MusicCheckInt" setting, showing the matching button sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class DontDestroyOnload : MonoBehaviour {

    AudioSource audioS;

    /// <summary>
    /// Index 0 shows while music plays and index 1 while it is muted, so at least two sprites are
    /// needed.
    /// </summary>
    public Sprite[] MusicBtnSprite;
    public Button MusicBtnGobj;

    // Use this for initialization
    void Awake () {
		DontDestroyOnLoad(transform.gameObject);
    }

    void Start()
    {
        audioS = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update () {
        // GetInt returns 0 for a key never saved, so music plays by default.
        if (PlayerPrefs.GetInt("MusicCheckInt") == 0)
        {
            audioS.enabled = true;

            //音楽ボタンのスプライト変更（初期値）
            if (MusicBtnGobj != null)
            {
                MusicBtnGobj.image.sprite = MusicBtnSprite[0];
            }
        }
        
        if(PlayerPrefs.GetInt("MusicCheckInt") != 0)
        {
            audioS.enabled = false;
            //音楽ボタンのスプライト変更
            if (MusicBtnGobj != null)
            {
                MusicBtnGobj.image.sprite = MusicBtnSprite[1];
            }
        }

    }
}

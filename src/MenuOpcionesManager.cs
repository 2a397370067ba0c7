/*
 * Keeps the options menu in step with the mute flags stored in DataBase, which persist across
 * scenes, and shows the signed-in social user's name. Start applies the saved flags when the menu
 * loads, and MuteBgm and MuteSfx flip them. spriteAudio[0] is the icon for muted and
 * spriteAudio[1] the icon for sound on.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;


public class MenuOpcionesManager : MonoBehaviour
{
    public GameObject m_Creditos;
    public Image bgmImg;
    public Image sfxImg;
    public Sprite[] spriteAudio;
    public AudioSource bgm;
    public AudioSource bgmPortal;
    public Text username;

    // Start is called before the first frame update
    void Start()
    {
        // Read once in Start, so a name that changes later is not shown until the menu loads
        // again.
        username.text = "#" + Social.localUser.userName;
        // Only the muted case is applied here; when sound is on, the icons and sources keep their
        // scene setup.
        if(DataBase.muteBGM == true)
        {
            bgmImg.sprite = spriteAudio[0];
            bgm.mute = true;
            bgmPortal.mute = true;
            bgm.Stop();
            bgmPortal.Stop();
        }
        if(DataBase.muteSFX == true)
        {
            sfxImg.sprite = spriteAudio[0];
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void OpenCredits()
    {
        m_Creditos.SetActive(true);
    }

    public void CloseCredits()
    {
        m_Creditos.SetActive(false);
    }

    /// <summary>
    /// Muting also stops both tracks, so unmuting calls Play and both restart from the beginning.
    /// </summary>
    public void MuteBgm()
    {
        if (DataBase.muteBGM == false)
        {
            DataBase.muteBGM = true;
            bgmImg.sprite = spriteAudio[0];
            bgm.mute = true;
            bgm.Stop();
            bgmPortal.mute = true;
            bgmPortal.Stop();
        }
        else if (DataBase.muteBGM == true)
        {
            DataBase.muteBGM = false;
            bgmImg.sprite = spriteAudio[1];
            bgm.mute = false;
            bgm.Play();
            bgmPortal.mute = false;
            bgmPortal.Play();
        }
    }

    /// <summary>
    /// No AudioSource is touched here; only the flag in DataBase.muteSFX and the icon change.
    /// </summary>
    public void MuteSfx()
    {
        if (DataBase.muteSFX == false)
        {
            DataBase.muteSFX = true;
            sfxImg.sprite = spriteAudio[0];
        }
        else if (DataBase.muteSFX == true)
        {
            DataBase.muteSFX = false; 
            sfxImg.sprite = spriteAudio[1];
        }
    }
    public void URLRedirect(string url)
    {
        // The string goes straight to Application.OpenURL without any checks.
        Application.OpenURL(url);
    }
}

using UnityEngine;
using UnityEngine.UI;


#if UNITY_IPHONE

public class LoginApple : MonoBehaviour
{
    public GameObject errorBG;
    public Text errorText;

    // Start is called before the first frame update
    void Start()
    {
        DataBase.appleLoginIsMade = false;
        LogIn();
    }

    public void LogIn()
    {
        Social.localUser.Authenticate((bool success) => {

            if (success)
            {
                DataBase.playerName = Social.localUser.userName;
                DataBase.appleLoginIsMade = true;
            }
            else
            {
                errorBG.SetActive(true);

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        errorText.text = "Play Center not logging in. Try login again.";
                        break;
                    case SystemLanguage.Spanish:
                        errorText.text = "No se ha podido hacer login en Game Center. Vuelve a intentarlo.";
                        break;
                    default:
                        errorText.text = "Play Center not logging in. Try login again.";
                        break;
                }
            }
        });
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
#endif

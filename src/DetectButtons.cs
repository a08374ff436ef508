/*
 * Main menu buttons. OnEnable fills the three labels for SetingsGame.Language. StartGame and
 * Settings each spawn their prefab, raise SetingsGame.destroylang so LanguageScript removes the
 * picker, and then destroy the menu. Exit quits the application.
 */
using UnityEngine;
using UnityEngine.UI;

public class DetectButtons : MonoBehaviour {

    public GameObject scene;
    public GameObject seting;
    public GameObject Regim_1;
    // 0 - ru; 1 - en; 2 - china;
    public Text startgametext;
    public Text settingstext;
    public Text exittext;

    public void Update()
    {
        // LanguageScript.CreateMenu raises this just before it spawns a fresh menu; whichever
        // menu's Update sees it first clears it and destroys itself.
        if(SetingsGame.destroysMenu)
        {
            SetingsGame.destroysMenu = false;
            Destroy(this.gameObject);
        }
    }

    public void OnEnable()
    {
        // A Language outside 0 to 2 leaves the labels as they are in the prefab.
        switch (SetingsGame.Language)
        {
            case 0:
                startgametext.text = "<< Начать >>";
                settingstext.text = "<< Настройки >>";
                exittext.text = "<< Выход >>";
                break;
            case 1:
                startgametext.text = "<< Start >>";
                settingstext.text = "<< Settings >>";
                exittext.text = "<< Exit >>";
                break;
            case 2:
                startgametext.text = "<< 开始 >>";
                settingstext.text = "<< 设置 >>";
                exittext.text = "<< 输出 >>";
                break;
        }
    }

    public void StartGame()
    {
        SetingsGame.ChekReklams();
        Instantiate(Regim_1, transform.position, Quaternion.identity);
        SetingsGame.destroylang = true;
        Destroy(this.gameObject);
    }

    public void Settings()
    {
        Instantiate(seting, transform.position, Quaternion.identity);
        SetingsGame.destroylang = true;
        Destroy(this.gameObject);
    }

    public void Exit()
    {
        Application.Quit();
    }
}

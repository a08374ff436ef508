/*
 * Mode-selection screen. OnEnable localizes its four labels. The friend and bot buttons set
 * SetingsGame.Bot, and PlayRegim then spawns Regim_3 for bot play or Regim_2 for two players
 * before destroying this screen. ReturnMenu respawns the language picker and the menu buttons,
 * then destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Regim_1 : MonoBehaviour {
    public GameObject Regim_2;
    public GameObject Regim_3;
    public GameObject MenuButtons;
    public GameObject lang;

    public Text menutext;
    public Text rejimtext;
    public Text friendstext;
    public Text bottext;
    

    private void OnEnable()
    {
        switch (SetingsGame.Language)
        {
            case 0:
                friendstext.text = "С другом";
                bottext.text = "С ботом";
                menutext.text = "Меню";
                rejimtext.text = "Режим игры:";
                break;
            case 1:
                friendstext.text = "with one another";
                bottext.text = "with the bot";
                menutext.text = "Menu";
                rejimtext.text = "Game mode:";
                break;
            case 2:
                friendstext.text = "有一个另一个";
                bottext.text = "有机器人"; 
                menutext.text = "菜单";
                rejimtext.text = "游戏模式:";
                break;
        }
    }

    public void EnterFriends()
    {
        SetingsGame.Bot = false;
        PlayRegim();
    }

    public void EnterBot()
    {
        SetingsGame.Bot = true;
        PlayRegim();
    }

    public void ReturnMenu()
    {
        Instantiate(this.lang);
        Instantiate(MenuButtons.gameObject, gameObject.transform.position, Quaternion.identity);
        Destroy(this.gameObject);
    }

    private void PlayRegim()
    {
        // Bot is read back from SetingsGame rather than passed in, so the choice stays there;
        // SetingsBlock.OnMouseDown reads it to pick between two-player and bot move handling.
        if (SetingsGame.Bot)
        {
            Instantiate(Regim_3, transform.position, Quaternion.identity);
        }
        else
        {
            Instantiate(Regim_2, transform.position, Quaternion.identity);
        }
        Destroy(this.gameObject);
    }
}

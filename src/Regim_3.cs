/*
 * Difficulty screen. OnEnable localizes five labels. Easy, Normal and Hard store 1, 2 or 3 in
 * BotPlay.levelBot, and PlayRegim then spawns the Regim_2 prefab field and destroys this screen.
 * ReturnMenu respawns the language picker and the menu buttons instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class Regim_3 : MonoBehaviour {
    public GameObject MenuButtons;
    public GameObject lang;
    public GameObject Regim_2;
    public Text t_level;
    public Text t_easy;
    public Text t_average;
    public Text t_hard;
    public Text t_menu;
    
    private void OnEnable()
    {
        switch (SetingsGame.Language)
        {
            case 0:
                t_level.text = "Уровень сложности:";
                t_easy.text = "Легкий";
                t_average.text = "Средний";
                t_hard.text = "Сложный";
                t_menu.text = "Меню";
                break;
            case 1:
                t_level.text = "Level of complexity:";
                t_easy.text = "Easy";
                t_average.text = "Normal";
                t_hard.text = "Hard";
                t_menu.text = "Menu";
                break;
            case 2:
                t_level.text = "水平的复杂性:";
                t_easy.text = "容易的";
                t_average.text = "正常的";
                t_hard.text = "困难";
                t_menu.text = "菜单";
                break;
        }
    }

    public void Easy()
    {
        // levelBot is static, so the chosen level outlives this screen once it is destroyed.
        BotPlay.levelBot = 1;
        PlayRegim();
    }

    public void Normal()
    {
        BotPlay.levelBot = 2;
        PlayRegim();
    }

    public void Hard()
    {
        BotPlay.levelBot = 3;
        PlayRegim();
    }

    public void ReturnMenu()
    {
        // The picker appears at its prefab's own position and the menu buttons at this screen's
        // position, as in the other screens' ReturnMenu.
        Instantiate(this.lang);
        Instantiate(MenuButtons.gameObject, gameObject.transform.position, Quaternion.identity);
        Destroy(this.gameObject);
    }

    private void PlayRegim()
    {
        Instantiate(Regim_2, transform.position, Quaternion.identity);
        Destroy(this.gameObject);
    }
}

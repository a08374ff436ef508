/*
 * Result panel that labels its buttons in the chosen language when enabled and, on its first
 * Update, writes the winner or draw message from SetingsGame.WinPlayer and draw. Povtor re-enables
 * SpawnBlock and raises WinDestroy and povtor, so SetingsGame clears the board and triggers a
 * rebuild; it also counts toward an ad. ReturnMenu raises only WinDestroy, clearing the board
 * without rebuilding, turns Bot off and restores the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinScript : MonoBehaviour
{
    public GameObject scene;
    public GameObject Menu;
    public GameObject lang;
    public Text WinText;
    public Text t_povtor;
    public Text t_menu;
    /// <summary>
    /// Lets Update write the result text once; it is cleared after the first pass.
    /// </summary>
    public bool power = true;


    private void OnEnable()
    {
        switch (SetingsGame.Language)
        {
            case 0: t_povtor.text = "Повторить"; t_menu.text = "Меню"; break;
            case 1: t_povtor.text = "Repeat"; t_menu.text = "Menu"; break;
            case 2: t_povtor.text = "重复"; t_menu.text = "菜单"; break;
        }
    }

    void Update()
    {
        if(power)
        {
            if (!SetingsGame.draw)
            {
                // A WinPlayer of false reports player 2 as the winner and true reports player 1.
                if (SetingsGame.WinPlayer != true)
                {
                    switch (SetingsGame.Language)
                    {
                        case 0: WinText.text = "2 Игрок победил!"; break;
                        case 1: WinText.text = "2 player wins!"; break;
                        case 2: WinText.text = "2玩家赢了！"; break;
                    }
                }
                else
                {
                    switch (SetingsGame.Language)
                    {
                        case 0: WinText.text = "1 Игрок победил!"; break;
                        case 1: WinText.text = "1 player wins!"; break;
                        case 2: WinText.text = "1玩家赢了！"; break;
                    }
                }
            }
            else
            {
                switch (SetingsGame.Language)
                {
                    case 0: WinText.text = "Ничья!"; break;
                    case 1: WinText.text = "Draw!"; break;
                    case 2: WinText.text = "画!"; break;
                }
                // draw is cleared once shown so the next result is not reported as a draw.
                SetingsGame.draw = false;
            }
            power = false;
        }
    }

    public void Povtor()
    {
        scene.GetComponent<SpawnBlock>().enabled = true;
        SetingsGame.startText = true;
        SetingsGame.WinDestroy = true;
        SetingsGame.povtor = true;
        SetingsGame.ChekReklams();
        Destroy(gameObject);
    }

    public void ReturnMenu()
    {
        SetingsGame.WinDestroy = true;
        SetingsGame.Bot = false;
        Instantiate(lang);
        Instantiate(Menu.gameObject, gameObject.transform.position, Quaternion.identity);
        Destroy(gameObject);
    }
}

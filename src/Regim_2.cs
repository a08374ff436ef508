/*
 * Board-size screen. OnEnable localizes two labels. Each Play method sets SetingsGame.countPole to
 * the cell count (9, 25 or 100), allocates a matching grid and piece array, enables SpawnBlock on
 * the scene object, raises startText and Startg, and destroys this screen. SetingsBlock later maps
 * countPole back to a side length of 3, 5 or 10 and a winning line of 3, 4 or 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class Regim_2 : MonoBehaviour {

    public GameObject MenuButtons;
    public GameObject lang;
    public GameObject scene;
    public GameObject cameras;

    public Text menuText;
    public Text PoleText;

    private void OnEnable()
    {
        switch (SetingsGame.Language)
        {
            case 0:
                menuText.text = "Меню";
                PoleText.text = "Выберите поле:";
                break;
            case 1:
                menuText.text = "Menu";
                PoleText.text = "Select a field:";
                break;
            case 2:
                menuText.text = "菜单";
                PoleText.text = "选择一个领域:";
                break;
        }
    }

    public void Play3x3()
    {
        // Like 5x5 and 10x10, this size reallocates Array and ArrayFishk, so a larger game's
        // arrays don't stay in place.
        SetingsGame.countPole = 9;
        SetingsGame.ArrayFishk = new GameObject[9];
        // Cell value 0 means empty. SetingsBlock writes 1 or 2 into a cell, and its bot handler
        // accepts a click only on a cell holding 0.
        SetingsGame.Array = new int[3, 3];
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                SetingsGame.Array[i, j] = 0;
            }
        }

        scene.GetComponent<SpawnBlock>().enabled = true;
        SetingsGame.startText = true;
        SetingsGame.Startg = true;
        Destroy(this.gameObject);
    }

    public void Play5x5()
    {
        SetingsGame.countPole = 25;
        SetingsGame.ArrayFishk = new GameObject[25];
        SetingsGame.Array = new int[5, 5];
        for (int i = 0; i < 5; i++)
        {
            for (int j = 0; j < 5; j++)
            {
                SetingsGame.Array[i, j] = 0;
            }
        }

        scene.GetComponent<SpawnBlock>().enabled = true;
        SetingsGame.startText = true;
        SetingsGame.Startg = true;
        Destroy(this.gameObject);
    }

    public void Play10x10()
    {
        SetingsGame.countPole = 100;
        // One slot per cell. SetingsBlock increments Fishk before each store, so the hundredth
        // piece goes to index 99.
        SetingsGame.ArrayFishk = new GameObject[100];
        SetingsGame.Array = new int[10, 10];
        for (int i = 0; i < 10; i++)
        {
            for (int j = 0; j < 10; j++)
            {
                SetingsGame.Array[i, j] = 0;
            }
        }

        scene.GetComponent<SpawnBlock>().enabled = true;
        SetingsGame.startText = true;
        SetingsGame.Startg = true;
        Destroy(this.gameObject);
    }

    public void ReturnMenu()
    {
        // Instantiate without a position puts the picker at its prefab position, while the menu
        // buttons take this screen's position.
        Instantiate(this.lang);
        Instantiate(MenuButtons.gameObject, gameObject.transform.position, Quaternion.identity);
        Destroy(this.gameObject);
    }
}

/*
 * Settings screen that labels its texts in the language chosen by SetingsGame.Language when it is
 * enabled, and moves the Galka marker beside the current piece design. The standart and X_0
 * buttons set design 0 or 1, save it under "DisainNumber" for SetingsGame.Start to restore, and
 * move the marker. ReturnMenu swaps this screen back for the menu and language objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetingsGameMenu : MonoBehaviour
{
    public GameObject Menu;
    public GameObject lang;

    public Text standarttext;
    public Text krestikitext;
    public Text menutext;
    public Text settingstext;
    public Text disaintext;

    public GameObject Galka;

     public void OnEnable()
    {
        // Language values 0, 1 and 2 each pick a text set; any other value leaves the texts as
        // they are.
        switch (SetingsGame.Language)
        {
            case 0: standarttext.text = "Стандарт"; krestikitext.text = "<< Крестики&Нолики"; menutext.text = "Меню"; settingstext.text = "Настройки"; disaintext.text = "Дизайн фишек"; break;
            case 1: standarttext.text = "Standart"; krestikitext.text = "Cross-Zero"; menutext.text = "Menu"; settingstext.text = "Settings"; disaintext.text = "Design of the chips:"; break;
            case 2: standarttext.text = "标准"; krestikitext.text = "截零"; menutext.text = "菜单"; settingstext.text = "设置"; disaintext.text = "设计的芯片"; break;
        }


        switch (SetingsGame.DisainFisk)
        {
            // Design 0 puts the marker in the 0.5–0.6 vertical band and design 1 in 0.35–0.45.
            // These match the anchors that the buttons below set, so the marker agrees whether it
            // is restored here or chosen by a click.
            case 0: Galka.GetComponent<RectTransform>().anchorMin = new Vector2(0.15f, 0.5f); Galka.GetComponent<RectTransform>().anchorMax = new Vector2(0.25f, 0.6f); break;
            case 1: Galka.GetComponent<RectTransform>().anchorMin = new Vector2(0.15f, 0.35f); Galka.GetComponent<RectTransform>().anchorMax = new Vector2(0.25f, 0.45f); break;
        }
    }

    public void standart()
    {
        SetingsGame.DisainFisk = 0;
        PlayerPrefs.SetInt("DisainNumber", SetingsGame.DisainFisk);
        Galka.GetComponent<RectTransform>().anchorMin = new Vector2(0.15f, 0.5f);
        Galka.GetComponent<RectTransform>().anchorMax = new Vector2(0.25f, 0.6f);
    }

    public void X_0()
    {
        SetingsGame.DisainFisk = 1;
        PlayerPrefs.SetInt("DisainNumber", SetingsGame.DisainFisk);
        Galka.GetComponent<RectTransform>().anchorMin = new Vector2(0.15f, 0.35f);
        Galka.GetComponent<RectTransform>().anchorMax = new Vector2(0.25f, 0.45f);
    }

    public void ReturnMenu()
    {
        Instantiate(lang);
        Instantiate(Menu.gameObject, gameObject.transform.position, Quaternion.identity);
        // The settings screen removes itself after recreating the menu at its own position.
        Destroy(gameObject);
    }

}

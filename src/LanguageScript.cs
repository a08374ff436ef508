/*
 * Language picker. LangButton shows the three flags and plays LaguageAnim forward to open the
 * panel, and on the next press backward to close it. Each flag button stores its index in
 * SetingsGame.Language, saves it to PlayerPrefs under LanguageMenu, closes the panel and calls
 * CreateMenu. CreateMenu raises destroysMenu, the flag DetectButtons polls, and spawns a fresh
 * Menu instance. The picker destroys itself once DetectButtons raises destroylang.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class LanguageScript : MonoBehaviour {

    private Animation LangAnim;
    public GameObject RuFlag;
    public GameObject EngFlag;
    public GameObject ChinaFlag;
    public GameObject Menu;
    /// <summary>
    /// True while the panel is open; StartAmin clears it so that the next LangButton press opens
    /// the panel again.
    /// </summary>
    private bool langanim = false;

    private void Update()
    {
        if (SetingsGame.destroylang)
        {
            Destroy(this.gameObject);
            SetingsGame.destroylang = false;
        }
    }

    public void LangButton()
    {
        RuFlag.SetActive(true);
        EngFlag.SetActive(true);
        ChinaFlag.SetActive(true);
        if (langanim == false)
        {
            LangAnim = this.gameObject.GetComponent<Animation>();
            LangAnim["LaguageAnim"].speed = 1;
            LangAnim.Play("LaguageAnim");
            langanim = true;
        }
        else
        {
            StartAmin();
        }
    }

    public void RuLangButton()
    {
        //Смена флага и удаление флагов
        SetingsGame.Language = 0;
        StartAmin();
        PlayerPrefs.SetInt("LanguageMenu", SetingsGame.Language);
        //Удаление объектов
        CreateMenu();
    }
    public void EngLangButton()
    {
        //Смена флага и удаление флагов
        SetingsGame.Language = 1;
        StartAmin();
        PlayerPrefs.SetInt("LanguageMenu", SetingsGame.Language);
        //Удаление объектов
        CreateMenu();
    }

    public void ChinaLangButton()
    {
        //Смена флага и удаление флагов
        SetingsGame.Language = 2;
        StartAmin();
        PlayerPrefs.SetInt("LanguageMenu", SetingsGame.Language);
        //Удаление объектов
        CreateMenu();
    }

    private void StartAmin()
    {
        LangAnim = this.gameObject.GetComponent<Animation>();
        LangAnim["LaguageAnim"].time = 0.3f;
        // Speed -1 plays the clip backward from 0.3 s toward its start.
        LangAnim["LaguageAnim"].speed = -1;
        LangAnim.Play("LaguageAnim");
        langanim = false;
    }

    private void CreateMenu()
    {
        SetingsGame.destroysMenu = true;
        Instantiate(Menu.gameObject, Menu.transform.position, Quaternion.identity);
    }
}

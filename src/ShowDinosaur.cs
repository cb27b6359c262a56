/*
 * Plays a chosen dinosaur's frame animation and shows its fun-fact image, colour textures and
 * paged help, loading each sprite by path from Resources under that dinosaur's folder. SetInfor
 * sets the folder and frame count and turns on isShow, which lets Update start animating; the help
 * buttons page through images in the current folder.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowDinosaur : MonoBehaviour
{

    private static ShowDinosaur _instance;
    //images showed on the sprite
    private int frameIndex;
    public GameObject mainui;
    public Image help;
    public Image dinosaur;
    public Image dinosaurFunfact;
    public Image[] img_colorTex;
    private int Sprlength;
    public bool isShow = false;

    public float framesPerSecond = 5.0f;
    //showhelp
    private int helpNum =1;

    //dinosaur file name
    private string fileName = "BaoLong";


    /// <summary>
    /// Returns the instance set in Awake, so the most recently awakened component is the one
    /// returned.
    /// </summary>
    public static ShowDinosaur Instance
    {
        get
        {
            return _instance;
        }

    }

    void Awake()
    {
        _instance = this;
        Sprlength = 200;
        this.help.transform.parent.gameObject.SetActive(false);
    }

    void Update()
    {
        if (isShow)
        {
            // Whole frames elapsed, wrapped to the frame count: at 21.2 s and 5 fps with 105
            // frames this gives 106 % 105 = 1.
            frameIndex = (int)(Time.time * framesPerSecond) % Sprlength;
            dinosaur.sprite = Resources.Load<Sprite>(fileName+ "/FunFact/" + frameIndex);
        }
    }

    public void SetInfor(int n)
    {
        // Any other value of n keeps the previous folder and frame count.
        switch(n)
        {
            case 0:
                fileName = "BaoLong";
                Sprlength = 105;
                break;
            case 1:
                fileName = "YiLong";
                Sprlength = 150;
                break;
            case 2:
                fileName = "SuLong";
                Sprlength = 120;
                break;
        }
        dinosaurFunfact.sprite = Resources.Load<Sprite>(fileName + "/FunFact/funfact");
        for (int i = 0; i < img_colorTex.Length; i++)
        {
            img_colorTex[i].sprite = Resources.Load<Sprite>(fileName + "/tex" + i);
        }
        // Starts the animation in Update and lets BtnOnHelpClose bring back the main UI.
        isShow = true;
    }



    public void BtnOnHelp()
    {
        mainui.SetActive(false);
        this.help.transform.parent.gameObject.SetActive(true);
        helpNum = 1;
        this.help.sprite = Resources.Load<Sprite>(fileName + "/Help/" + helpNum);
    }

    public void BtnOnHelpLeft()
    {
        if (helpNum > 1)
        {
            helpNum--;
            this.help.sprite = Resources.Load<Sprite>(fileName + "/Help/" + helpNum);
        }
    }

    public void BtnOnHelpRight()
    {
        // Help pages run from 1 to 7, and the left and right buttons stop at either end.
        if (helpNum < 7)
        {
            helpNum++;
            this.help.sprite = Resources.Load<Sprite>(fileName + "/Help/" + helpNum);
        }
    }

    public void BtnOnHelpClose()
    {
        if (isShow)
        {
            mainui.SetActive(true);
        }
        this.help.transform.parent.gameObject.SetActive(false);
    }

}

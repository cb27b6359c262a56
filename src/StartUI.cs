/*
 * Drives the start screen buttons: starting stores "Dinosaur" in Globe.loadName and loads the
 * Loading scene, and quitting shows a confirmation object whose yes and no buttons exit or hide
 * it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartUI : MonoBehaviour {

    //quit
    public GameObject quit;

    // Use this for initialization
    void Start () {
        quit.SetActive(false);
    }
	
    //open App
	public void BtnOnStart()
    {
        Globe.loadName = "Dinosaur";
        SceneManager.LoadScene("Loading");
    }
  
    //quit
    public void BtnOnQuit()
    {
        quit.SetActive(true);
    }

    public void BtnOnQuitY()
    {
        Application.Quit();
    }

    public void BtnOnQuitN()
    {
        quit.SetActive(false);
    }

    public void BtnOnPhoto()
    {
        Application.OpenURL("xxx");
    }

}

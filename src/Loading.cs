using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour {

    // Loads the scene that the previous scene named in Globe.loadName.
    void Start () {
        SceneManager.LoadScene(Globe.loadName);
    }
}

/*
 * Plays the movie on a RawImage and loads the title screen when the movie ends or K is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayMovie : MonoBehaviour {

    public MovieTexture movie;

    void Start () {

        GetComponent<RawImage>().texture = movie;
        movie.Play();
	}

    void Update() {

        if(Input.GetKeyDown(KeyCode.K)) {

            movie.Stop();
            SceneManager.LoadScene("TitleScreen");
        }

        if (!movie.isPlaying)
            SceneManager.LoadScene("TitleScreen");
    }
	
}

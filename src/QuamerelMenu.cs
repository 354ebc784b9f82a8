/*
 * Plays a coin sound two seconds after start and loads scene 1 two seconds after that, chaining
 * Invoke calls by method name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class QuamerelMenu : MonoBehaviour
{
    public AudioClip coin;
    AudioSource source;
    void PlayCoin()
    {
        this.source.PlayOneShot(this.coin);
        Invoke("SetScene",2.0f);
    }
    void SetScene()
    {
        
        SceneManager.LoadScene(1);
    }
    void Start()
    {
        this.source = GetComponent<AudioSource>();
        Invoke("PlayCoin",2.0f);
        
    }
}

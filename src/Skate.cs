using UnityEngine;


public class Skate : MonoBehaviour
{
    public GameObject final;

    public GameObject pajaro;
    public GameObject Efecto;
    public AudioSource Source;
    public AudioClip Sonido1;
    bool ya = false;
    // Start is called before the first frame update
    void Start()
    {
        // GM.Jugando is set to true as soon as this level starts.
        GM.Jugando = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// One of the two colliders must be a trigger. PlayOneShot lets coin sounds overlap at 0.7
    /// volume, and Efecto stays active after the first coin.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Coin"))
        {
            Source.PlayOneShot(Sonido1,0.7f);
            Efecto.SetActive( true );
        }
    }
}

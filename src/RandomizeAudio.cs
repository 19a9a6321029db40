/*
 * Picks a random clip from Audios and plays it when the object wakes.
 */
using UnityEngine;

public class RandomizeAudio : MonoBehaviour
{
    public AudioSource AS;
    public AudioClip[] Audios;

    void Awake()
    {
        AS.clip = Audios[Random.Range(0, Audios.Length)];
        AS.Play();
    }
   
}

/*
 * Holds the scene's dino objects behind a static instance set in Awake.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public static LevelManager instance;
    public GameObject[] Dinos;
    private void Awake()
    {
        instance = this;
    }
}

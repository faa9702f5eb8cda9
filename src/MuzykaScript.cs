/*
 * Starts the "huj" AudioSource once and keeps it across scene loads. It stops whenever
 * "MenuMatrix" is active, and clearing the static flag there lets the next Awake restart it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuzykaScript : MonoBehaviour
{
    static bool AudioBegin = false;




    public MuzykaScript()
    {
    }

    public void Awake()
    {
        if (!AudioBegin)
        {
            AudioSource audio= GameObject.Find("huj").GetComponent<AudioSource>();
            DontDestroyOnLoad(audio);
            audio.Play();
            AudioBegin = true;
        }
       
    }

    
    public void Update()
    {
        if (Application.loadedLevelName == "MenuMatrix") {
            
            GameObject.Find("huj").GetComponent<AudioSource>().Stop();
            AudioBegin = false;
        }
        
    }




}

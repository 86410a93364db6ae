/*
 * A serializable holder whose RandomGround picks one background at random, shows it and hides
 * every other one. The colour and text lists are not read by this method.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Color = UnityEngine.Color;
using Random = UnityEngine.Random;

[Serializable]
public class RandomBackground
{
    public GameObject[] ListBackGround;
    public Color[] ListColor;
    public Text[] ListTextColor;

    public void RandomGround()
    {
        // The int overload of Random.Range excludes its maximum, so with 4 backgrounds idx is 0 to
        // 3.
        int idx = Random.Range(0, ListBackGround.Length); 
        for (int i = 0; i < ListBackGround.Length; i++)
        {
            if (i == idx)
            { 
                NGUITools.SetActive(ListBackGround[i],true); 
            }
            else
            {
                NGUITools.SetActive(ListBackGround[i],false); 
            }
        }
    }
}

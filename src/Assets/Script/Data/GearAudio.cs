/*
 * Serializable so Unity shows this single AudioClip field inline in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class GearAudio
{
    public AudioClip equip;
}

/*
 * Groups an album sprite, song info and sheet into one object.
 */
using UnityEngine;

public class SongBundle
{
    public Sprite album;
    public SongInfo info;
    public Sheet sheet;
}

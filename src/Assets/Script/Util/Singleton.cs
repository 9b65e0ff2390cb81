/*
 * Searches the scene on every access; the result is not cached.
 */
using UnityEngine;

public static class Singleton<T> where T : Object
{
    public static T Instance { get { return Object.FindObjectOfType<T>(); } }
}

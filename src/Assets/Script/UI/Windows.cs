/*
 * Keeps a stack of open windows. Reopening a window moves it to the top. IsTop compares against
 * the last entry, so with no windows open it is false for any window.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Windows
{
    private static List<GameObject> openWindows = new List<GameObject>();

    public static void OpenWindow(GameObject window)
    {
        openWindows.Remove(window);
        openWindows.Add(window);
    }

    public static void CloseWindow(GameObject window)
    {
        openWindows.Remove(window);
    }

    public static bool IsTop(GameObject window)
    {
        return openWindows.LastOrDefault() == window;
    }
}

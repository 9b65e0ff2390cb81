/*
 * Scene component that returns gear bundles by skin value and cards by array index or by id. It
 * loads icon sprites from the path "type/id".
 */
using UnityEngine;

public class ResourceBundle : MonoBehaviour
{
    [SerializeField] private GearBundle[] gearBundles;
    [SerializeField] private Card[] cards;

    public Sprite GetIcon(string type, string id)
    {
        return Resources.Load<Sprite>($"{type}/{id}");
    }

    public GearBundle GetGearBundle(SKIN_MEMBER id)
    {
        return gearBundles[(int)id];
    }

    public Card GetEquipCard(int index)
    {
        return cards[index];
    }

    /// <summary>
    /// Matches the id field, not the position, and gives null when no card matches.
    /// </summary>
    public Card GeEquiptCard(int id)
    {
        return System.Array.Find(cards, card => card.id == id);
    }
}

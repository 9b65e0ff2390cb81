/*
 * Holds the player's owned and equipped hits, skins and icons, plus chosen cards and modes, stored
 * as JSON in closet.json under persistentDataPath. Load returns a fresh Closet when no file
 * exists, so a new player starts owning one clap hit, the default skin and the star icon. RANDOM
 * always counts as owned for hits and skins. Equipping the RANDOM skin picks an owned skin at that
 * moment.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

[System.Serializable]
public class Closet
{
    /// <summary>
    /// Static, so it is not written to closet.json. It is set only when RANDOM is equipped as the
    /// skin.
    /// </summary>
    public static SKIN_MEMBER randomSkinID;

    public SE_HIT hitType;
    public SKIN_MEMBER skinID;
    public USER_ICON iconID;
    public GAMEMODE gameMode;
    public List<Card> jenihunCard = new List<Card>();
    public List<MODE> applyModes = new List<MODE>();
    public List<SE_HIT> haveHits = new List<SE_HIT> { SE_HIT.CLAP };
    public List<SKIN_MEMBER> haveSkins = new List<SKIN_MEMBER> { SKIN_MEMBER.DEFAULT };
    public List<USER_ICON> haveIcons = new List<USER_ICON> { USER_ICON.STAR };

    static string FilePath { get { return Path.Combine(Application.persistentDataPath, "closet.json"); } }

    public static Closet Load()
    {
        return File.Exists(FilePath) ? JsonUtility.FromJson<Closet>(File.ReadAllText(FilePath)) : new Closet();
    }

    public void Save()
    {
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(FilePath, JsonUtility.ToJson(this));
    }

    public bool IsHaveItem(SE_HIT id)
    {
        return id == SE_HIT.RANDOM || haveHits.Contains(id);
    }

    public bool IsHaveItem(SKIN_MEMBER id)
    {
        return id == SKIN_MEMBER.RANDOM || haveSkins.Contains(id);
    }

    public bool IsHaveItem(USER_ICON id)
    {
        return haveIcons.Contains(id);
    }

    public void EquipItem(SE_HIT id)
    {
        hitType = id;
    }

    /// <summary>
    /// Returns false and changes nothing when the skin is already equipped, so equipping RANDOM
    /// twice keeps the earlier randomSkinID.
    /// </summary>
    public bool EquipItem(SKIN_MEMBER id)
    {
        if (id == skinID)
            return false;

        skinID = id;
        if (id == SKIN_MEMBER.RANDOM)
            randomSkinID = GetRandomHaveSkin();
        return true;
    }

    public void EquipItem(USER_ICON id)
    {
        iconID = id;
    }

    public SE_HIT GetRandomHaveHit()
    {
        // The upper bound is exclusive. An empty list makes the index 0 out of range.
        return haveHits[Random.Range(0, haveHits.Count)];
    }

    public SKIN_MEMBER GetRandomHaveSkin()
    {
        return haveSkins[Random.Range(0, haveSkins.Count)];
    }

    /// <summary>
    /// Totals come from COUNT, which excludes RANDOM. A new closet gives (1, 7) for HIT and (1, 8)
    /// for SKIN. NONE and ICON both fall through to icons.
    /// </summary>
    public (int have, int total) GetItemCount(ICON_TYPE type)
    {
        if (type == ICON_TYPE.HIT)
            return (haveHits.Count, (int)SE_HIT.COUNT);
        if (type == ICON_TYPE.SKIN)
            return (haveSkins.Count, (int)SKIN_MEMBER.COUNT);
        return (haveIcons.Count, (int)USER_ICON.COUNT);
    }

    public bool IsEquipCard(Card card)
    {
        // Matches by id because loaded cards are new objects.
        return jenihunCard.Exists(c => c.id == card.id);
    }

    public void EquipCard(Card card)
    {
        // Adds without checking for a duplicate. UnEquipCard removes every card with the same id.
        jenihunCard.Add(card);
    }

    public void UnEquipCard(Card card)
    {
        jenihunCard.RemoveAll(c => c.id == card.id);
    }

    public bool IsApplyMode(MODE mode)
    {
        return applyModes.Contains(mode);
    }

    public void SwitchApplyMode(int index)
    {
        // Toggles the mode: Remove fails when it is absent, so it is added. For example, index 2
        // toggles KEY6.
        if (!applyModes.Remove((MODE)index))
            applyModes.Add((MODE)index);
    }
}

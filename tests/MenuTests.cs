/*
 * Drives the menu scene through text commands and checks the console output, the printed UI tree
 * and the saved BundlePackage state. xUnit makes a new instance per test, so the constructor
 * rebuilds the scene in a fresh folder and grants one owned hit, skin and icon before any command
 * runs. Parallel runs are turned off because Console output, Engine and BundlePackage are shared
 * static state.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    /// <summary>
    /// A new GUID per instance keeps one test's saved files from reaching another, and the closet
    /// test checks that closet.json lands here.
    /// </summary>
    private string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

    public MenuTests()
    {
        Scene.Build(folder);
        BundlePackage.closet.haveHits.Add(SE_HIT.KICK);
        BundlePackage.closet.haveSkins.Add(SKIN_MEMBER.RED);
        BundlePackage.closet.haveIcons.Add(USER_ICON.MOON);
    }

    /// <summary>
    /// Console stays redirected after return, but each call starts a fresh writer, so the result
    /// holds only this call's sound lines followed by Engine.Show's tree.
    /// </summary>
    static string Run(params string[] lines)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        foreach (string line in lines)
            Scene.Run(line);
        return output + Engine.Show();
    }

    [Fact]
    public void ClosetOpensQuietFollowsOptionsAndClosesSaved()
    {
        Assert.Contains("GearBackDEFAULT", Run("Closet OnOpenCloset"));
        // Opening the closet changes both volumes, and closing it must set them back to (7, 7), as
        // asserted below.
        Assert.Equal((3, 9), (BundlePackage.setting.VolumnBGM, BundlePackage.setting.VolumnHit));
        BundlePackage.setting.gearPositionX = 120f;
        BundlePackage.setting.gearBrightness = 5;
        BundlePackage.setting.isShowCharacter = false;
        Assert.DoesNotContain("Character", Run("GearPreview OnUpdatePreviewPosition", "GearPreview OnUpdateGearBrightness", "GearPreview OnUpdateCharacterShowCloset"));
        Assert.Equal(120f, Engine.Find("GearPreview").transform.localPosition.x);
        Assert.Equal(0.5f, Engine.Find("GearBackDEFAULT").transform.GetChild(0).GetComponent<Image>().color.r);
        Assert.DoesNotContain("Closet", Run("wait 0.3", "LeftControl", "wait 0.4"));
        Assert.Equal((7, 7), (BundlePackage.setting.VolumnBGM, BundlePackage.setting.VolumnHit));
        Assert.True(File.Exists(Path.Combine(folder, "closet.json")));
    }

    [Fact]
    public void HitRowPreviewsAndEquipsOwnedHits()
    {
        Assert.Contains("hit/KICK (0.9)", Run("Closet OnOpenCloset", "wait 0.3", "RightArrow", "wait 0.2", "Return", "RightArrow", "wait 0.2", "Return"));
        Assert.Equal(SE_HIT.KICK, BundlePackage.closet.hitType);
        // The random hit may preview either owned sound, and the regex requires that line to come
        // last, directly before Show's tree.
        Assert.Matches("hit/(CLAP|KICK) \\(0.9\\)\\s*AudioManager", Run("LeftArrow", "LeftArrow", "LeftArrow", "wait 0.2", "Return"));
        Assert.Equal(SE_HIT.RANDOM, BundlePackage.closet.hitType);
    }

    [Fact]
    public void SkinRowEquipsWithVoiceAndRefuses()
    {
        Assert.Contains("GearBackRED", Run("Closet OnOpenCloset", "wait 0.3", "DownArrow", "RightArrow"));
        Assert.Contains("voice/RED", Run("Return"));
        Assert.Equal(SKIN_MEMBER.RED, BundlePackage.closet.skinID);
        // Return on the skin that is already equipped plays se/Block.
        Assert.Contains("se/Block", Run("Return"));
        Assert.Contains("se/Locked", Run("RightArrow", "Return"));
        Run("LeftArrow", "LeftArrow", "LeftArrow", "Return", "GearPreview OnUpdateGearBrightness");
    }

    [Fact]
    public void EquipWindowTakesThreeCardsAndModes()
    {
        Assert.Contains("최대 3장까지만 선택할 수 있습니다.", Run("EquipWindow OnOpenEquip", "wait 0.3", "Return", "RightArrow", "Return", "RightArrow", "Return", "RightArrow", "Return"));
        // Deselecting one of three cards leaves a slot reading "?", matching what
        // EquipCardObject.Question writes.
        Assert.Contains("Slot2 \"?\"", Run("LeftArrow", "Return", "EquipWindow OnSubmitMode 1"));
        Assert.Contains("ModeKEY5 [x]", Engine.Show());
        Assert.DoesNotContain("EquipWindow", Run("Space", "wait 0.4"));
        // Rebuilding from the same folder reloads the saved data, so two cards and KEY5 must have
        // been saved on close.
        Scene.Build(folder);
        Assert.Equal(2, BundlePackage.closet.jenihunCard.Count);
        Assert.True(BundlePackage.closet.IsApplyMode(MODE.KEY5));
    }

    [Fact]
    public void IconWindowEquipsAndRenames()
    {
        Assert.Contains("Title \"유저 아이콘\"\n  Count \"2/8\"", Run("IconWindow Open ICON", "wait 0.1"));
        Run("RightArrow", "Return");
        Assert.Equal(USER_ICON.MOON, BundlePackage.closet.iconID);
        Assert.Contains("se/Locked", Run("RightArrow", "Return"));
        Assert.Contains("UserInfo <icon/moon> \"Neo\"", Run("F2", "type Neo", "Return", "wait 0.2"));
        Assert.DoesNotContain("IconWindow", Run("Escape", "wait 0.4"));
    }

    [Fact]
    public void LoadingPanelShowsTheSong()
    {
        BundlePackage.closet.gameMode = GAMEMODE.PLUS;
        // The expected text follows Engine.Print, with two spaces per depth, TMP text quoted and
        // the slider value bare.
        Assert.Contains("Level \"12\"\n  Title \"Song\"\n  Artist \"Artist\"\n  Process \"42%\"\n  Slider 0.42\n  KEY6+",
            Run("song Song|Artist|12|KEY6", "LoadingPanel Setup", "LoadingPanel UpdateSlider 0.42", "LoadingPanel SetActive true"));
    }

    [Fact]
    public void CategoryTabSelectsAndLocks()
    {
        // A Toggle prints [x] when on, and Lock has no text, so only its name shows.
        Assert.Contains("Category0 \"Songs\" [x]\n  Lock", Run("Category0 Setup Songs", "Category0 OnSelectCategory", "Category0 SwitchLock true"));
    }

    [Fact]
    public void KeysWaitForDelayTutorialAndTopWindow()
    {
        // Presses sent before the opening wait must be ignored.
        Run("Closet OnOpenCloset", "RightArrow", "Return");
        // Presses during the tutorial, and LeftControl while the equip window is on top, must not
        // reach the closet, so it stays open.
        Assert.Contains("Closet", Run("Tutorial SetActive true", "wait 0.3", "RightArrow", "Return", "Tutorial SetActive false", "EquipWindow OnOpenEquip", "wait 0.3", "LeftControl", "wait 0.4"));
        Assert.Equal(SE_HIT.CLAP, BundlePackage.closet.hitType);
    }

    [Fact]
    public void HitRowScrollsAndShowsArrows()
    {
        // An enabled Image with no sprite prints <>, so the marked arrow is shown and the bare one
        // is hidden.
        Assert.Contains("Cursor\n    LeftArrow\n    RightArrow <>", Run("Closet OnOpenCloset", "wait 0.3"));
        Assert.Contains("LeftArrow <>\n    RightArrow\n", Run("RightArrow", "RightArrow", "RightArrow", "RightArrow", "RightArrow", "RightArrow"));
        Assert.Equal(-530f, Engine.Find("Icons").transform.localPosition.x);
    }
}

/*
 * Tests for the furniture store, the furniture placement script and the dress colour screen call
 * the scripts' methods by name through Game.Call and read their fields through Game.Get. Store
 * rebuilds a store in its locked state, and Bought reads an item's state from three parallel
 * arrays. With these, a purchase test can reopen the store and check that only the bought index
 * was restored from PlayerPrefs. Coins flow through the MyCoins pref and the Coins_Text label of
 * the handler returned by GameplayTests.Level.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests
{
    // The store as the scene has it: each item locked, with its buy button and price tag showing.
    static Buy_Furniture_Script Store()
    {
        var store = Game.Build<Buy_Furniture_Script>();
        // Every public array field is reset: buttons are disabled and all other elements are
        // treated as GameObjects and shown, while fields that are not arrays yield an empty list
        // and are skipped.
        foreach (var field in typeof(Buy_Furniture_Script).GetFields())
            foreach (var item in Game.Get(store, field.Name) as Array ?? new object[0])
                if (item is Button button) button.interactable = false;
                else ((GameObject)item).SetActive(true);
        return store;
    }

    /// <summary>
    /// An item counts as bought when its button in the capitalised array is enabled and its buy_
    /// and PriceTag_ objects are hidden; for kind bed that reads Bed, buy_bed and PriceTag_bed.
    /// </summary>
    static bool Bought(Buy_Furniture_Script store, string kind, int index) =>
        ((Button[])Game.Get(store, char.ToUpper(kind[0]) + kind.Substring(1)))[index].interactable
        && !((GameObject[])Game.Get(store, "buy_" + kind))[index].activeSelf
        && !((GameObject[])Game.Get(store, "PriceTag_" + kind))[index].activeSelf;

    [Theory]
    [InlineData("Buy_Bed", "bed4", "bed", 2, 3500, "BuyBed4")]
    [InlineData("Buy_SofaSet", "SofaSet_3", "SofaSet", 1, 2500, "BuySofa3")]
    [InlineData("Buy_CoffeeTable", "CoffeeTable_2", "CoffeeTable", 0, 1500, "BuyCoffee2")]
    [InlineData("Buy_Cupboard", "Cupboard_3", "Cupboard", 1, 2500, "BuyCupboard3")]
    [InlineData("Buy_StudyTable", "StudyTable", "StudyTable", 0, 1500, "BuyStudyTable")]
    public void Buying_takes_the_price_when_the_coins_are_enough_and_is_remembered(string method, string item, string kind, int index, int price, string key)
    {
        // Level 2 is loaded so that the gameplay handler's Coins_Text exists for the label check.
        var gsh = GameplayTests.Level(2);
        // One coin short, the purchase shows NotEnoughCoins and changes neither the coins nor the
        // item.
        PlayerPrefs.SetInt("MyCoins", price - 1);
        var store = Store();
        Game.Run("wait 0");
        Assert.False(store.Rewarded_AD.interactable);
        Game.Call(store, method, item);
        Assert.True(store.NotEnoughCoins.activeSelf);
        Assert.Equal(price - 1, PlayerPrefs.GetInt("MyCoins"));
        Assert.False(Bought(store, kind, index));

        // At price + 100, for example 3500 + 100 = 3600 for bed4, the purchase leaves exactly 100
        // coins, marks only this index and sets the item's key to 1.
        PlayerPrefs.SetInt("MyCoins", price + 100);
        Game.Call(store, method, item);
        Assert.Equal(100, PlayerPrefs.GetInt("MyCoins"));
        Assert.Equal("100", gsh.Coins_Text.text);
        Assert.True(Bought(store, kind, index));
        Assert.False(Bought(store, kind, index == 0 ? 1 : 0));
        Assert.Equal(1, PlayerPrefs.GetInt(key));

        // A fresh store restores the purchase after one frame from the saved key alone.
        var reopened = Store();
        Game.Run("wait 0");
        Assert.True(Bought(reopened, kind, index));
        Assert.False(Bought(reopened, kind, index == 0 ? 1 : 0));
    }

    [Theory]
    [InlineData("SetBed", "Bed", "Set_bed", 4, 3)]
    [InlineData("SetStudyTable", "StudyTable", "Set_StudyTable", 2, 2)]
    [InlineData("SetSofa", "Sofa", "Set_SofaSet", 3, 2)]
    [InlineData("SetCoffeeTable", "CoffeeTable", "Set_CoffeeTable", 3, 3)]
    [InlineData("SetCupboard", "Cupboard", "Set_Cupboard", 3, 2)]
    public void Chosen_furniture_shows_alone_and_the_next_awake_restores_it(string method, string item, string field, int count, int chosen)
    {
        Game.Reset();
        var set = Game.Build<Set_Furniture_Script>();
        // shown lists the 1-based positions of the active objects among the first count entries,
        // for example [3] when only the third bed is active.
        Func<Set_Furniture_Script, int[]> shown = s =>
            ((GameObject[])Game.Get(s, field)).Take(count).Select((g, i) => g.activeSelf ? i + 1 : 0).Where(i => i > 0).ToArray();
        // Choosing item 1 and then the chosen item proves that a second choice hides the first.
        Game.Call(set, method, item + 1);
        Game.Call(set, method, item + chosen);
        Assert.Equal(new[] { chosen }, shown(set));

        var next = Game.Build<Set_Furniture_Script>();
        // The next instance starts with every object shown and, after its first frame, must hide
        // all but the saved choice.
        foreach (var furniture in (GameObject[])Game.Get(next, field)) furniture.SetActive(true);
        Game.Run("wait 0");
        Assert.Equal(new[] { chosen }, shown(next));
    }

    [Theory]
    [InlineData("ChangeShirt", "Beige", 2, "Male", 8, "Shirt_Texture", "shirt")]
    [InlineData("ChangeTop", "Red", 1, "Female", 8, "Top_Texture", "top")]
    [InlineData("ChangeHairMale", "Black", 3, "Male", 4, "Hair_Male_Texture", "hair_dad")]
    [InlineData("ChangeHairFemale", "Reddish", 0, "Female", 4, "Hair_Female_Texture", "hair_mom")]
    public void Dress_colour_sets_the_material_and_the_models_part(string method, string color, int index, string model, int part, string textures, string material)
    {
        Game.Play();
        var dress = Game.Build<DressSelectionScreen>();
        foreach (var person in new[] { dress.Male, dress.Female })
            for (int i = 0; i < 9; i++) Scenes.Make("Part " + i, person).AddComponent<SkinnedMeshRenderer>();
        Game.Call(dress, method, color);

        var texture = ((Texture[])Game.Get(dress, textures))[index];
        Assert.Same(texture, ((Material)Game.Get(dress, material)).mainTexture);
        var parts = ((GameObject)Game.Get(dress, model)).transform;
        Assert.Same(texture, parts.GetChild(part).GetComponent<SkinnedMeshRenderer>().material.GetTexture("_MainTex"));
        Assert.Null(parts.GetChild(12 - part).GetComponent<SkinnedMeshRenderer>().material.mainTexture);
        // Every colour change also plays the button click on the sound manager.
        Assert.Equal("buttonClick", MenuTests.Sound(2).clip.name);
    }
}

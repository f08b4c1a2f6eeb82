/*
 * Checks the shop and skate scripts through the same Load and SendMessage path the example program
 * uses. Results are read from GameObject flags, GM's statics, PlayerPrefs.txt and console output.
 * xUnit builds a new instance for each test, so the constructor resets the saved file and the coin
 * total before every one. The tests expect saved item values of 0 for not owned, 1 for owned but
 * off, and 2 for worn.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The tests share GM's static state and PlayerPrefs.txt.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    public GameTests()
    {
        // With the file gone, every GetInt returns 0 until something is saved again.
        File.Delete("PlayerPrefs.txt");
        // GM's static initializer reads PlayerPrefs only once per run, so the total is set
        // directly here.
        GM.MonedasTotales = 100;
    }

    [Fact]
    public void ShopOpensWithSavedAccessories()
    {
        PlayerPrefs.SetInt("gafas1", 2);
        PlayerPrefs.SetInt("gorro1", 1);
        var shop = Program.Load(new ShopGM());
        Assert.True(shop.Gafas1GO.activeSelf);
        Assert.False(shop.Gorro1GO.activeSelf);
        Assert.True(shop.Gafas1BTN.activeSelf);
        Assert.True(shop.Gorro1BTN.activeSelf);
        Assert.False(shop.Gafas2BTN.activeSelf);
    }

    [Fact]
    public void BuyingWearsTheItemAndSavesCoins()
    {
        var shop = Program.Load(new ShopGM());
        shop.ComprarGafas1();
        Assert.True(shop.Gafas1GO.activeSelf);
        Assert.True(shop.Gafas1BTN.activeSelf);
        Assert.False(shop.TextoNomoney.activeSelf);
        // Buying from 100 coins is expected to leave 70, so Gafas1 costs 30.
        Assert.Equal(70, GM.MonedasTotales);
        Assert.Equal(70, PlayerPrefs.GetInt("MonedasTotales"));
        Assert.Equal(2, PlayerPrefs.GetInt("gafas1"));
    }

    [Fact]
    public void BuyingFailsOneCoinShortOrWhenOwned()
    {
        GM.MonedasTotales = 149;
        var shop = Program.Load(new ShopGM());
        shop.ComprarGorro3();
        Assert.True(shop.TextoNomoney.activeSelf);
        Assert.False(shop.Gorro3GO.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("gorro3"));

        shop.TextoNomoney.SetActive(false);
        shop.ComprarGafas1();
        // The second purchase of an owned item should charge nothing: 149 minus 30 stays at 119.
        shop.ComprarGafas1();
        Assert.True(shop.TextoNomoney.activeSelf);
        Assert.Equal(119, GM.MonedasTotales);
    }

    [Fact]
    public void WearingTogglesOwnedItemsOnly()
    {
        var shop = Program.Load(new ShopGM());
        shop.ComprarGafas1();
        shop.UsarGafas1();
        Assert.False(shop.Gafas1GO.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("gafas1"));
        shop.UsarGafas1();
        Assert.True(shop.Gafas1GO.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("gafas1"));

        shop.UsarGorro1();
        Assert.False(shop.Gorro1GO.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("gorro1"));
    }

    [Fact]
    public void LevelStartsPlaying()
    {
        GM.Jugando = false;
        Program.Load(new Skate());
        Assert.True(GM.Jugando);
    }

    [Fact]
    public void OnlyCoinsPlayTheSoundAndEffect()
    {
        var skate = Program.Load(new Skate());
        var output = new StringWriter();
        // Output is redirected after Load, so only collision output is captured.
        System.Console.SetOut(output);
        skate.SendMessage("OnTriggerEnter2D", new Collider2D { tag = "Wall" });
        Assert.False(skate.Efecto.activeSelf);
        Assert.Equal("", output.ToString());

        skate.SendMessage("OnTriggerEnter2D", new Collider2D { tag = "Coin" });
        Assert.True(skate.Efecto.activeSelf);
        Assert.Equal("sound Sonido1 at volume 0.7", output.ToString().Trim());
    }
}

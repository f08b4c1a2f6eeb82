using UnityEngine;

/// <summary>
/// The game manager: the player's coin total and whether a level is being played. The total is
/// read from PlayerPrefs, under the key with the field's name, when the game first uses it.
/// </summary>
public static class GM
{
    public static int MonedasTotales = PlayerPrefs.GetInt("MonedasTotales");
    public static bool Jugando;

    public static void SaveMonedas()
    {
        PlayerPrefs.SetInt("MonedasTotales", MonedasTotales);
    }
}

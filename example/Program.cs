// Plays the engine's part for one scene: builds its objects, sends Start, then passes on each
// button press (shop) or collision with an object of each tag (skate), and prints what follows.
using System.Linq;
using UnityEngine;

if (args[0] == "shop")
{
    var shop = Program.Load(new ShopGM());
    Show("Start");
    foreach (var button in args.Skip(1))
    {
        shop.SendMessage(button);
        Show(button);
    }

    void Show(string step) => System.Console.WriteLine($"{step}: coins {GM.MonedasTotales}, on: " + string.Join(" ",
        typeof(ShopGM).GetFields().Select(field => (GameObject)field.GetValue(shop)).Where(go => go.activeSelf).Select(go => go.name)));
}
else if (args[0] == "skate")
{
    var skate = Program.Load(new Skate());
    System.Console.WriteLine($"Jugando {GM.Jugando}");
    foreach (var tag in args.Skip(1))
    {
        skate.SendMessage("OnTriggerEnter2D", new Collider2D { tag = tag });
        System.Console.WriteLine($"{tag}: Efecto " + (skate.Efecto.activeSelf ? "on" : "off"));
    }
}

public partial class Program
{
    /// <summary>
    /// Builds a script's scene as it starts: each public field gets a new object named after it,
    /// GameObjects switched off. Then the script is sent Start.
    /// </summary>
    public static T Load<T>(T script) where T : MonoBehaviour
    {
        foreach (var field in typeof(T).GetFields())
        {
            var made = (UnityEngine.Object)System.Activator.CreateInstance(field.FieldType);
            made.name = field.Name;
            (made as GameObject)?.SetActive(false);
            field.SetValue(script, made);
        }
        script.SendMessage("Start");
        return script;
    }
}

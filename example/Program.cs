/*
 * Builds an in-memory vehicle selection screen with a Veh_sel script and its buttons, a boostbtn
 * popup and a camchange2 trigger. It then drives them from the console. Start is sent once, then
 * each input line becomes a message to the three scripts' objects, followed by an Update frame. A
 * summary of coins, price, loaded level and active objects is printed after each step. Every
 * object made through Make goes into one shared list, and Show reads that list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: builds the vehicle selection scene, sends Start, then each typed line as a
/// button press, with one Update after it.
/// </summary>
public class Scene
{
    public Veh_sel vehSel;
    public boostbtn boost;
    public camchange2 camTrigger;
    /// <summary>
    /// Holds every object made by Make, in creation order, so Show lists active names in this
    /// order. The visitor objects that Send creates are never added here.
    /// </summary>
    public List<GameObject> objects = new List<GameObject>();

    GameObject Make(string name, bool active)
    {
        GameObject obj = new GameObject(name);
        obj.SetActive(active);
        objects.Add(obj);
        return obj;
    }

    public static Scene Build()
    {
        Scene scene = new Scene();
        // The screen object carries both Veh_sel and its AudioSource. Only the Veh_sel script
        // answers messages, because SendMessage passes over components that are not
        // MonoBehaviours.
        GameObject screen = scene.Make("Veh_sel", true);
        scene.vehSel = screen.AddComponent<Veh_sel>();
        scene.vehSel.btnz = screen.AddComponent<AudioSource>();
        scene.vehSel.Vehs = new GameObject[16];
        // Index i is named after vehicle i + 1, so Vehs[0] is "Veh1" and Vehs[15] is "Veh16". All
        // of them start hidden.
        for (int i = 0; i < 16; i++)
        {
            scene.vehSel.Vehs[i] = scene.Make("Veh" + (i + 1), false);
        }
        scene.vehSel.coinsbg = scene.Make("coinsbg", false);
        scene.vehSel.unlockvehBG = scene.Make("unlockvehBG", false);
        scene.vehSel.shareBg = scene.Make("shareBg", false);
        scene.vehSel.StorePage = scene.Make("StorePage", false);
        scene.vehSel.Loading_page = scene.Make("Loading_page", false);
        scene.vehSel.BuyBtn = scene.Make("Buy", false);
        scene.vehSel.Playbtn = scene.Make("Play", false);
        scene.vehSel.Nextz = scene.Make("Next", false);
        scene.vehSel.Prevz = scene.Make("Prev", false);
        // The price and coins texts start as null, and Show prints null as nothing, e.g. "price:
        // |".
        scene.vehSel.price = scene.Make("price", true).AddComponent<Text>();
        scene.vehSel.Coins = scene.Make("coins", true).AddComponent<Text>();
        scene.boost = scene.Make("boostpopup", true).AddComponent<boostbtn>();
        scene.camTrigger = scene.Make("camtrigger", true).AddComponent<camchange2>();
        scene.camTrigger.Camz = scene.Make("Camz", false);
        return scene;
    }

    /// <summary>
    /// Sends one line to the three scripts, then Update. "OnTriggerEnter TAG" sends an object tagged TAG
    /// into the camera trigger.
    /// </summary>
    public void Send(string line)
    {
        // Runs of spaces are dropped, so "  OnTriggerEnter   allVeh " gives two words. A blank
        // line gives none and returns with no Update.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        Collider other = null;
        // Only a second word makes a collider, tagged with that word. Any further words are
        // ignored.
        if (words.Length > 1)
        {
            other = new GameObject("visitor") { tag = words[1] }.AddComponent<Collider>();
        }
        // Each of the three objects gets the message. The collider, or null, is passed only to a
        // method that takes a parameter.
        foreach (Component script in new Component[] { vehSel, boost, camTrigger })
        {
            script.gameObject.SendMessage(words[0], other);
        }
        // Update runs after every line, Start included, so Show reports the state after one frame.
        foreach (Component script in new Component[] { vehSel, boost, camTrigger })
        {
            script.gameObject.SendMessage("Update");
        }
    }

    public string Show()
    {
        List<string> active = new List<string>();
        foreach (GameObject obj in objects)
        {
            if (obj.activeSelf)
            {
                active.Add(obj.name);
            }
        }
        // The level name stays null until some LoadLevel call, and it prints as empty.
        return "coins: " + vehSel.Coins.text + " | price: " + vehSel.price.text + " | scene: " + Application.loadedLevelName + " | active: " + string.Join(" ", active);
    }
}

class Program
{
    static void Main()
    {
        Scene scene = Scene.Build();
        scene.Send("Start");
        Console.WriteLine(scene.Show());
        string line;
        // ReadLine returns null at end of input, which ends the loop.
        while ((line = Console.ReadLine()) != null)
        {
            scene.Send(line);
            Console.WriteLine(scene.Show());
        }
    }
}

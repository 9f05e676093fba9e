// The start: plays the Unity engine's part; a scene loads at the end of a frame.
using System;
using System.Linq;
using System.Reflection;
using DialogueEditor;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Private members count too, so Set and Send reach private serialized fields and private
    /// message methods.
    /// </summary>
    private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static void Main()
    {
        // The tag and the back-linked transform let the collider's CompareTag and transform
        // resolve to this player.
        var player = new GameObject { tag = "Player" };
        player.transform = new Transform { gameObject = player };
        var playerCollider = new Collider2D { gameObject = player };
        var endTrigger = new EndSceneScript();
        var npcDialogue = new NPCDialogue { Conversation = new NPCConversation { gameObject = new GameObject { name = "NPC" } } };
        var gameManager = new GameManager { PlayerTransform = player.transform };
        // Only pause starts visible; Set stores each button in the GameManager field named after
        // it plus Button (musicToggle into musicToggleButton), and a missing field makes GetField
        // return null, so SetValue throws.
        var buttons = new[] { "pause", "resume", "quit", "musicToggle", "mainMenu", "load" }
            .Select(name => new GameObject { name = name, activeSelf = name == "pause" }).ToArray();
        foreach (var button in buttons)
        {
            Set(gameManager, button.name + "Button", button);
        }
        Set(gameManager, "source", new AudioSource());
        Set(gameManager, "ClickSound", new AudioClip("click"));
        // ConversationManager wakes first so its static Instance exists before any NPC trigger.
        Send(new ConversationManager(), "Awake");
        Send(gameManager, "Awake");
        var loaded = false;
        SceneManager.sceneLoaded = scene => loaded = true;

        string line;
        // Each input line is one frame; end of input ends play and sends OnApplicationQuit.
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ');
            if (words[0] == "move")
            {
                player.transform.position = new Vector3(float.Parse(words[1]), float.Parse(words[2]));
            }
            else if (words.Length > 1)
            {
                // NPC picks the dialogue and any other target the end trigger; any first word but
                // enter means exit, so "exit End" calls OnTriggerExit2D on the end trigger.
                Send(words[1] == "NPC" ? npcDialogue : endTrigger, words[0] == "enter" ? "OnTriggerEnter2D" : "OnTriggerExit2D", playerCollider);
            }
            else
            {
                // A single word names a GameManager method such as PauseButton; Send skips a name
                // with no such method.
                Send(gameManager, line);
            }
            // A load in this frame finishes after the command: position back to (0, 0),
            // GameManager awake again.
            if (loaded)
            {
                loaded = false;
                player.transform.position = default;
                Send(gameManager, "Awake");
            }
            var position = player.transform.position;
            var shown = string.Join(" ", buttons.Where(button => button.activeSelf).Select(button => button.name));
            Console.WriteLine($"{SceneManager.GetActiveScene().name} ({position.x}, {position.y}) timeScale {Time.timeScale} volume {AudioListener.volume} buttons {shown}");
        }
        Send(gameManager, "OnApplicationQuit");
    }

    private static void Set(object target, string field, object value) => target.GetType().GetField(field, Members).SetValue(target, value);

    public static void Send(object target, string message, params object[] arguments) => target.GetType().GetMethod(message, Members)?.Invoke(target, arguments);
}

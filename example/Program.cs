using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: loads "Intro", then reads lines of held keys and frame counts ("K 1", "DK 50",
/// "- 250") and steps that many frames, printing a status line each game second.
/// </summary>
public static class Program {

    static string scene;
    static int frames;

    public static void Main() {

        Scenes.Register(name => Console.WriteLine("== " + (scene = name)));
        SceneManager.LoadScene("Intro");

        string line;
        while ((line = Console.ReadLine()) != null) {

            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length != 2 || !int.TryParse(words[1], out int count)
                || (words[0] != "-" && !words[0].ToUpper().All(c => "WASDKL".Contains(c)))) {
                Console.WriteLine("? keys held (letters of WASDKL, or - for none) and a count of frames, e.g. DK 50");
                continue;
            }

            KeyCode[] keys = words[0] == "-" ? new KeyCode[0] : words[0].ToUpper().Select(c => Enum.Parse<KeyCode>(c.ToString())).ToArray();
            for (int i = 0; i < count; i++) {
                Engine.Step(keys);
                if (++frames % 50 == 0) Status();
            }
        }
    }

    static void Status() {

        var live = Engine.Objects;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        SpriteRenderer overlay = live.Select(o => o.GetComponent<SpriteRenderer>()).FirstOrDefault(s => s != null);
        Console.WriteLine(string.Join(" | ",
            $"{Time.time,6:0.00}s {scene}",
            player == null ? "player gone" : $"player ({player.transform.position.x:0.0}, {player.transform.position.y:0.0})",
            $"enemies {live.Count(o => o.CompareTag("Enemy"))}",
            $"bullets {live.Count(o => o.GetComponent<Ballistics>() != null)}",
            $"alpha {(overlay == null ? 0 : overlay.color.a):0.00}",
            string.Join("  ", live.Select(o => o.GetComponent<Text>()).Where(t => t != null && t.text != null).Select(t => t.text))));
    }
}

// The example host: starts the game's part (Game), runs frames about 20 times a second and takes
// the player's actions from standard input, one a line: recipes, craft NAME, quit.
using System.Collections.Concurrent;
using UnityEngine;

Game game = new();
ConcurrentQueue<string?> lines = new();
new Thread(() =>
{
    string? line;
    do lines.Enqueue(line = Console.ReadLine());
    while (line != null);
}) { IsBackground = true }.Start();

Console.Write("Actions: recipes, craft NAME, quit.\n> ");
while (true)
{
    MonoBehaviour.RunFrame();
    Thread.Sleep(50);
    if (!lines.TryDequeue(out string? line)) continue;
    if (line == null || line.Trim() == "quit") break;
    Console.Write(game.Act(line.Trim()) + "> ");
}
UnityEngine.Object.Destroy(game.Plugin);

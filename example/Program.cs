// The start: plays the engine's part. It builds the scene in code and runs one frame for each line
// of standard input, then prints where everything is.
using UnityEngine;

public static class Program
{
    public static GameObject furry, camera;
    public static Animator animator;
    static int frame;

    public static void Main()
    {
        Build();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine(Frame(line));
        }
    }

    public static void Build()
    {
        // The bullet template is never put in GameObject.scene, so it never runs on its own. Only
        // the copies that Instantiate adds to the scene move and get printed.
        GameObject bulletPrefab = new();
        bulletPrefab.AddComponent<Bullet>();
        furry = new();
        furry.transform.position = new(0, 1, 0);
        animator = furry.AddComponent<Animator>();
        PlayerMovement player = furry.AddComponent<PlayerMovement>();
        player.speed = 6;
        player.RotateSpeed = 90;
        player.controller = furry.AddComponent<CharacterController>();
        player.animator = animator;
        furry.AddComponent<FurryAnimationEvents>().bulletPrefab = bulletPrefab;
        camera = new();
        camera.transform.position = new(0, 5, -10);
        camera.AddComponent<cameraMovement>().Furry = furry;
        // A new list and a zeroed count give a fresh scene, so each call to Build, as each test
        // makes, drops old bullets and restarts numbering.
        GameObject.scene = new() { furry, camera };
        frame = 0;
    }

    public static string Frame(string line)
    {
        // The words must be in place before the frame runs, because every GetAxis, GetKeyDown and
        // GetButtonDown call during it reads them.
        Input.words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        GameObject.Frame();
        // The shooting clip's animation event.
        if (animator.parameters.GetValueOrDefault("Firing") is true)
        {
            furry.SendMessage("FireBullet");
        }
        string text = $"{++frame} Furry {furry.transform.position} facing {furry.transform.forward} camera {camera.transform.position}"
            + string.Concat(animator.parameters.Select(p => $" {p.Key}={p.Value:0.##}"))
            + string.Concat(GameObject.scene.Where(o => o.GetComponent<Bullet>() != null).Select(o => $" bullet {o.transform.position}"));
        // Firing is removed after the text is built, so it acts like a trigger: it shows, and
        // fires one bullet, only in the frame that set it.
        animator.parameters.Remove("Firing");
        return text;
    }
}

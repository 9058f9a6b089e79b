/*
 * Drives the scene through Program.Frame with typed input lines and checks the returned text for
 * positions, animator parameters and bullets. xUnit makes a new instance for each test, so the
 * constructor rebuilds the scene each time.
 */
using Xunit;

// The scene is shared, so the jobs run one after another in this one class.
public class JobTests
{
    public JobTests() => Program.Build();

    [Fact]
    public void WalkAndTurn()
    {
        string line = Program.Frame("Vertical=1");
        Assert.Contains("Furry (0.00, 1.00, 0.12) facing (0.00, 0.00, 1.00)", line);
        Assert.Contains("isWalking=True Speed=6", line);
        // The 0.03 is sin 1.8°, which Rotate gives for a turn of RotateSpeed 90 times the 0.02
        // step.
        Assert.Contains("Furry (0.00, 1.00, 0.12) facing (0.03, 0.00, 1.00)", Program.Frame("Horizontal=1"));
    }

    [Fact]
    public void JumpAndFall()
    {
        Assert.Contains("isJumping=True", Program.Frame("Space"));
        Assert.Contains("Furry (0.00, 1.36, 0.00)", Program.Frame(""));
        string air = Program.Frame("Space");
        Assert.Contains("Furry (0.00, 1.71, 0.00)", air);
        Assert.Contains("isFalling=True isJumping=False", air);
        for (int i = 0; i < 200; i++)
        {
            Program.Frame("");
        }
        Assert.Contains("Furry (0.00, 1.00, 0.00)", Program.Frame(""));
        Assert.Equal(false, Program.animator.parameters["isFalling"]);
        // Off a ledge after standing: a normal fall.
        Program.furry.transform.position.y = 3;
        Assert.Contains("Furry (0.00, 2.99, 0.00)", Program.Frame(""));
    }

    [Fact]
    public void Shoot()
    {
        StringWriter log = new();
        Console.SetOut(log);
        Assert.EndsWith("Firing=True bullet (3.00, 1.00, 3.00)", Program.Frame("Fire1"));
        // Frame returns its text instead of printing it, so the captured output holds only what
        // Debug.Log wrote during the shot.
        Assert.Equal("Shoot", log.ToString().Trim());
        Assert.EndsWith("Speed=0 bullet (3.00, 1.00, 3.16)", Program.Frame(""));
        for (int i = 0; i < 98; i++)
        {
            Program.Frame("");
        }
        // The shot frame and 100 more still show the bullet. Neither of the next two frames may
        // show it.
        Assert.Contains("bullet", Program.Frame(""));
        Assert.DoesNotContain("bullet", Program.Frame("") + Program.Frame(""));
    }

    [Fact]
    public void CameraFollows()
    {
        Assert.Contains("camera (0.00, 5.00, -10.00)", Program.Frame(""));
        Assert.Contains("camera (0.00, 5.00, -9.88)", Program.Frame("Vertical=1"));
    }
}

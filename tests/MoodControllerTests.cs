using Xunit;

// The engine's stand-ins keep their state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MoodControllerTests {
    private readonly UnityEngine.Material blocker = new UnityEngine.Material();
    
    private readonly UnityEngine.Transform left;
    
    private readonly UnityEngine.Transform right;
    
    private readonly MoodController mood;
    
    public MoodControllerTests() {
        UnityEngine.Transform root = new UnityEngine.Transform("skull", null);
        // Same nesting as the example host builds: pivot, yorick, Skull, Base Bone.
        UnityEngine.Transform bone = new UnityEngine.Transform("Base Bone", new UnityEngine.Transform("Skull", new UnityEngine.Transform("yorick", new UnityEngine.Transform("pivot", root))));
        left = new UnityEngine.Transform("Left Eyebrow", bone);
        right = new UnityEngine.Transform("Right Eyebrow", bone);
        // Nonzero x and z let the last check in BrowsEaseTowardTheMoodMirrored see that only y
        // moves.
        left.localPosition = new UnityEngine.Vector3(3, 0, 7);
        mood = new MoodController { transform = root, cameraBlockerMaterial = blocker };
        mood.Awake();
    }
    
    private void Frame(float deltaTime, params string[] keys) {
        UnityEngine.Input.keysDown = keys;
        UnityEngine.Time.deltaTime = deltaTime;
        mood.Update();
    }
    
    // The right brow's angle z, scale y and position y.
    private void AssertPose(float angle, float height, float y) {
        Assert.Equal(new[] { angle, height, y }, new[] { right.localEulerAngles.z, right.localScale.y, right.localPosition.y });
    }
    
    [Fact]
    public void KeysPickTheMood() {
        // A half-second frame closes the whole gap.
        Frame(0.5f, "s");
        AssertPose(-20, 1.2f, 29);
        Frame(0.5f, "f");
        AssertPose(20, 0.5f, 29);
        Frame(0.5f, "backspace");
        AssertPose(0, 0.2f, 25);
        Frame(0.5f, "d");
        AssertPose(0, 1, 30);
        Frame(0.5f, "delete");
        AssertPose(0, 0.2f, 25);
        // A key with no mood leaves the previous pose as it was.
        Frame(0.5f, "x");
        AssertPose(0, 0.2f, 25);
        // With both keys down in one frame, the pose matches f alone.
        Frame(0.5f, "f", "s");
        AssertPose(20, 0.5f, 29);
    }
    
    [Fact]
    public void BrowsEaseTowardTheMoodMirrored() {
        Frame(1f / 60);
        Assert.Equal(0, right.localEulerAngles.z);
        Assert.Equal(1, right.localScale.y, 5);
        Assert.Equal(30, right.localPosition.y, 5);
        Frame(1f / 60, "s");
        // One 1/60 s frame moves only a small part of the way toward -20.
        Assert.InRange(right.localEulerAngles.z, -1, -0.5f);
        for (int i = 0; i < 600; i++) {
            Frame(1f / 60);
        }
        // The left brow's angle is the right's with its sign flipped.
        Assert.Equal(20, left.localEulerAngles.z, 3);
        Assert.Equal(-20, right.localEulerAngles.z, 3);
        Assert.Equal(1.2f, left.localScale.y, 3);
        Assert.Equal(29, left.localPosition.y, 3);
        Assert.Equal(new[] { 3f, 7f }, new[] { left.localPosition.x, left.localPosition.z });
    }
    
    [Fact]
    public void BlockerFadesToBlackAsleepAndBackToClear() {
        // Alpha rises 1 per second: 0.25 s gives 0.25, and two more half-second frames would give
        // 1.25 but stop at 1.
        Frame(0.25f, "backspace");
        Assert.Equal(0.25f, blocker.color.a);
        Frame(0.5f);
        Frame(0.5f);
        Assert.Equal(1, blocker.color.a);
        // Falling at the same rate, 0.5 s gives 0.5, then 1 s stops at 0, not -0.5.
        Frame(0.5f, "s");
        Assert.Equal(0.5f, blocker.color.a);
        Frame(1);
        Assert.Equal(0, blocker.color.a);
    }
    
    [Fact]
    public void LongFrameLandsOnTheTargetWithoutOvershoot() {
        Frame(0.6f, "f");
        AssertPose(20, 0.5f, 29);
    }
}

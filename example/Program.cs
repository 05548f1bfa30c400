// Does the engine's part: builds the skull's transforms, attaches MoodController with a clear
// camera blocker, calls Awake, then Update once a frame. Each input line is a frame of 1/60 s
// whose words are the keys that go down in it; each frame prints the blocker's alpha, then the
// left and the right brow's angle z, scale y and position y.
UnityEngine.Transform root = new UnityEngine.Transform("skull", null);
UnityEngine.Transform bone = new UnityEngine.Transform("Base Bone", new UnityEngine.Transform("Skull", new UnityEngine.Transform("yorick", new UnityEngine.Transform("pivot", root))));
UnityEngine.Transform left = new UnityEngine.Transform("Left Eyebrow", bone);
UnityEngine.Transform right = new UnityEngine.Transform("Right Eyebrow", bone);
UnityEngine.Material blocker = new UnityEngine.Material();
MoodController mood = new MoodController { transform = root, cameraBlockerMaterial = blocker };
mood.Awake();
string line;
while ((line = System.Console.ReadLine()) != null) {
    UnityEngine.Input.keysDown = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
    UnityEngine.Time.deltaTime = 1f / 60;
    mood.Update();
    System.Console.WriteLine($"{blocker.color.a:F2} {left.localEulerAngles.z:F2} {left.localScale.y:F2} {left.localPosition.y:F2} {right.localEulerAngles.z:F2} {right.localScale.y:F2} {right.localPosition.y:F2}");
}

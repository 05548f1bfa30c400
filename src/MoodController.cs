/// <summary>
/// Animates a character's eyebrows and a full-screen fade from keyboard input each frame. Keys pick
/// one of four target moods, and every frame the brow rotation, height and vertical position move
/// partway toward that mood's pose. The values are then written to two eyebrow transforms found by
/// path in Awake, so Awake must run before Update. Choosing the asleep mood raises the alpha of
/// cameraBlockerMaterial, and any other mood lowers it.
/// </summary>
[System.Serializable]
public class MoodController : UnityEngine.MonoBehaviour {
    
    public UnityEngine.Material cameraBlockerMaterial;
    
    /// <summary>
    /// Never assigned, so it keeps the default 0 and matches case 0 in the switch; the other
    /// constants are 1 to 3.
    /// </summary>
    private int MOOD_ASLEEP;
    
    private int MOOD_SAD;
    
    private int MOOD_DOCILE;
    
    private int MOOD_FURIOUS;
    
    private int targetMood;
    
    /// <summary>
    /// The eyebrows are held as plain objects, so their transform properties are read and written
    /// by name at runtime.
    /// </summary>
    private object leftBrow;
    
    private object rightBrow;
    
    private float browRotation;
    
    private float browHeight;
    
    private float browPos;
    
    /// <summary>
    /// The brows start at the docile pose, with height 1, position 1 and rotation 0, so nothing
    /// jumps on the first frame.
    /// </summary>
    public MoodController() {
        MOOD_SAD = 1;
        MOOD_DOCILE = 2;
        MOOD_FURIOUS = 3;
        targetMood = MOOD_DOCILE;
        browHeight = 1f;
        browPos = 1f;
    }
    
    public virtual void Awake() {
        leftBrow = this.transform.Find("pivot/yorick/Skull/Base Bone/Left Eyebrow");
        rightBrow = this.transform.Find("pivot/yorick/Skull/Base Bone/Right Eyebrow");
    }
    
    public virtual void Update() {
        // The checks run in order, so if several keys go down in one frame the last one wins; for
        // example, s and f together give furious.
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Backspace) || UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Delete)) {
            targetMood = MOOD_ASLEEP;
        }
        if (UnityEngine.Input.GetKeyDown("s")) {
            targetMood = MOOD_SAD;
        }
        if (UnityEngine.Input.GetKeyDown("d")) {
            targetMood = MOOD_DOCILE;
        }
        if (UnityEngine.Input.GetKeyDown("f")) {
            targetMood = MOOD_FURIOUS;
        }
        // Each frame keeps w of the old value and blends in t of the target. At deltaTime 0.1, t
        // is 0.2, so a height of 1 heading to 0.2 becomes 0.84.
        float t = UnityEngine.Mathf.Clamp((UnityEngine.Time.deltaTime * 2), 0, 1);
        float w = (1f - t);
        if (targetMood == MOOD_ASLEEP) {
            // Alpha rises by deltaTime, so the screen goes from clear to fully blocked in about
            // one second.
            float a = UnityEngine.Mathf.Min((cameraBlockerMaterial.color.a + UnityEngine.Time.deltaTime), 1f);
            UnityEngine.Color c = cameraBlockerMaterial.color;
            c.a = a;
            cameraBlockerMaterial.color = c;
        }
        else {
            float a = UnityEngine.Mathf.Max((cameraBlockerMaterial.color.a - UnityEngine.Time.deltaTime), 0);
            UnityEngine.Color c = cameraBlockerMaterial.color;
            c.a = a;
            cameraBlockerMaterial.color = c;
        }
        switch (targetMood) {
            case 0:
                browRotation *= w;
                browHeight = ((browHeight * w) + (0.2f * t));
                browPos *= w;
                break;
            case 1:
                browRotation = ((browRotation * w) + (-20 * t));
                browHeight = ((browHeight * w) + (1.2f * t));
                browPos = ((browPos * w) + (0.8f * t));
                break;
            case 2:
                browRotation *= w;
                browHeight = ((browHeight * w) + (1f * t));
                browPos = ((browPos * w) + (1f * t));
                break;
            case 3:
                browRotation = ((browRotation * w) + (20 * t));
                browHeight = ((browHeight * w) + (0.5f * t));
                browPos = ((browPos * w) + (0.8f * t));
                break;
        }
        // The rotations are mirrored so that the two brows tilt symmetrically.
        Boo.Lang.Runtime.RuntimeServices.SetProperty(leftBrow, "localEulerAngles", new UnityEngine.Vector3(0, 0, -browRotation));
        Boo.Lang.Runtime.RuntimeServices.SetProperty(rightBrow, "localEulerAngles", new UnityEngine.Vector3(0, 0, browRotation));
        Boo.Lang.Runtime.RuntimeServices.SetProperty(leftBrow, "localScale", new UnityEngine.Vector3(1, browHeight, 1));
        Boo.Lang.Runtime.RuntimeServices.SetProperty(rightBrow, "localScale", new UnityEngine.Vector3(1, browHeight, 1));
        // The brows' x and z are read back and kept. Only y follows 25 + 5 * browPos, which is 30
        // for docile and 25 for asleep.
        Boo.Lang.Runtime.RuntimeServices.SetProperty(leftBrow, "localPosition", new UnityEngine.Vector3(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(leftBrow, "localPosition"), "x")), (25 + (5 * browPos)), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(leftBrow, "localPosition"), "z"))));
        Boo.Lang.Runtime.RuntimeServices.SetProperty(rightBrow, "localPosition", new UnityEngine.Vector3(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(rightBrow, "localPosition"), "x")), (25 + (5 * browPos)), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(rightBrow, "localPosition"), "z"))));
    }
    
    public virtual void Main() {
    }
}

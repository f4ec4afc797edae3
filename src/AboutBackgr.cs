/// <summary>
/// Creates a full-screen GUITexture when the scene starts, showing the about image in Turkish or
/// English according to setUpBckGr.language.
/// </summary>
[System.Serializable]
public class AboutBackgr : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        UnityEngine.GUITexture aboutTexture = (UnityEngine.GUITexture)new UnityEngine.GameObject(
            "About").AddComponent(typeof(UnityEngine.GUITexture));
        if (setUpBckGr.language == "Tur")
            aboutTexture.texture = (UnityEngine.Texture)UnityEngine.Resources.Load("About/hakkimizda");
        else
            aboutTexture.texture = (UnityEngine.Texture)UnityEngine.Resources.Load("About/about");
        // With zero scale the GUITexture's size comes only from pixelInset, so the image covers
        // exactly the screen's pixels.
        aboutTexture.transform.localScale = new UnityEngine.Vector3(0, 0, 0);
        UnityEngine.Rect inset = aboutTexture.pixelInset;
        inset.x = 0;
        inset.y = 0;
        inset.width = UnityEngine.Screen.width;
        inset.height = UnityEngine.Screen.height;
        aboutTexture.pixelInset = inset;
    }
}

/*
 * Fills a popup's three text meshes and its picture for a chosen mode, difficulty, game time and
 * image. Each text setter treats its argument as a key, looks it up in the current Localize
 * database, and then asks Localize to apply any per-language scale or position override and to
 * swap in the shared font. Awake blanks all three meshes so nothing shows until a setter runs. The
 * public setters skip silently when their target reference is unassigned.
 */
using UnityEngine;

public class ImagePopup : MonoBehaviour {
    
    public enum ImageType
    {
        Aquarium,
        Vases,
        Cascade,
        Tiers,
        Simple,
        Mason,
        Wine,
        Gumball,
        Ming
    };

	public TextMesh difficultyText;
	public TextMesh gameTimeMesh;
	public TextMesh gameModeMesh;
    public GameObject imageObject;

    public Texture imageAquarium;
    public Texture imageVases;
    public Texture imageSimple;
    public Texture imageTiers;
    public Texture imageCascade;
    public Texture imageWine;
    public Texture imageMason;
    public Texture imageGumball;
    public Texture imageMing;

    /// <summary>
    /// Writes the text only when obj carries a TextMesh; objects without one are left untouched.
    /// </summary>
    private void SetText(GameObject obj, string text)
    {
        TextMesh textMesh = obj.GetComponent(typeof(TextMesh)) as TextMesh;
        if (textMesh)
            textMesh.text = text;
    }

	void Awake () {
		if (difficultyText)
			difficultyText.text = string.Empty;
		if (gameTimeMesh)
			gameTimeMesh.text = string.Empty;
		if (gameModeMesh)
			gameModeMesh.text = string.Empty;
	}
	
	public void SetGameModeText(string text)
	{
		if (gameModeMesh)
		{
			gameModeMesh.text = Localize.Instance.GetLanguageDB().GetStringValue(text);
			// Overrides are read from the "GameMode-ImagePopup" section first, falling back to
			// "GameMode".
			Localize.Instance.LocalizeTransforms(gameModeMesh.gameObject, "GameMode", "ImagePopup");	
			Localize.Instance.LocalizeFonts(gameModeMesh.gameObject);
		}
	}
	
	public void SetDifficultyText(string text)
	{
		if (difficultyText)
		{
			// The label and the value are looked up separately, so key "Hard" shows as the
			// localized "Difficulty" text, then ": ", then the localized "Hard" text.
			difficultyText.text = Localize.Instance.GetLanguageDB().GetStringValue("Difficulty") + ": " + Localize.Instance.GetLanguageDB().GetStringValue(text);
			Localize.Instance.LocalizeTransforms(difficultyText.gameObject, "Difficulty", "ImagePopup");	
			Localize.Instance.LocalizeFonts(difficultyText.gameObject);
		}
	}
	
	public void SetGameTimeText(string text)
	{
		if (gameTimeMesh)
		{
			gameTimeMesh.text = Localize.Instance.GetLanguageDB().GetStringValue(text); 			
			// An empty lookup result falls back to the raw argument, so the mesh is not left
			// blank.
			if (gameTimeMesh.text.Length == 0)
				gameTimeMesh.text = text;

            Localize.Instance.LocalizeTransforms(gameTimeMesh.gameObject, "GameTime", "ImagePopup");
			Localize.Instance.LocalizeFonts(gameTimeMesh.gameObject);
		}
	}

    public void SetImgeTexture(ImageType img)
    {
        Texture tex = null;

        // Each enum value picks its own texture field; an unassigned field yields a null texture
        // that is still applied.
        switch (img)
        {
            case ImageType.Aquarium:
                tex = imageAquarium;
              break;

            case ImageType.Vases:
                tex = imageVases;
                break;

            case ImageType.Simple:
                tex = imageSimple;
                break;

            case ImageType.Tiers:
                tex = imageTiers;
                break;

            case ImageType.Cascade:
                tex = imageCascade;
                break;

            case ImageType.Wine:
                tex = imageWine;
                break;

            case ImageType.Mason:
                tex = imageMason;
                break;

            case ImageType.Gumball:
                tex = imageGumball;
                break;

            case ImageType.Ming:
                tex = imageMing;
                break;

            // Any value outside the enum leaves the current texture in place.
            default:
                return;
        }

        if (imageObject)
        {
            // renderer.material gives this renderer its own material instance, so other objects
            // sharing the material keep their texture.
            imageObject.renderer.material.mainTexture = tex;
        }
    }
}

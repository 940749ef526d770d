/*
 * Picks one of three numbered image and text pairs, downloads the image into the background of the
 * GUI_Texture_EntryCrossPromotion style on the same object, and only then starts the text
 * download. Button is reached through that component's SendMessage on click. It plays audio,
 * clears Controller.showingQuestion, opens the downloaded text if it is a web link, and destroys
 * the parent object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Entry_CrossPromotion_Button_Frame : MonoBehaviour
{
	public Texture crosspromotion_image;
	[System.NonSerialized]
	public static string urlimage;
	[System.NonSerialized]
	public static Texture texture;
	public string urltext;

	public WWW w;

	public virtual IEnumerator Start ()
	{
		// With int arguments the upper bound is excluded, so random is 1, 2 or 3 and exactly one
		// branch sets each URL.
		int random = Random.Range(1, 4);
		if (random == 1 )
			urlimage = "http://www.foosegames.com/CrossPromotion_Entry_Image_01.png";
		if (random == 2 )
			urlimage = "http://www.foosegames.com/CrossPromotion_Entry_Image_02.png";
		if (random == 3 )
			urlimage = "http://www.foosegames.com/CrossPromotion_Entry_Image_03.png";
		
		WWW www = new WWW (urlimage);
		// Yielding the WWW suspends Start until the image download ends.
		yield return www;
		crosspromotion_image = www.texture;
		GetComponent<GUI_Texture_EntryCrossPromotion>().style_1.normal.background = (Texture2D)crosspromotion_image;
		if (random == 1 )
			urltext = "http://www.foosegames.com/CrossPromotion_Text_01.txt";
		if (random == 2 )
			urltext = "http://www.foosegames.com/CrossPromotion_Text_02.txt";
		if (random == 3 )
			urltext = "http://www.foosegames.com/CrossPromotion_Text_03.txt";
		w = new WWW (urltext);
	}
	
	public virtual void Button ()
	{
		audio.Play ();
		Controller.showingQuestion = false;
		// The link's download starts after the image's, so w is unset while the image is pending.
		string link = w == null ? null : w.text;
		if (IsWebLink(link))
			Application.OpenURL(link.Trim());
		Destroy(transform.parent.gameObject);
	}

	/// <summary>
	/// Returns true only for trimmed text that parses as an absolute URI with an http or https
	/// scheme. Null, empty or relative text returns false.
	/// </summary>
	public static bool IsWebLink(string text)
	{
		if (string.IsNullOrEmpty(text))
			return false;
		System.Uri uri;
		if (!System.Uri.TryCreate(text.Trim(), System.UriKind.Absolute, out uri))
			return false;
		return uri.Scheme == System.Uri.UriSchemeHttp || uri.Scheme == System.Uri.UriSchemeHttps;
	}
}

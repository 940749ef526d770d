/*
 * Starts downloading one of three promotion text files, picked at random. On a press it opens the
 * link that text holds, then closes the dialog.
 */
using UnityEngine;

public class Entry_CrossPromotion_Button_Yes : MonoBehaviour
{
[System.NonSerialized]
public static string urlimage;
[System.NonSerialized]
public static Texture texture;
public string urltext;
public WWW w;

	void  Start (){
	
	// Int ranges exclude the upper bound, so RandomCP is 1, 2 or 3.
	int RandomCP = Random.Range(1, 4);
	
	if (RandomCP == 1){
	urltext = "http://www.promo.example/CrossPromotion_Text_01.txt";
	}
	if (RandomCP == 2){
	urltext = "http://www.promo.example/CrossPromotion_Text_02.txt";
	}
		if (RandomCP == 3){
	urltext = "http://www.promo.example/CrossPromotion_Text_03.txt";
	}
	
	w = new WWW (urltext);
	
	}
	
	public void  Button ( ){
		audio.Play();
	Controller.showingQuestion = false;
	// Only absolute http or https links are opened, as on the banner.
	if (Entry_CrossPromotion_Button_Frame.IsWebLink(w.text))
	Application.OpenURL(w.text);
	Destroy(transform.parent.gameObject);
	}	
}

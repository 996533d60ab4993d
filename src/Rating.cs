/*
 * Occasionally shows a rating prompt until the player rates, and handles its Rate and Later
 * buttons.
 */
using UnityEngine;

public class Rating : MonoBehaviour {
	
	public string androidBundle;
	public string iosAppID;
	public GameObject ratingPrompt;
	
	public void showRating()
	{
		if (PlayerPrefs.GetInt ("hasRated") < 1) {
			// CeilToInt of a draw from 0 to 10 gives 0 to 10. Only 9 or 10 (a draw above 8) shows
			// the prompt, about one call in five.
			int rand = Mathf.CeilToInt(Random.Range(0f, 10f));
			
			if (rand > 8) {
				if (ratingPrompt)
				{
					ratingPrompt.SetActive(true);
				}
			}
		}
	}
	
	public void Rate()
	{
		Application.OpenURL("market://details?id=" + androidBundle);
		Done ();
	}
	public void Later()
	{
		if (ratingPrompt)
		{
			ratingPrompt.SetActive(false);
		}
	}
	public void Done()
	{
		if (ratingPrompt)
		{
			ratingPrompt.SetActive(false);
		}		
		// Once hasRated is 1, showRating never shows the prompt again.
		PlayerPrefs.SetInt ("hasRated", 1);
	}
}

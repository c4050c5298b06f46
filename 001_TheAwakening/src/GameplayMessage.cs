/*
 * Shows short-lived on-screen messages in the screens UI layer: Show displays any text, and
 * ShowTurnNumber displays the translated turn label followed by the current turn number. Each
 * method loads its own prefab from Resources on first use and keeps it in a static field. It then
 * creates a fresh copy, parents it to the screens layer, sets the animator's IsActive flag, fills
 * the child named "Text" and plays a sound. If the prefab cannot be loaded, nothing is shown and
 * no sound plays.
 */
using UnityEngine;
using UnityEngine.UI;
using HoneyFramework;
        using TheAwakening;

public class GameplayMessage
{
	/// <summary>
	/// Cached prefab for Show. It stays null until the first successful load, so a failed load is
	/// tried again on the next call.
	/// </summary>
	static GameObject source;
	/// <summary>
	/// Cached prefab for ShowTurnNumber, loaded separately so the two message kinds can look
	/// different.
	/// </summary>
	static GameObject source2;

	public static void Show(string info)
	{
		if (source == null)
		{
			source = Resources.Load("UI/Message") as GameObject;
		}
		if (source != null)
		{
			GameObject layer = GUIManager.GetInstance().layers[GUIManager.UILayer.LayerScreens];

			GameObject messageInstance = GameObject.Instantiate(source) as GameObject;
			// SetParent with one argument keeps the world position, so scale and local position
			// are reset next to put the message at the layer origin at unit scale.
			messageInstance.transform.SetParent(layer.transform);
			messageInstance.transform.localScale = Vector3.one;
			messageInstance.transform.localPosition = Vector3.zero;

			messageInstance.GetComponent<Animator>().SetBool("IsActive", true);
			GameObjectUtils.FindByNameGetComponent<Text>(messageInstance, "Text").text = info;

            MHMixer.GetInstance().PlayEffect("turn");
        }
	}

	public static void ShowTurnNumber()
	{
		if (source2 == null)
		{
			source2 = Resources.Load("UI/MessageStartTurn") as GameObject;
		}
		if (source2 != null)
		{
			GameObject layer = GUIManager.GetInstance().layers[GUIManager.UILayer.LayerScreens];

			GameObject messageInstance = GameObject.Instantiate(source2) as GameObject;
			messageInstance.transform.SetParent(layer.transform);
			messageInstance.transform.localScale = Vector3.one;
			messageInstance.transform.localPosition = Vector3.zero;

			messageInstance.GetComponent<Animator>().SetBool("IsActive", true);
			GameObjectUtils.FindByNameGetComponent<Text>(messageInstance, "Text").text = "UI_TURN".Translate() + " " + Gameplay.GetInstance().turnNumber;

            // The sound depends on the current part of the day. Any value not listed here plays no
            // sound, though the message is still shown.
            switch (WeatherManager.GetInstance().partOfTheDay)
            {
                case WeatherManager.PartOfTheDay.Morning:
                    MHMixer.GetInstance().PlayEffect("turn_begins_morning");
                    break;
                case WeatherManager.PartOfTheDay.Noon:
                    MHMixer.GetInstance().PlayEffect("turn_begins_noon");
                    break;
                case WeatherManager.PartOfTheDay.Afternoon:
                    MHMixer.GetInstance().PlayEffect("turn_begins_afternoon");
                    break;
                case WeatherManager.PartOfTheDay.Evening:
                    MHMixer.GetInstance().PlayEffect("turn_begins_evening");
                    break;
                case WeatherManager.PartOfTheDay.Midnight:
                    MHMixer.GetInstance().PlayEffect("turn_begins_midnight");
                    break;
                case WeatherManager.PartOfTheDay.Dusk:
                    MHMixer.GetInstance().PlayEffect("turn_begins_dusk");
                    break;
            }
        }
	}
}

/*
 * Drives a day cycle from the gameplay turn number and fades the world light's color toward the
 * ambient color of the current part of the day. Awake stores the singleton and subscribes to two
 * gameplay events. The pre-new-turn event starts the WeatherTransform coroutine, which picks the
 * target color and lerps the world light toward it frame by frame, broadcasting each step as an
 * ambient-light-change event, then raises a weather-update-end event. Fog-of-war visibility is
 * refreshed before the fade when the new part is day, and after it when it is night.
 */
namespace TheAwakening {
    using UnityEngine;
    using System.Collections;
    using HoneyFramework;
    
    public class WeatherManager : MonoBehaviour {
        /// <summary>
        /// Set by the most recent Awake; GetInstance returns it, or null before any Awake has run.
        /// </summary>
        static WeatherManager instance;

        public Color targetWorldAmbient = Color.black;
        public Color currentWorldAmbient = Color.black;
        /// <summary>
        /// Seconds the ambient fade takes before its lerp factor reaches 1.
        /// </summary>
        float worldTransformLenght = 3.0f;
        
        /// <summary>
        /// Max is not a real part; it serves as the cycle length of six.
        /// </summary>
        public enum PartOfTheDay { Morning, Noon, Afternoon, Evening, Midnight, Dusk, Max};
        /// <summary>
        /// Indexed by PartOfTheDay, so its order must match the enum's order.
        /// </summary>
        public static Color[] worldAmbient = { 
                                                 new Color(0.9f, 0.9f, 0.9f,  1.0f),//Morning
                                                 new Color(1.0f, 1.0f, 1.0f,  1.0f),//Noon
                                                 new Color(0.8f, 0.7f, 0.7f,  1.0f), //Afternoon
                                                 new Color(0.5f, 0.5f, 0.5f,  1.0f), //Evening
                                                 new Color(0.25f,0.30f,0.5f,  1.0f),//Midnight
                                                 new Color(0.4f, 0.5f, 0.7f,  1.0f), //Dusk
                                             };

        void Awake() {
            instance = this;
            // Both registrations pass this as the owner, so OnDestroy can remove them with one
            // call.
            MHEventSystem.RegisterListener((System.Enum)MHEvent.Name.GAMEPLAY_WEATHER_VALUES, UpdateWeatherValues, (object)this);
            MHEventSystem.RegisterListener((System.Enum)MHEvent.Name.GAMEPLAY_PRE_NEW_TURN, UpdateWeatherVisuals, (object)this);
        }

        void OnDestroy() {
            MHEventSystem.UnRegisterListenersLinkedToObject(this);
        }

        public static WeatherManager GetInstance() {
            return instance;
        }

        public PartOfTheDay partOfTheDay {
            get {
                if(Gameplay.GetInstance() == null) {
                    return PartOfTheDay.Morning;
                }
                int turn = Gameplay.GetInstance().turnNumber;
                // Each part lasts three turns and the cycle repeats every 18 turns: turn 10 gives
                // 10 / 3 = 3, Evening; turn 18 gives 6 % 6 = 0, Morning.
                turn = (turn / 3) % (int) PartOfTheDay.Max;

                return (PartOfTheDay) turn;
            }
        }

        public PartOfTheDay nextPartOfTheDay
        {
            get
            {
                if (Gameplay.GetInstance() == null)
                {
                    return PartOfTheDay.Morning;
                }
                // Same mapping one turn ahead: at turn 8 this reports Evening (9 / 3 = 3), while
                // partOfTheDay is still Afternoon (8 / 3 = 2).
                int turn = Gameplay.GetInstance().turnNumber+1;
                turn = (turn / 3) % (int)PartOfTheDay.Max;

                return (PartOfTheDay)turn;
            }
        }

        public void UpdateWeatherValues(object pObject, System.EventArgs e) {

        }

        public void UpdateWeatherVisuals(object pObject, System.EventArgs e) {
            StartCoroutine("WeatherTransform");
        }

        public IEnumerator WeatherTransform() {
            float time = 0.0f;
            // The target is fixed from the part of the day at the start; a turn change during the
            // fade does not retarget it.
            targetWorldAmbient = worldAmbient[(int)partOfTheDay];

            float averageLight = (targetWorldAmbient.r + targetWorldAmbient.g + targetWorldAmbient.b) / 3.0f;
            // Alpha is a random point between 1 and the color's average brightness; for Midnight,
            // (0.25 + 0.30 + 0.5) / 3 = 0.35, so alpha falls between 0.35 and 1.
            targetWorldAmbient.a = Mathf.Clamp01(Mathf.Lerp(1.0f,averageLight, Random.Range(0.0f,1.0f)));

            // When the new part is day, visibility is refreshed before the light brightens.
            if (IsNight() == false) {
                FogOfWar.UpdateCurentPlayerVisibility();
            }

            // Black is the starting value and marks the light as not yet read, so the first fade
            // starts from the world light's actual color; no table entry is black.
            if(currentWorldAmbient == Color.black) {
                currentWorldAmbient = World.GetInstance().worldLight.color;
            }
            while(currentWorldAmbient != targetWorldAmbient) {
                time += Time.deltaTime;
                if(time > worldTransformLenght) {
                    time = worldTransformLenght;
                }
                // Lerping from the already-moved color by time / length makes the early steps
                // large; once time is clamped to the length the factor is 1, the color lands on
                // the target, and the loop ends.
                currentWorldAmbient = Color.Lerp(currentWorldAmbient, targetWorldAmbient, time / worldTransformLenght);
                HoneyEvent<Color> e = new HoneyEvent<Color>(currentWorldAmbient);
                // Listeners receive each intermediate color before the world light itself is set
                // to it.
                MHEventSystem.TriggerEvent((System.Enum)MHEvent.Name.GAMEPLAY_AMBIENT_LIGHT_CHANGE, this, (System.EventArgs)e);

                World.GetInstance().worldLight.color = currentWorldAmbient;


                // One step per frame, so time accumulates real frame durations.
                yield return null;
            }

            // When the new part is night, visibility is refreshed only after the light has dimmed.
            if (IsNight() == true)
            {
                FogOfWar.UpdateCurentPlayerVisibility();
            }

            // Sent with null args once the fade has finished.
            MHEventSystem.TriggerEvent((System.Enum)MHEvent.Name.GAMEPLAY_WEATHER_UPDATE_END, this, (System.EventArgs)null);
        }

        public bool IsNight() {
            // Night covers Evening, Midnight and Dusk, which are turns 9 to 17 of each 18-turn
            // cycle.
            return partOfTheDay == PartOfTheDay.Evening || partOfTheDay == PartOfTheDay.Midnight || partOfTheDay == PartOfTheDay.Dusk;
        }

        public bool NextIsNight()
        {
            return nextPartOfTheDay == PartOfTheDay.Evening || nextPartOfTheDay == PartOfTheDay.Midnight || nextPartOfTheDay == PartOfTheDay.Dusk;
        }

        public bool IsMidnight()
        {
            return partOfTheDay == PartOfTheDay.Midnight;
        }
    }
}
